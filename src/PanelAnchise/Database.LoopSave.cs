/*
 * Writes the configuration of one node, held in memory, back to the database tables: its holiday
 * entries, its loop modules, the loops of one module and the devices of one loop. The four static
 * methods follow the same three steps on the connection they are given. Each runs a SELECT on the
 * scope's key columns, deletes those rows when any come back, then sends one INSERT per array
 * entry read from RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO]. The scopes nest: SaveLOOP
 * narrows the node key by ID_LOOPMODULE and SaveDEVICE narrows it again by ID_LOOP, so each call
 * replaces only the rows of its own scope. Each method returns true when every statement ran, and
 * on any exception shows its message in a MessageBox and returns false instead of rethrowing.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;




namespace PanelAnchise
{
   internal partial class Database
   {
        //---------------------
        //Salvataggio dati Festività
        //----------------------
        public static bool SaveFestive(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale,int ID_CLUSTER,int ID_NODO,OleDbConnection miaConn)
        {
         // RamGlobale is only read here. ID_CLUSTER and ID_NODO both filter the rows and index the
         // LanCluster and Nodo arrays, so they must be valid array indices as well as database
         // keys. miaConn must already be open: OleDbDataAdapter.Fill opens and closes a closed
         // connection by itself, but ExecuteNonQuery throws on a closed one, and the catch below
         // turns that into a false result.
         OleDbCommand miocommand;
         OleDbDataAdapter data;
         // Holds only the result of the existence query; its rows are counted and never read.
         System.Data.DataSet ds = new System.Data.DataSet();

         string query;
         // Set from the row count of the SELECT and used only to decide whether the DELETE runs.
         bool trovato = false;
         try
         {

            query = "";

            // Example: with ID_SOLUZIONE 3, ID_CLUSTER 1 and ID_NODO 2 the text becomes SELECT *
            // FROM FESTIVE  WHERE ID_SOLUZIONE=3 AND ID_CLUSTER=1 AND ID_NODO=2. The numbers are
            // spliced in as text, and the same three values must appear again in the DELETE and
            // the INSERTs so that all statements address the same rows.
            query = query + "SELECT * FROM FESTIVE " +
                   " WHERE ID_SOLUZIONE=" +  RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                   " AND ID_CLUSTER=" + ID_CLUSTER.ToString()+
                   " AND ID_NODO=" + ID_NODO.ToString();

            miocommand = new OleDbCommand(query, miaConn);
            data = new OleDbDataAdapter(miocommand);
            data.Fill(ds);
            // ds.Tables[0] is there after Fill even when nothing matched, because the SELECT
            // returns a result set with zero rows in that case.
            if (ds.Tables[0].Rows.Count == 0) trovato = false; else trovato = true;
            // Dropping these references closes nothing; the connection stays open for the
            // statements below and remains the caller's to manage.
            miocommand = null;
            data = null;


            //--- cancello
            if (trovato == true)
            {

               query = "";

               // Clears every holiday row of the node before the inserts, so the table never ends
               // up holding an old and a new row for the same ID_FESTIVE. The delete and the
               // inserts are separate statements: if an insert throws, the rows already deleted
               // and inserted stay as they are and the method returns false.
               query = query + "DELETE * FROM FESTIVE " +
                      " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                      " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                      " AND ID_NODO=" + ID_NODO.ToString();
               miocommand = new OleDbCommand(query, miaConn);
               miocommand.ExecuteNonQuery();
            }
            //--- vado a scrivere su database 
            
            for (int x = 0; x < 15; x++)
            {
               // The loop always writes 15 rows, ID_FESTIVE 0 through 14, one per Festivita entry,
               // whether or not an entry is in use. Festivita needs at least 15 entries, or the
               // indexer throws after the delete has already run.
               query = "";
               // Brackets quote every column name, which keeps names such as DAY and YEAR from
               // clashing with SQL keywords. The label passes through saveLabel and is then
               // wrapped in single quotes, while the other 15 values go in unquoted as numbers.
               // The seven weekday flags follow the DOMENICA to SABATO column order. For x = 0 of
               // the example node the values begin (3,1,2,0,'.
               query = query + "INSERT INTO [FESTIVE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_FESTIVE], [LABEL], [DAY], [MOUNTH], [YEAR], [DOMENICA], [LUNEDI], [MARTEDI], [MERCOLEDI], [GIOVEDI], [VENERDI], [SABATO], [ENDURANCE])" +
                     " values (" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + "," +
                                   ID_CLUSTER.ToString() + "," +
                                   ID_NODO.ToString() + "," +
                                   x.ToString() + "," +
                                   "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[x].Label) + "'," +
                                   RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[x].Day.ToString() + "," +
                                   RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[x].Month.ToString() + "," +
                                   RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[x].Year.ToString() + "," +
                                   RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[x].DayOfWeek.Domenica.ToString() + "," +
                                   RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[x].DayOfWeek.Lunedi.ToString() + "," +
                                   RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[x].DayOfWeek.Martedi.ToString() + "," +
                                   RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[x].DayOfWeek.Mercoledi.ToString() + "," +
                                   RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[x].DayOfWeek.Giovedi.ToString() + "," +
                                   RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[x].DayOfWeek.Venerdi.ToString() + "," +
                                   RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[x].DayOfWeek.Sabato.ToString() + "," +
                                   RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[x].Endurance.ToString();

               // Closes the values list opened above; the column list and the values must both
               // hold 16 items in the same order.
               query = query + ")"; //--- fine insert
               
               // A new command is built for each row, and ExecuteNonQuery sends it at once, so
               // rows reach the database one by one as the loop runs.
               miocommand = new OleDbCommand(query, miaConn);
               miocommand.ExecuteNonQuery();
            }

            miocommand = null;
            ds = null;
            
            return true;
         }
         catch (Exception ex)
         {
            // Ends up here on any failure: a database error, an index out of range or an exception
            // from saveLabel. The user sees only ex.Message and the caller only false, while the
            // statements that already ran in this call remain applied.
            MessageBox.Show(ex.Message);
            return false;
         }
        }


        //---------------------
        //Salvataggio dati LOOPMODULE
        //----------------------
        public static bool SaveLOOPMODULE(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO,  OleDbConnection miaConn)
        {
         // Same select, delete and insert sequence as SaveFestive, scoped to one node, but a row
         // is written only for modules whose enrolled flag is set.
         OleDbCommand miocommand;
         OleDbDataAdapter data;
         System.Data.DataSet ds = new System.Data.DataSet();

         string query;
         bool trovato = false;

         try
         {

            query = "";

            // Only node-level keys appear here, so the delete below clears the module rows of the
            // whole node before the enrolled modules are written back.
            query = query + "SELECT * FROM LOOPMODULE " +
                   " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                   " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                   " AND ID_NODO=" + ID_NODO.ToString() ;
            miocommand = new OleDbCommand(query, miaConn);
            data = new OleDbDataAdapter(miocommand);
            data.Fill(ds);
            // As in SaveFestive, the count only decides whether the DELETE below runs.
            if (ds.Tables[0].Rows.Count == 0) trovato = false; else trovato = true;
            miocommand = null;
            data = null;


            //--- cancello
            if (trovato == true)
            {

               query = "";

               query = query + "DELETE * FROM LOOPMODULE " +
                      " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                      " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                      " AND ID_NODO=" + ID_NODO.ToString();
               miocommand = new OleDbCommand(query, miaConn);
               miocommand.ExecuteNonQuery();
            }

            //--- vado a scrivere su database 
            
            for (int x = 0; x < 8; x++)
            {

               // Of the 8 slots, x 0 through 7, only those whose BoardCfg_Flags.Enrolled equals
               // exactly 1 get a row, and x becomes ID_LOOPMODULE. The delete above cleared the
               // whole node first, so a slot with any other flag value has no row at all after the
               // save. Example: flags 1,0,1,0,0,0,0,0 leave rows with ID_LOOPMODULE 0 and 2 only.
               if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[x].BoardCfg.BoardCfg_Flags.Enrolled == 1)
               {
                  query = "";
                  // Ten values for ten columns, matched purely by position. Because of the check
                  // above, the ENROLLED position always receives 1.
                  query = query + "INSERT INTO [LOOPMODULE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_LOOPMODULE], [SERILANUMBER], [SLOT], [POSITION], [ENROLLED], [CANCHANNEL], [RESISTENCETHRESHOLD2])" +
                                " values (" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + "," +
                                              ID_CLUSTER.ToString() + "," +
                                              ID_NODO.ToString() + "," +
                                              x.ToString() + "," +
                                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[x].BoardCfg.SerialNumber.ToString() + "," +
                                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[x].BoardCfg.SLot.ToString() + "," +
                                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[x].BoardCfg.Position.ToString() + "," +
                                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[x].BoardCfg.BoardCfg_Flags.Enrolled.ToString() + "," +
                                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[x].ResistenceThreshold1.ToString() + "," +
                                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[x].ResistenceThreshold2.ToString() +
                                     ")";


                  // One command per enrolled module, executed immediately; a failure on a later
                  // slot leaves the earlier slots already written.
                  miocommand = new OleDbCommand(query, miaConn);
                  miocommand.ExecuteNonQuery();

               }


            }

            miocommand = null;
            ds = null;
            
            return true;
         }
         catch (Exception ex)
         {
            // The caller only learns that the save stopped somewhere, not which module was
            // reached.
            MessageBox.Show(ex.Message);
            return false;
         }
        }



        //---------------------
        //Salvataggio dati LOOP
        //----------------------
        public static bool SaveLOOP(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, 
           int ID_NODO, int ID_LOOPMODULE, OleDbConnection miaConn)
        {
         // Replaces the loop rows of one loop module of one node. ID_LOOPMODULE both filters the
         // rows and indexes LoopModulePrg, so it must be a valid slot index. No enrolled flag is
         // checked here, unlike SaveLOOPMODULE.
         OleDbCommand miocommand;
         OleDbDataAdapter data;
         System.Data.DataSet ds = new System.Data.DataSet();

         string query;
         bool trovato = false;

         try
         {

            query = "";

            // The extra ID_LOOPMODULE condition keeps the node's other modules out of the delete,
            // so saving one module's loops never erases another module's loops.
            query = query + "SELECT * FROM LOOP " +
                   " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                   " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                   " AND ID_NODO=" + ID_NODO.ToString() +
                   " AND ID_LOOPMODULE=" + ID_LOOPMODULE.ToString();

            miocommand = new OleDbCommand(query, miaConn);
            data = new OleDbDataAdapter(miocommand);
            data.Fill(ds);
            // Decides only whether the DELETE below runs; the inserts follow either way.
            if (ds.Tables[0].Rows.Count == 0) trovato = false; else trovato = true;
            miocommand = null;
            data = null;


            //--- cancello
            if (trovato == true)
            {

               query = "";

               // Must use the same four conditions as the SELECT above, otherwise rows seen there
               // would survive or rows of another module would be removed.
               query = query + "DELETE * FROM LOOP " +
                      " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                      " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                      " AND ID_NODO=" + ID_NODO.ToString() +
                      " AND ID_LOOPMODULE=" + ID_LOOPMODULE.ToString();
               miocommand = new OleDbCommand(query, miaConn);
               miocommand.ExecuteNonQuery();
            }

            //--- vado a scrivere su database 
            
            for (int x = 0; x < 2; x++)
            {

               // Writes exactly 2 rows per module, ID_LOOP 0 and 1, taken from LoopPrg[0] and
               // LoopPrg[1]. Every row is written whatever its LoopFlags.Enrolled value is. In the
               // column list ID_LOOP comes before ID_LOOPMODULE, so in the values x is placed
               // before ID_LOOPMODULE, the reverse of the order in the WHERE clause.
               query = "";
               // The column list has three timing and voltage blocks, one for each of TalmenexPhy,
               // ArgusPhy and ApolloPhy. Every loop row carries all three blocks, whatever its
               // Type. The values below follow the same block order. Adding a field means adding
               // it to both lists at the same position.
               query = query + "INSERT INTO [LOOP] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_LOOP], [ID_LOOPMODULE], [LABEL], [TYPE], [MAXNUMLEDON], [MAXNUMREMOTEON], " +
                   " [EVALDIRTY], [SKIPNOTENROLLED], [DOPPIODRIVING], [RECHECKLOOP], [WIRES], [ENROLLED], " +

                   " [INIM_TH1], [INIM_TH0], [INIM_TL1], [INIM_TL0], [INIM_THI], [INIM_TD], " +
                   " [INIM_TP], [INIM_TA], [INIM_TR], [INIM_VP], [INIM_VHIGHQUIET], [INIM_VHIGHALARMA], [INIM_VLOW], " +

                   " [ARGUS_TH1], [ARGUS_TH0], [ARGUS_TL1], [ARGUS_TL0], [ARGUS_THI], [ARGUS_TD], [ARGUS_TM], [ARGUS_TS], [ARGUS_TRES], [ARGUS_TRESH], " +
                   " [ARGUS_VP], [ARGUS_VHIGHQUIET], [ARGUS_VHIGHALARMA], [ARGUS_VLOW], " +

                   " [APOLLO_TI], [APOLLO_TP], " +
                   " [APOLLO_TN], [APOLLO_T1], [APOLLO_T0], [APOLLO_TW], [APOLLO_TR], [APOLLO_TEX], [APOLLO_VP], [APOLLO_V2P], [APOLLO_VHIGH], [APOLLO_VLOW])" +

                          " values (" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + "," +
                                        ID_CLUSTER.ToString() + "," +
                                        ID_NODO.ToString() + "," +
                                        x.ToString() + "," +
                                        ID_LOOPMODULE.ToString() + "," +
                                        "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].Label) + "'," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].Type.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].MaxNumLedOn.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].MaxNumRemoteOn.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].LoopFlags.EvalDirty.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].LoopFlags.SkipNotEnrolled.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].LoopFlags.DoppioDriving.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].LoopFlags.ReCheckLoop.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].LoopFlags.Wires.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].LoopFlags.Enrolled.ToString() + "," +



                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].InimPhy.TH1.ToString()+ "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].InimPhy.TH0.ToString()+ "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].InimPhy.TL1.ToString()+ "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].InimPhy.TL0.ToString()+ "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].InimPhy.THI.ToString()+ "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].InimPhy.TD.ToString()+ "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].InimPhy.TP.ToString()+ "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].InimPhy.TA.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].InimPhy.TR.ToString() + "," +

                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].InimPhy.Vp.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].InimPhy.VHighQuiet.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].InimPhy.VHighAlarm.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].InimPhy.VLow.ToString() + "," +



                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ArgusPhy.TH1.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ArgusPhy.TH0.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ArgusPhy.TL1.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ArgusPhy.TL0.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ArgusPhy.THI.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ArgusPhy.TD.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ArgusPhy.TM.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ArgusPhy.TS.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ArgusPhy.TRES.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ArgusPhy.TRESH.ToString() + "," +

                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ArgusPhy.Vp.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ArgusPhy.VHighQuiet.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ArgusPhy.VHighAlarm.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ArgusPhy.VLow.ToString() + "," +



                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ApolloPhy.TI.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ApolloPhy.TP.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ApolloPhy.TN.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ApolloPhy.T1.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ApolloPhy.T0.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ApolloPhy.TW.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ApolloPhy.TR.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ApolloPhy.TEX.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ApolloPhy.Vp.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ApolloPhy.V2p.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ApolloPhy.VHigh.ToString() + "," +
                                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[x].ApolloPhy.VLow.ToString() +
                                        ")";

               // Each loop row is sent on its own; if the second insert fails, the first row stays
               // written and the method returns false.
               miocommand = new OleDbCommand(query, miaConn);
               miocommand.ExecuteNonQuery();



            }

            miocommand = null;
            ds = null;
            
            return true;
         }
         catch (Exception ex)
         {
            // Shows only the message, so the user cannot tell which of the two loops failed.
            MessageBox.Show(ex.Message);
            return false;
         }
        }


        //---------------------
        //Salvataggio dati DEVICE
        //----------------------

        public static bool SaveDEVICE(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO,
                            int ID_LOOPMODULE, int ID_LOOP,  OleDbConnection miaConn)
        {
         // Replaces the device rows of one loop. The three index values also walk RamGlobale down
         // to LoopPrg[ID_LOOP].Device, so each must be in range for its array, with ID_LOOP
         // limited to the 2 loops that SaveLOOP writes per module.
         OleDbCommand miocommand;
         OleDbDataAdapter data;
         System.Data.DataSet ds = new System.Data.DataSet();

         string query;
         bool trovato = false;

         try
         {

            query = "";

            // The key now has five columns, so the delete below removes only the devices of this
            // one loop and leaves the other loop of the same module untouched.
            query = query + "SELECT * FROM DEVICE " +
                   " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                   " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                   " AND ID_NODO=" + ID_NODO.ToString() +
                   " AND ID_LOOPMODULE=" + ID_LOOPMODULE.ToString() +
                   " AND ID_LOOP=" + ID_LOOP.ToString();

            miocommand = new OleDbCommand(query, miaConn);
            data = new OleDbDataAdapter(miocommand);
            data.Fill(ds);
            // As in the other methods, the count only gates the DELETE.
            if (ds.Tables[0].Rows.Count == 0) trovato = false; else trovato = true;
            miocommand = null;
            data = null;


            //--- cancello
            if (trovato == true)
            {

               query = "";

               query = query + "DELETE * FROM DEVICE " +
                      " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                      " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                      " AND ID_NODO=" + ID_NODO.ToString() +
                      " AND ID_LOOPMODULE=" + ID_LOOPMODULE.ToString() +
                      " AND ID_LOOP=" + ID_LOOP.ToString();
               miocommand = new OleDbCommand(query, miaConn);
               miocommand.ExecuteNonQuery();
            }

            //--- vado a scrivere su database 
            miocommand = new OleDbCommand();
            // A single command is created once and its CommandText is swapped for each device,
            // rather than building a new command per row as the other methods do. The connection
            // is attached once here.
            miocommand.Connection = miaConn;

            // The loop scans device indices 0 through 240, 241 entries in all, so the Device array
            // must hold at least 241 items. x becomes ID_DEVICE.
            for (int x = 0; x < 241; x++)
            {


               // A row is written only when AnchiseFunction.IsBitSet returns true for
               // Flags.Enrolled with argument 4. SaveLOOPMODULE compares its flag to 1 instead.
               // Devices that fail the test get no row, and because the delete cleared the loop
               // first, they are gone from the table after the save.
               if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].
                            LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].CommonLinePrg.Flags.Enrolled,
                            4))
               {




                  query = "";

                  // GROUP is an SQL keyword, so the brackets are what let [GROUP] through as a
                  // column name. The 27 values follow the column order, in which ID_DEVICE comes
                  // before ID_LOOPMODULE and ID_LOOP. MainSensitivity fills the three columns
                  // without a suffix, and SecondSensitivity fills the three ending in 2. Disegnato
                  // alone goes through Convert.ToInt32 first, so the statement carries a number
                  // for it rather than the value's own text form; a bool, for example, would
                  // otherwise print as True.
                  query = query + "INSERT INTO [DEVICE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_DEVICE], [ID_LOOPMODULE], [ID_LOOP], [SERILANUMBER], [FATHER]," +
                        " [SMOKESENSITIVITY], [HEATSENSITIVITY], [MODE], [SMOKESENSITIVITY2], " +
                            " [HEATSENSITIVITY2], [MODE2], [TIMERIDX], [GROUP], [FOLLOWGUARDED], [FOLLOWTIMER], [REPEATITIONOUTPUT], [NOINCREMOTENUM]," +
                            " [LEDAUTODRIVED], [REMOTEBLINCK], [LEDBLINCK], [DISEGNATO], [X], [Y], [EXTENDEDDATAINDEX]) values (" +
                              RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + "," +
                              ID_CLUSTER.ToString() + "," +
                              ID_NODO.ToString() + "," +
                              x.ToString() + "," +
                              ID_LOOPMODULE.ToString() + "," +
                              ID_LOOP.ToString() + "," +
                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].SerialNumber.ToString() + "," +
                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].Father.ToString() + "," +
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].MainSensitivity.MainSensitivityByBit.SmokeSensitivity.ToString() + "," +
                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].MainSensitivity.MainSensitivityByBit.HeatSensitivity.ToString() + "," +
                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].MainSensitivity.MainSensitivityByBit.Mode.ToString() + "," +
                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].SecondSensitivity.SecondSensitivityByBit.SmokeSensitivity.ToString() + "," +
                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].SecondSensitivity.SecondSensitivityByBit.HeatSensitivity.ToString() + "," +
                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].SecondSensitivity.SecondSensitivityByBit.Mode.ToString() + "," +
                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].TimerIdx.ToString() + "," +
                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].Group.ToString() + "," +
                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].Options.FollowGuarded.ToString() + "," +
                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].Options.FollowTimer.ToString() + "," +
                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].Options.RepeatitionOutput.ToString() + "," +
                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].Options.NoIncRemoteNum.ToString() + "," +
                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].Options.LedAutoDrived.ToString() + "," +
                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].Options.RemoteBlink.ToString() + "," +
                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].Options.LedBlink.ToString() + "," +
                              Convert.ToInt32(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].Disegnato).ToString() + "," +
                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].X.ToString() + "," +
                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].Y.ToString() + "," +
                              RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[ID_LOOPMODULE].LoopPrg[ID_LOOP].Device[x].ExtendedDataIndex.ToString() +
                            ")";


                  // Only CommandText changes between rows; with the connection fixed above, each
                  // ExecuteNonQuery sends one device's INSERT right away.
                  miocommand.CommandText = query;
                  miocommand.ExecuteNonQuery();

               }



            }

            miocommand = null;
            ds = null;
            
            return true;
         }
         catch (Exception ex)
         {
            // A failure partway through leaves the delete and the devices inserted so far in
            // place, and false does not tell the caller how far the save got.
            MessageBox.Show(ex.Message);
            return false;
         }
        }




   }
}
