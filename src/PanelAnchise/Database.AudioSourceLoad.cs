/*
 * Loads one node's configuration from an OLE DB database into the caller's global structure, which
 * is passed by reference. Each method runs a SELECT on one table, filtered by the solution,
 * cluster and node ids, and fills a DataSet with the result. It then copies each returned row's
 * columns into RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO], at the array slot named by that
 * row's own id column; the network loader has no id column and writes one fixed block. The methods
 * share only the caller's structure and connection, and none relies on another having run first.
 * Each returns true on success, and any exception is shown in a message box and returns false,
 * with rows already copied left in place.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class Database
    {
        #region TIMER
        #region Lettura

        #region Lettura Tabella TIMER_IAS in RamGLobale
        //*******************************************************
        //Lettura Tabella TIMER_IAS in RamGLobale
        //*******************************************************
        public static bool Load_TIMER_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_SOLUZIONE, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn)
        {
            // Copies the TIMER_IAS rows for the given solution, cluster and node into the node's
            // TimersIAS array, indexed by ID_TIMER_IAS. ID_CLUSTER and ID_NODO serve both as query
            // filters and as array indexes, so they must lie inside LanCluster and Nodo.
            // ID_SOLUZIONE is only a filter. Slots with no matching row keep the values they held
            // before the call.
            OleDbCommand miaCmd;
            OleDbDataAdapter myDataAdapter;
            // Fill adds one result table to this empty DataSet, which is why the loop below reads
            // Tables[0].
            DataSet myDataSet = new DataSet();

            try
            {
                string miaStringa = "";

                // The query has no ORDER BY, so rows arrive in whatever order the provider returns
                // them. That order only matters when two rows share an id: the row read later
                // overwrites the earlier one.
                miaStringa  = "SELECT * FROM TIMER_IAS " +
                              " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                miaCmd = new OleDbCommand(miaStringa, miaConn);
                myDataAdapter = new OleDbDataAdapter(miaCmd);
                // Fill opens miaConn if it is closed and closes it again afterwards; a connection
                // that is already open stays open. A wrong table or column name, or an unreachable
                // database, throws here and goes to the catch before anything is written.
                myDataAdapter.Fill(myDataSet);

                // With zero rows nothing is written and the method still returns true, so to the
                // caller an empty table looks the same as a successful load.
                if (myDataSet.Tables[0].Rows.Count>0)
                {
                    foreach (DataRow myRow in myDataSet.Tables[0].Rows)
                    {
                        // The row id selects the array slot directly: ID_TIMER_IAS = 3 writes
                        // TimersIAS[3]. An id below zero or at or beyond the array length throws
                        // IndexOutOfRangeException, which ends the loop with the earlier rows
                        // already stored.
                        Int32 idtimer = Convert.ToInt32(myRow["ID_TIMER_IAS"]);

                        // Convert.ToString turns a NULL LABEL into an empty string instead of
                        // throwing.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].Label = Convert.ToString(myRow["LABEL"]);

                        // Each time field goes through Convert.ToByte. A value outside 0..255
                        // throws OverflowException and a NULL throws InvalidCastException, and
                        // either one aborts the load through the catch. Fascia1 and Fascia2 each
                        // get their own start and stop hour and minute from the columns ending in
                        // 1 and 2.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].Fascia1.OraStart = Convert.ToByte(myRow["ORASTART1"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].Fascia1.OraStop = Convert.ToByte(myRow["ORASTOP1"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].Fascia1.MinStart = Convert.ToByte(myRow["MINSTART1"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].Fascia1.MinStop = Convert.ToByte(myRow["MINSTOP1"]);
                        
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].Fascia2.OraStart = Convert.ToByte(myRow["ORASTART2"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].Fascia2.OraStop = Convert.ToByte(myRow["ORASTOP2"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].Fascia2.MinStart = Convert.ToByte(myRow["MINSTART2"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].Fascia2.MinStop = Convert.ToByte(myRow["MINSTOP2"]);
                        // Day, Month and Year are stored as bytes, just as read. YEAR must
                        // therefore fit in 0..255, so a four-digit year such as 2024 in the table
                        // would throw OverflowException here.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].Day = Convert.ToByte(myRow["DAY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].Month = Convert.ToByte(myRow["MONTH"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].Year = Convert.ToByte(myRow["YEAR"]);

                        // Each weekday flag, the two holiday flags and ENABLED are copied as
                        // separate bytes from their own columns. Nothing here checks that they
                        // hold only 0 or 1.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].DayOfWeek.Domenica = Convert.ToByte(myRow["DOMENICA"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].DayOfWeek.Lunedi = Convert.ToByte(myRow["LUNEDI"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].DayOfWeek.Martedi = Convert.ToByte(myRow["MARTEDI"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].DayOfWeek.Mercoledi = Convert.ToByte(myRow["MERCOLEDI"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].DayOfWeek.Giovedi = Convert.ToByte(myRow["GIOVEDI"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].DayOfWeek.Venerdi = Convert.ToByte(myRow["VENERDI"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].DayOfWeek.Sabato = Convert.ToByte(myRow["SABATO"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].DayOfWeek.Festivi = Convert.ToByte(myRow["FESTIVI"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].DayOfWeek.NoFestivo = Convert.ToByte(myRow["NOFESTIVO"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].DayOfWeek.Enabled = Convert.ToByte(myRow["ENABLED"]);

                        // The action ids are UInt16, so the columns must hold 0..65535; a negative
                        // value throws OverflowException instead of being stored.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].StartActionId = Convert.ToUInt16(myRow["STARTACTIONID"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].TimersIAS[idtimer].StopActionId = Convert.ToUInt16(myRow["STOPACTIONID"]);
                        
                    }
                }

               
                            

                // These assignments only drop the local references before returning; the result
                // does not depend on them.
                miaCmd = null;
                myDataAdapter = null;
                miaCmd = null;
                myDataSet = null;
                return true;
            }
            catch (Exception exIns)
            {
                // Only the exception's message text is shown, in a modal box that blocks until it
                // is dismissed. Returning false then tells the caller the load stopped, and fields
                // set by earlier rows are not rolled back.
                System.Windows.Forms.MessageBox.Show(exIns.Message);
                return false;
            }
        }
        #endregion

        #endregion

        #endregion
        #region CUSTOMBUTTON
        #region Lettura

        #region Lettura Tabella CUSTOMBUTTON_IAS in RamGLobale
        //*******************************************************
        //Lettura Tabella CUSTOMBUTTON_IAS in RamGLobale
        //*******************************************************
        public static bool Load_CUSTOMBUTTON_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_SOLUZIONE, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn)
        {
            // Fills the node's DisplayIAS.Button array from CUSTOMBUTTON_IAS, one slot per
            // ID_CUSTOMBUTTON_IAS. It uses the same query, fill, loop and error path as the timer
            // loader.
            OleDbCommand miaCmd;
            OleDbDataAdapter myDataAdapter;
            DataSet myDataSet = new DataSet();

            try
            {
                string miaStringa = "";

                // The square brackets quote the table name for the provider. The timer query above
                // names its table without them.
                miaStringa  = "SELECT * FROM [CUSTOMBUTTON_IAS] " +
                              " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                miaCmd = new OleDbCommand(miaStringa, miaConn);
                myDataAdapter = new OleDbDataAdapter(miaCmd);
                myDataAdapter.Fill(myDataSet);

                if (myDataSet.Tables[0].Rows.Count>0)
                {
                    foreach (DataRow myRow in myDataSet.Tables[0].Rows)
                    {
                        // Example: a row with ID_CUSTOMBUTTON_IAS = 0 and XPOS = 120 sets
                        // Button[0].xPos to 120. If two rows carry the same id, the slot keeps the
                        // values of the one read last.
                        Int32 idbutton = Convert.ToInt32(myRow["ID_CUSTOMBUTTON_IAS"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Button[idbutton].Label = Convert.ToString(myRow["LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Button[idbutton].ActionId = Convert.ToUInt16(myRow["ACTIONID"]);
                        
                        // Position and size are UInt16, so a negative coordinate or size in the
                        // table throws OverflowException instead of being stored.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Button[idbutton].xPos = Convert.ToUInt16(myRow["XPOS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Button[idbutton].yPos = Convert.ToUInt16(myRow["YPOS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Button[idbutton].xSize = Convert.ToUInt16(myRow["XSIZE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Button[idbutton].ySize = Convert.ToUInt16(myRow["YSIZE"]);
                        
                        // BitMapNumber is stored as read. Nothing here checks it against the
                        // bitmap or image slots that the other loaders fill.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Button[idbutton].BitMapNumber = Convert.ToUInt16(myRow["BITMAPNUMBER"]);

                        // Enabled and Level sit under Flags and are bytes, so values above 255
                        // abort the load.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Button[idbutton].Flags.Enabled = Convert.ToByte(myRow["ENABLED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Button[idbutton].Flags.Level = Convert.ToByte(myRow["LEVEL"]);

                        // Convert.ToBoolean accepts a boolean column or a number, and any nonzero
                        // number gives true. A NULL here throws InvalidCastException and ends the
                        // load.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Button[idbutton].isPresente = Convert.ToBoolean(myRow["ISPRESENTE"]);

                    }
                }

               
                            

                miaCmd = null;
                myDataAdapter = null;
                miaCmd = null;
                myDataSet = null;
                return true;
            }
            catch (Exception exIns)
            {
                System.Windows.Forms.MessageBox.Show(exIns.Message);
                return false;
            }
        }
        #endregion

        #endregion

        #endregion
        #region CUSTOMBITMAP
        #region Lettura

        #region Lettura Tabella CUSTOMBITMAP_IAS in RamGLobale
        //*******************************************************
        //Lettura Tabella CUSTOMBITMAP_IAS in RamGLobale
        //*******************************************************
        public static bool Load_CUSTOMBITMAP_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_SOLUZIONE, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn)
        {
            // Fills the node's DisplayIAS.Bitmap array from CUSTOMBITMAP_IAS, one slot per
            // ID_CUSTOMBITMAP_IAS, using the same pattern as the loaders above.
            OleDbCommand miaCmd;
            OleDbDataAdapter myDataAdapter;
            DataSet myDataSet = new DataSet();

            try
            {
                string miaStringa = "";

                miaStringa  = "SELECT * FROM [CUSTOMBITMAP_IAS] " +
                              " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                miaCmd = new OleDbCommand(miaStringa, miaConn);
                myDataAdapter = new OleDbDataAdapter(miaCmd);
                myDataAdapter.Fill(myDataSet);

                if (myDataSet.Tables[0].Rows.Count>0)
                {
                    foreach (DataRow myRow in myDataSet.Tables[0].Rows)
                    {
                        // Here idbmp indexes Bitmap. The variable with the same name in the
                        // image-panel loader indexes a different array.
                        Int32 idbmp = Convert.ToInt32(myRow["ID_CUSTOMBITMAP_IAS"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[idbmp].xPos = Convert.ToUInt16(myRow["XPOS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[idbmp].yPos = Convert.ToUInt16(myRow["YPOS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[idbmp].xSize = Convert.ToUInt16(myRow["XSIZE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[idbmp].ySize = Convert.ToUInt16(myRow["YSIZE"]);
                        // BmsPanel, BmsRegister and Mask are each read as UInt16. MASK can
                        // therefore hold any 16-bit pattern, 0..65535, but nothing wider.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[idbmp].BmsPanel = Convert.ToUInt16(myRow["BMSPANEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[idbmp].BmsRegister = Convert.ToUInt16(myRow["BMSREGISTER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[idbmp].Mask = Convert.ToUInt16(myRow["MASK"]);
                        // IDBITMAPSET and IDBITMAPUNSET are named differently from the fields
                        // IdBmpSet and IdBmpUnset. Renaming either side means updating both names
                        // together. Both values must fit in a byte.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[idbmp].IdBmpSet = Convert.ToByte(myRow["IDBITMAPSET"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[idbmp].IdBmpUnset = Convert.ToByte(myRow["IDBITMAPUNSET"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[idbmp].Flags.Enabled = Convert.ToByte(myRow["ENABLED"]);
                        // ISPRESENTE follows the same conversion as for buttons: any nonzero
                        // number gives true, and a NULL throws.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Bitmap[idbmp].isPresente = Convert.ToBoolean(myRow["ISPRESENTE"]);

                    }
                }

               
                            

                miaCmd = null;
                myDataAdapter = null;
                miaCmd = null;
                myDataSet = null;
                return true;
            }
            catch (Exception exIns)
            {
                System.Windows.Forms.MessageBox.Show(exIns.Message);
                return false;
            }
        }
        #endregion

        #endregion

        #endregion
        #region CUSTOMLABEL
        #region Lettura

        #region Lettura Tabella CUSTOMLABEL_IAS in RamGLobale
        //*******************************************************
        //Lettura Tabella CUSTOMLABEL_IAS in RamGLobale
        //*******************************************************
        public static bool Load_CUSTOMLABEL_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_SOLUZIONE, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn)
        {
            // Fills the node's DisplayIAS.Label array from CUSTOMLABEL_IAS, indexed by
            // ID_CUSTOMLABEL_IAS. Each slot also has its own Label string field, which is set from
            // the LABEL column.
            OleDbCommand miaCmd;
            OleDbDataAdapter myDataAdapter;
            DataSet myDataSet = new DataSet();

            try
            {
                string miaStringa = "";

                miaStringa  = "SELECT * FROM [CUSTOMLABEL_IAS] " +
                              " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                miaCmd = new OleDbCommand(miaStringa, miaConn);
                myDataAdapter = new OleDbDataAdapter(miaCmd);
                myDataAdapter.Fill(myDataSet);

                if (myDataSet.Tables[0].Rows.Count>0)
                {
                    foreach (DataRow myRow in myDataSet.Tables[0].Rows)
                    {
                        // An ID_CUSTOMLABEL_IAS outside the Label array throws and stops the load,
                        // as in the other loaders.
                        Int32 idlabel = Convert.ToInt32(myRow["ID_CUSTOMLABEL_IAS"]);

                    
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Label[idlabel].Label = Convert.ToString(myRow["LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Label[idlabel].xPos = Convert.ToUInt16(myRow["XPOS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Label[idlabel].yPos = Convert.ToUInt16(myRow["YPOS"]);
                        // COLOR is read as UInt32, so any value from 0 to 4294967295 is stored
                        // unchanged; 16711680, for example, is kept as 16711680. A negative number
                        // in the column throws OverflowException.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Label[idlabel].Color = Convert.ToUInt32(myRow["COLOR"]);
                        // Font and Enabled sit under Stile and are converted to bytes, so each
                        // must fit in 0..255.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Label[idlabel].Stile.Font = Convert.ToByte(myRow["FONT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Label[idlabel].Stile.Enabled = Convert.ToByte(myRow["ENABLED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DisplayIAS.Label[idlabel].isPresente = Convert.ToBoolean(myRow["ISPRESENTE"]);

                    }
                }
                
                           

                miaCmd = null;
                myDataAdapter = null;
                miaCmd = null;
                myDataSet = null;
                return true;
            }
            catch (Exception exIns)
            {
                System.Windows.Forms.MessageBox.Show(exIns.Message);
                return false;
            }
        }
        #endregion

        #endregion

        #endregion
        #region IMGPANEL
        #region Lettura

        #region Lettura Tabella IMGPANEL_IAS in RamGLobale
        //*******************************************************
        //Lettura Tabella IMGPANEL_IAS in RamGLobale
        //*******************************************************
        public static bool Load_IMGPANEL_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_SOLUZIONE, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn)
        {
            // Loads image descriptors and image bytes from IMGPANEL_IAS into the node's ImgIAS.
            // Descrittore and File are separate arrays that share the ID_IMGPANEL_IAS index, so
            // one row fills the same slot in both.
            OleDbCommand miaCmd;
            OleDbDataAdapter myDataAdapter;
            DataSet myDataSet = new DataSet();

            try
            {
                string miaStringa = "";

                miaStringa  = "SELECT * FROM [IMGPANEL_IAS] " +
                              " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                miaCmd = new OleDbCommand(miaStringa, miaConn);
                myDataAdapter = new OleDbDataAdapter(miaCmd);
                myDataAdapter.Fill(myDataSet);

                if (myDataSet.Tables[0].Rows.Count>0)
                {
                    foreach (DataRow myRow in myDataSet.Tables[0].Rows)
                    {
                        Int32 idbmp = Convert.ToInt32(myRow["ID_IMGPANEL_IAS"]);

                        // addr_inizio and lenImg are UInt32 values stored as read. Nothing here
                        // checks lenImg against the actual length of the FILE bytes.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ImgIAS.Descrittore[idbmp].addr_inizio = Convert.ToUInt32(myRow["ADDR_INIZIO"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ImgIAS.Descrittore[idbmp].lenImg = Convert.ToUInt32(myRow["LENIMG"]);
                        // A NULL EXT becomes an empty string.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ImgIAS.Descrittore[idbmp].ext = Convert.ToString(myRow["EXT"]);


                        // IMMAGINE
                        if (!Convert.IsDBNull( myRow["FILE"]))
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ImgIAS.File[idbmp].file = (Byte[])(myRow["FILE"]);
                        // When FILE is NULL, the assignment above is skipped, so File[idbmp].file
                        // keeps whatever it held before the call. The cast above throws
                        // InvalidCastException if FILE is not binary. This line then clears any
                        // one-byte array, whether just read or left over, to null. After this step
                        // file is null, an empty array, or two or more bytes: a one-byte FILE ends
                        // up null, and a 500-byte FILE stays as read.
                        if(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ImgIAS.File[idbmp].file != null && RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ImgIAS.File[idbmp].file.Length == 1)
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ImgIAS.File[idbmp].file = null;   

                    }
                }


                miaCmd = null;
                myDataAdapter = null;
                miaCmd = null;
                myDataSet = null;
                return true;
            }
            catch (Exception exIns)
            {
                System.Windows.Forms.MessageBox.Show(exIns.Message);
                return false;
            }
        }
        #endregion

        #endregion

        #endregion
        #region NETWORKPRG
        #region Lettura

        #region Lettura Tabella NETWORKPRG_IAS in RamGLobale
        //*******************************************************
        //Lettura Tabella NETWORKPRG_IAS in RamGLobale
        //*******************************************************
        public static bool Load_NETWORKPRG_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_SOLUZIONE, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn)
        {
            // Reads NETWORKPRG_IAS into the node's single NetWorkIASPrg block. There is no id
            // column, so every matching row writes the same fields, and with several rows only the
            // last one read remains.
            OleDbCommand miaCmd;
            OleDbDataAdapter myDataAdapter;
            DataSet myDataSet = new DataSet();

            try
            {
                string miaStringa = "";

                miaStringa  = "SELECT * FROM [NETWORKPRG_IAS] " +
                              " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                miaCmd = new OleDbCommand(miaStringa, miaConn);
                myDataAdapter = new OleDbDataAdapter(miaCmd);
                myDataAdapter.Fill(myDataSet);

                if (myDataSet.Tables[0].Rows.Count>0)
                {
                    foreach (DataRow myRow in myDataSet.Tables[0].Rows)
                    {
                        // MYNETMASK, MYGATEWAY and MYIP are read as signed Int32, so a stored
                        // value above 2147483647 throws OverflowException. The integers are stored
                        // as they are; no address format is applied here.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NetWorkIASPrg.MyNetMask = Convert.ToInt32(myRow["MYNETMASK"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NetWorkIASPrg.MyGateway = Convert.ToInt32(myRow["MYGATEWAY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NetWorkIASPrg.MyIP = Convert.ToInt32(myRow["MYIP"]);
                        // MyPort is a UInt16 (0..65535). MyCluster is a byte that is only stored;
                        // it is not compared with the ID_CLUSTER passed in.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NetWorkIASPrg.MyPort = Convert.ToUInt16(myRow["MYPORT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].NetWorkIASPrg.MyCluster = Convert.ToByte(myRow["MYCLUSTER"]);
                                                           
                    }
                }

              
                miaCmd = null;
                myDataAdapter = null;
                miaCmd = null;
                myDataSet = null;
                return true;
            }
            catch (Exception exIns)
            {
                System.Windows.Forms.MessageBox.Show(exIns.Message);
                return false;
            }
        }
        #endregion

        #endregion

        #endregion
        #region FLASHMEXPRIORITY
        #region Lettura

        #region Lettura Tabella FLASHMEXPRIORITY in RamGLobale
        //*******************************************************
        //Lettura Tabella FLASHMEXPRIORITY in RamGLobale
        //*******************************************************
        public static bool Load_FLASHMEXPRIORITY(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_SOLUZIONE, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn)
        {
            // Fills the FlashMexPriority byte array of the node's IFAMEVACModulePrg, one entry per
            // ID_FLASHMEXPRIORITY, with that row's PRIORITY.
            OleDbCommand miaCmd;
            OleDbDataAdapter myDataAdapter;
            DataSet myDataSet = new DataSet();

            try
            {
                string miaStringa = "";

                miaStringa  = "SELECT * FROM [FLASHMEXPRIORITY] " +
                              " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                miaCmd = new OleDbCommand(miaStringa, miaConn);
                myDataAdapter = new OleDbDataAdapter(miaCmd);
                myDataAdapter.Fill(myDataSet);

                if (myDataSet.Tables[0].Rows.Count>0)
                {
                    foreach (DataRow myRow in myDataSet.Tables[0].Rows)
                    {
                        Int32 idflash = Convert.ToInt32(myRow["ID_FLASHMEXPRIORITY"]);

                        // Example: a row with ID_FLASHMEXPRIORITY = 2 and PRIORITY = 5 sets
                        // FlashMexPriority[2] to 5. A PRIORITY above 255 throws OverflowException,
                        // and an id outside the array throws IndexOutOfRangeException.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.FlashMexPriority[idflash] = Convert.ToByte(myRow["PRIORITY"]);
                        
                    }
                }

               
                            

                miaCmd = null;
                myDataAdapter = null;
                miaCmd = null;
                myDataSet = null;
                return true;
            }
            catch (Exception exIns)
            {
                System.Windows.Forms.MessageBox.Show(exIns.Message);
                return false;
            }
        }
        #endregion

        #endregion

        #endregion
        #region SDMEXPRIORITY
        #region Lettura

        #region Lettura Tabella SDMEXPRIORITY in RamGLobale
        //*******************************************************
        //Lettura Tabella SDMEXPRIORITY in RamGLobale
        //*******************************************************
        public static bool Load_SDMEXPRIORITY(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_SOLUZIONE, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn)
        {
            // Works like the flash-priority loader but fills SDMexPriority, indexed by
            // ID_SDMEXPRIORITY; the local variable is still named idflash.
            OleDbCommand miaCmd;
            OleDbDataAdapter myDataAdapter;
            DataSet myDataSet = new DataSet();

            try
            {
                string miaStringa = "";

                miaStringa  = "SELECT * FROM [SDMEXPRIORITY] " +
                              " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                miaCmd = new OleDbCommand(miaStringa, miaConn);
                myDataAdapter = new OleDbDataAdapter(miaCmd);
                myDataAdapter.Fill(myDataSet);

                if (myDataSet.Tables[0].Rows.Count>0)
                {
                    foreach (DataRow myRow in myDataSet.Tables[0].Rows)
                    {
                        Int32 idflash = Convert.ToInt32(myRow["ID_SDMEXPRIORITY"]);

                        // Only PRIORITY is read from each row, so any other columns in
                        // SDMEXPRIORITY are ignored.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.SDMexPriority[idflash] = Convert.ToByte(myRow["PRIORITY"]);
                        
                    }
                }

               
                            

                miaCmd = null;
                myDataAdapter = null;
                miaCmd = null;
                myDataSet = null;
                return true;
            }
            catch (Exception exIns)
            {
                System.Windows.Forms.MessageBox.Show(exIns.Message);
                return false;
            }
        }
        #endregion

        #endregion

        #endregion
        #region AUDIO SOURCES
        #region Lettura

        #region Lettura Tabella AUDIO_SOURCES in RamGLobale
        //*******************************************************
        //Lettura Tabella AUDIO_SOURCES in RamGLobale
        //*******************************************************
        public static bool Load_AUDIO_SOURCES(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_SOLUZIONE, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn)
        {
            // Fills AudioSourcePanelPrg of the node's IFAMEVACModulePrg from AUDIO_SOURCES,
            // indexed by ID_AUDIO_SOURCES.
            OleDbCommand miaCmd;
            OleDbDataAdapter myDataAdapter;
            DataSet myDataSet = new DataSet();

            try
            {
                string miaStringa = "";

                miaStringa  = "SELECT * FROM [AUDIO_SOURCES] " +
                              " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                miaCmd = new OleDbCommand(miaStringa, miaConn);
                myDataAdapter = new OleDbDataAdapter(miaCmd);
                myDataAdapter.Fill(myDataSet);

                if (myDataSet.Tables[0].Rows.Count>0)
                {
                    foreach (DataRow myRow in myDataSet.Tables[0].Rows)
                    {
                        Int32 idevacsources = Convert.ToInt32(myRow["ID_AUDIO_SOURCES"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.AudioSourcePanelPrg[idevacsources].Label = Convert.ToString(myRow["LABEL"]);
                        // ENROLLED is stored as a byte under Flags, and PRIORITY directly on the
                        // slot. Both must fit in 0..255 or the load stops at this row.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.AudioSourcePanelPrg[idevacsources].Flags.Enrolled = Convert.ToByte(myRow["ENROLLED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.AudioSourcePanelPrg[idevacsources].Priority = Convert.ToByte(myRow["PRIORITY"]);
                    }
                }

               
                            

                miaCmd = null;
                myDataAdapter = null;
                miaCmd = null;
                myDataSet = null;
                return true;
            }
            catch (Exception exIns)
            {
                System.Windows.Forms.MessageBox.Show(exIns.Message);
                return false;
            }
        }
        #endregion

        #endregion

        #endregion
        #region LOGICAL AUDIO SOURCES
        #region Lettura

        #region Lettura Tabella LOGICAL_AUDIO_SOURCES in RamGLobale
        //*******************************************************
        //Lettura Tabella LOGICAL_AUDIO_SOURCES in RamGLobale
        //*******************************************************
        public static bool Load_LOGICAL_AUDIO_SOURCES(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_SOLUZIONE, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn)
        {
            // Fills EvacBoardParams.SourcePrg from LOGICAL_AUDIO_SOURCES, indexed by
            // ID_LOGICAL_AUDIO_SOURCES. It never touches AudioSourcePanelPrg, so the ids in the
            // two audio tables index separate arrays.
            OleDbCommand miaCmd;
            OleDbDataAdapter myDataAdapter;
            DataSet myDataSet = new DataSet();

            try
            {
                string miaStringa = "";

                miaStringa  = "SELECT * FROM [LOGICAL_AUDIO_SOURCES] " +
                              " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                miaCmd = new OleDbCommand(miaStringa, miaConn);
                myDataAdapter = new OleDbDataAdapter(miaCmd);
                myDataAdapter.Fill(myDataSet);

                if (myDataSet.Tables[0].Rows.Count>0)
                {
                    foreach (DataRow myRow in myDataSet.Tables[0].Rows)
                    {
                        Int32 idlogical = Convert.ToInt32(myRow["ID_LOGICAL_AUDIO_SOURCES"]);
                       
                        // The four values are converted to bytes and stored as read; ChimeID is
                        // not checked against any other table.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[idlogical].ChimeID = Convert.ToByte(myRow["CHIMEID"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[idlogical].ChimeRepetition = Convert.ToByte(myRow["CHIMEREPETITION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[idlogical].Repetition = Convert.ToByte(myRow["REPETITION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.SourcePrg[idlogical].Pause = Convert.ToByte(myRow["PAUSE"]);
                        
                    }
                }

               
                            

                miaCmd = null;
                myDataAdapter = null;
                miaCmd = null;
                myDataSet = null;
                return true;
            }
            catch (Exception exIns)
            {
                System.Windows.Forms.MessageBox.Show(exIns.Message);
                return false;
            }
        }
        #endregion

        #endregion

        #endregion
        #region COMP MESSAGE
        #region Lettura

        #region Lettura Tabella COMP_MESSAGE in RamGLobale
        //*******************************************************
        //Lettura Tabella COMP_MESSAGE in RamGLobale
        //*******************************************************
        public static bool Load_COMP_MESSAGE(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, Int32 ID_SOLUZIONE, Int32 ID_CLUSTER, Int32 ID_NODO, OleDbConnection miaConn)
        {
            // Each COMP_MESSAGE row writes two places under the same id: the label and priority in
            // ComposedMexPanelPrg, and one row of the two-dimensional EvacBoardParams.ComposedMsg
            // array.
            OleDbCommand miaCmd;
            OleDbDataAdapter myDataAdapter;
            DataSet myDataSet = new DataSet();

            try
            {
                string miaStringa = "";

                miaStringa  = "SELECT * FROM [COMP_MESSAGE] " +
                              " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                miaCmd = new OleDbCommand(miaStringa, miaConn);
                myDataAdapter = new OleDbDataAdapter(miaCmd);
                myDataAdapter.Fill(myDataSet);

                if (myDataSet.Tables[0].Rows.Count>0)
                {
                    foreach (DataRow myRow in myDataSet.Tables[0].Rows)
                    {
                        Int32 idcomp = Convert.ToInt32(myRow["ID_COMP_MESSAGE"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.ComposedMexPanelPrg[idcomp].Label = Convert.ToString(myRow["LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.ComposedMexPanelPrg[idcomp].Priority = Convert.ToByte(myRow["PRIORITY"]);

                        // Columns COMPOSEDMSG1..4 map to second indexes 0..3, so a row with
                        // ID_COMP_MESSAGE = 1 fills ComposedMsg[1,0] through ComposedMsg[1,3]. If
                        // any of these writes throws, the label and priority above stay set for
                        // that id.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[idcomp, 0] = Convert.ToByte(myRow["COMPOSEDMSG1"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[idcomp, 1] = Convert.ToByte(myRow["COMPOSEDMSG2"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[idcomp, 2] = Convert.ToByte(myRow["COMPOSEDMSG3"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].IFAMEVACModulePrg.EvacBoardParams.ComposedMsg[idcomp, 3] = Convert.ToByte(myRow["COMPOSEDMSG4"]);

                    }
                }                    

                miaCmd = null;
                myDataAdapter = null;
                miaCmd = null;
                myDataSet = null;
                return true;
            }
            catch (Exception exIns)
            {
                // As in the other loaders, a failing row leaves the earlier rows' messages and
                // their ComposedMsg entries in place when false is returned.
                System.Windows.Forms.MessageBox.Show(exIns.Message);
                return false;
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
