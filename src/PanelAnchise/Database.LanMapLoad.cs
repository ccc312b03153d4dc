/*
 * Reads one solution's stored configuration from an OLE DB database into the in-memory RamGlobale
 * tree, for one cluster and node at a time. Every loader follows the same pattern: it builds a
 * SELECT from the key values, fills a DataSet, copies each row into RamGlobale slots indexed by
 * IDs from the rows, and returns true. Any exception is shown in a message box and turns into
 * false. LoadLANMAP also writes the images of maps, links and buttons as PNG files into a "map"
 * folder under the startup path. It then reads the last image of each object back from that
 * folder. LoadEquation calls LoadEquationItem once for each equation row it loads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class Database
    {
        /// <summary>
        /// Loads every map of one LAN, ordered by ID_MAP, and appends each one to the node's
        /// Lan.Maps list. For each map it then loads the LANMAP_OBJECT rows and sorts them into
        /// objects, links and buttons by ELEMENT_TYPE. As a side effect it rebuilds the map folder
        /// so that it holds this call's images. It returns false only when the outer try catches an
        /// error, and maps already appended before that error stay in RamGlobale.
        /// </summary>
        public static bool LoadLANMAP(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_LAN, OleDbConnection miaConn)
        {
            //richiamato da alcune funzioni generali
            //controlla mark no necessario
            //ritorna vero se no alcun errore
            OleDbCommand myCommand;
            OleDbDataAdapter myDataAdapter;
            string strSQL;

            DataSet myDataSet = new DataSet();//DICHIARO UN DATASET CHE CONTERRà DEI RECORD

            // Every image file this method writes or reads lives in this folder, and the name used
            // is only the file-name part of the stored image name.
            string path = Application.StartupPath + "\\map\\";
            // Deleting and recreating the folder runs before the try block, so a failure here is
            // not caught by the message box handler. It also removes any files written by an
            // earlier call, including one made for another LAN.
            AnchiseComm.deleteFolderIfExists(path);
            AnchiseComm.createFolderIfNotExists(path);

            string strfilename = "";
            DirectoryInfo di = new DirectoryInfo(path);
            try
            {
                strSQL = "";
                // The IDs are integers, so ToString gives plain digits. The query returns all maps
                // of this solution, cluster, node and LAN.
                strSQL = strSQL + "SELECT * FROM LANMAP " +
                                   " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                   " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                   " AND ID_NODO=" + ID_NODO.ToString() +
                                   " AND ID_LAN=" + ID_LAN.ToString();
                myCommand = new OleDbCommand(strSQL, miaConn);
                myDataAdapter = new OleDbDataAdapter(myCommand);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count > 0)
                {

                    // Select with an empty filter keeps every row but sorts by ID_MAP, so Maps is
                    // appended in ascending map ID order whatever order the database returns.
                    foreach (DataRow dr in myDataSet.Tables[0].Select("", "ID_MAP ASC"))
                    {
                        DataSet myDataSet2 = new DataSet();
                        DataSet myDataSet_mapimage = new DataSet();
                        int id_map = Convert.ToInt32(dr["ID_MAP"]);

                        // The map's image starts as null in the constructor, and FILEDATA and
                        // LABEL are set just below.
                        AnchiseGeneral.T_LanMap temp = new AnchiseGeneral.T_LanMap(Convert.ToInt32(dr["ID_MAP"]), Convert.ToString(dr["IMGFILENAME"]), null);
                        // A NULL FILEDATA comes back as DBNull, and the cast then throws. The
                        // outer catch stops the whole load and returns false.
                        temp.FileData = (byte[])dr["FILEDATA"];
                        temp.Label = Convert.ToString(dr["LABEL"]);

                        Image immagine;
                        // A map with no stored image name writes no file. A decode or save error
                        // is swallowed, so one bad image does not stop the load.
                        if (!string.IsNullOrEmpty(temp.ImgFileName))
                        {
                            try
                            {
                                immagine = AnchiseFunction.ByteToImage(temp.FileData);
                                strfilename = Path.GetFileName(temp.ImgFileName);
                                // Only the file name survives: a stored name such as
                                // "C:\img\plan.jpg" is written as map\plan.jpg, and its content is
                                // PNG whatever the extension says. Two maps with the same file
                                // name overwrite each other's file.
                                immagine.Save(path + strfilename, ImageFormat.Png);
                                immagine.Dispose();
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // The list is created on first use and then shared by all maps of this
                        // node. The ID_LAN value is not part of this RamGlobale path.
                        if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Maps == null)
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Maps = new List<AnchiseGeneral.T_LanMap>();
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Maps.Add(temp);


                        // The objects of one map are selected with the same four keys plus the
                        // current ID_MAP. A fresh DataSet per map keeps the rows of the previous
                        // map out of this table.
                        strSQL = "";
                        strSQL = strSQL + "SELECT * FROM LANMAP_OBJECT " +
                                           " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                           " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                           " AND ID_NODO=" + ID_NODO.ToString() +
                                           " AND ID_LAN=" + ID_LAN.ToString() +
                                           " AND ID_MAP=" + id_map;
                        myCommand = new OleDbCommand(strSQL, miaConn);
                        myDataAdapter = new OleDbDataAdapter(myCommand);
                        myDataAdapter.Fill(myDataSet2);

                        if (myDataSet2.Tables[0].Rows.Count > 0)
                        {
                            foreach (DataRow dr_object_map in myDataSet2.Tables[0].Rows)
                            {
                                // Convert.ToInt32 throws on a DBNull in any of these required
                                // columns, which makes the whole load fail.
                                int id_object = Convert.ToInt32(dr_object_map["ID_OBJECT"]);
                                int action = Convert.ToInt32(dr_object_map["ACTION"]);
                                int type = Convert.ToInt32(dr_object_map["TYPE"]);

                                int counter = Convert.ToInt32(dr_object_map["COUNTER"]);
                                int loop = Convert.ToInt32(dr_object_map["LOOP"]);
                                int panel = Convert.ToInt32(dr_object_map["PANEL"]);
                                // LINKMAP stays -1 when the column is NULL or cannot be converted,
                                // because the exception is swallowed.
                                int linkmap = -1;
                                int typepanel = 0;
                                try
                                {
                                    linkmap = Convert.ToInt32(dr_object_map["LINKMAP"]);
                                }
                                catch (Exception)
                                {

                                }
                                // When TYPEPANEL cannot be read, the type is derived from the
                                // model of the node whose index is the object's PANEL value, not
                                // from ID_NODO.
                                try
                                {
                                    typepanel = Convert.ToInt32(dr_object_map["TYPEPANEL"]);
                                }
                                catch (Exception)
                                {
                                    try
                                    {
                                        // PRAESIDIA and PRAESIDIA-ULTRA give 1, PRAESIDIA-MICRO
                                        // gives 3, and any other model gives 0. If PANEL is
                                        // outside the node array, the inner catch leaves typepanel
                                        // at 0.
                                        if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[panel].MODELLO == "PRAESIDIA" || RamGlobale.LanCluster[ID_CLUSTER].Nodo[panel].MODELLO == "PRAESIDIA-ULTRA")
                                            typepanel = 1;
                                        else
                                            if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[panel].MODELLO == "PRAESIDIA-MICRO")
                                            typepanel = 3;
                                        else
                                            typepanel = 0;
                                    }
                                    catch (Exception)
                                    {

                                    }
                                }

                                // This blob is reused as the image of links and buttons. Objects
                                // with ELEMENT_TYPE "0" do not use it and read their image from
                                // files instead.
                                byte[] filedata = (byte[])dr_object_map["FILEDATA"];
                                int x = Convert.ToInt32(dr_object_map["X"]);
                                int y = Convert.ToInt32(dr_object_map["Y"]);
                                int width = Convert.ToInt32(dr_object_map["WIDTH"]);
                                int height = Convert.ToInt32(dr_object_map["HEIGHT"]);
                                string label = Convert.ToString(dr_object_map["LABEL"]);

                                int classe = Convert.ToInt32(dr_object_map["CLASS"]);

                                // ELEMENT_TYPE is compared as text: "0" is an object, "1" a link
                                // and "2" a button. Any other value, including NULL (which
                                // converts to ""), is skipped without an error.
                                string atipo = Convert.ToString(dr_object_map["ELEMENT_TYPE"]);

                                switch (atipo)
                                {
                                    case "0":
                                        #region On
                                        AnchiseGeneral.T_LanMap_Object temp2 = new AnchiseGeneral.T_LanMap_Object(id_object, type, panel, counter, loop, label, 6); ;
                                        // IMGFILENAME can hold several names joined by '#'. For
                                        // example "a.png#b.png#" splits into three entries,
                                        // "a.png", "b.png" and "", and empty entries are kept so
                                        // that positions stay stable.
                                        temp2.ImgFileName = Convert.ToString(dr_object_map["IMGFILENAME"]).Split(new string[] { "#" }, StringSplitOptions.None);


                                        // k is the position of the current name in ImgFileName,
                                        // and the loop uses it to blank that entry in place when
                                        // its image cannot be provided.
                                        int k = 0;
                                        foreach (string filename in temp2.ImgFileName)
                                        {
                                            if (!string.IsNullOrEmpty(filename))
                                            {
                                                strSQL = "";
                                                // The file name goes in as an OLE DB positional '?'
                                                // parameter, so it is not pasted into the SQL text,
                                                // while the solution ID is still appended as digits.
                                                strSQL = strSQL + "SELECT * FROM [LANMAP_IMAGE] " +
                                                                   "WHERE [IMGFILENAME]=? " +
                                                                   "AND [ID_SOLUZIONE]=" + ID_SOLUZIONE.ToString();
                                                myCommand = new OleDbCommand(strSQL, miaConn);
                                                myCommand.Parameters.AddWithValue("@IMGFILENAME", filename);
                                                myDataAdapter = new OleDbDataAdapter(myCommand);
                                                // Fill appends to the same table on each call, so
                                                // the Clear below is what stops one name's image
                                                // rows from being saved again for the next name.
                                                myDataAdapter.Fill(myDataSet_mapimage);
                                                foreach (DataRow sdr in myDataSet_mapimage.Tables[0].Rows)
                                                {
                                                    try
                                                    {
                                                        // If several LANMAP_IMAGE rows match a name, each
                                                        // one is written to the same file, and the last one
                                                        // that decodes is the one left on disk.
                                                        immagine = AnchiseFunction.ByteToImage((byte[])sdr["FILEDATA"]);
                                                        strfilename = Path.GetFileName(filename);
                                                        immagine.Save(path + strfilename, ImageFormat.Png);
                                                        immagine.Dispose();
                                                    }
                                                    catch (Exception)
                                                    {
                                                        // A failed decode or save blanks this entry. The
                                                        // code further down then treats it as having no
                                                        // image.
                                                        temp2.ImgFileName[k] = "";
                                                    }
                                                }
                                                // A name with no matching LANMAP_IMAGE row is
                                                // blanked too, so a non-empty entry after this loop
                                                // means a file was written for it.
                                                if (myDataSet_mapimage.Tables[0].Rows.Count == 0)
                                                    temp2.ImgFileName[k] = "";
                                                myDataSet_mapimage.Clear();
                                            }
                                            k++;
                                        }

                                        // Only the last name becomes the object's FileData. With
                                        // "a.png#b.png#" the last entry is "", so FileData stays
                                        // as the constructor left it.
                                        string last = temp2.ImgFileName[temp2.ImgFileName.Length - 1];
                                        if (!string.IsNullOrWhiteSpace(last))
                                        {
                                            if (File.Exists(path + last))
                                            {

                                                // Image.FromFile keeps the file open until Dispose.
                                                // Disposing right after the conversion releases it
                                                // for later writes into the folder.
                                                immagine = Image.FromFile(path + last);
                                                temp2.FileData = AnchiseFunction.ImageToByte(immagine);
                                                immagine.Dispose();
                                            }
                                        }
                                        temp2.LinkMap = linkmap;
                                        temp2.Panel = panel;
                                        // In C#'s default unchecked context these casts wrap
                                        // rather than throw: a stored X of -1 becomes 65535, and
                                        // 70000 becomes 4464.
                                        temp2.Rect.x = (UInt16)x;
                                        temp2.Rect.y = (UInt16)y;
                                        temp2.Rect.width = (UInt16)width;
                                        temp2.Rect.height = (UInt16)height;
                                        temp2.Classe = classe;
                                        temp2.typePanel = typepanel;
                                        // The object is added to the map that was already appended
                                        // to Maps above.
                                        temp.LanObj.Add(temp2);
                                        break;
                                    #endregion
                                    case "1":
                                        #region Link
                                        AnchiseGeneral.T_LanMap_Link lantemp2 = new AnchiseGeneral.T_LanMap_Link();
                                        lantemp2.Counter = counter;
                                        // Unlike objects, a link holds one image name with no '#'
                                        // splitting, and its FileData is the row's own blob.
                                        lantemp2.ImgFileName = Convert.ToString(dr_object_map["IMGFILENAME"]);
                                        lantemp2.FileData = filedata;

                                        // As for maps, a link's image is written to the folder
                                        // only when it has a name, and decode or save errors are
                                        // swallowed.
                                        if (!string.IsNullOrEmpty(lantemp2.ImgFileName))
                                        {
                                            try
                                            {
                                                immagine = AnchiseFunction.ByteToImage(filedata);
                                                strfilename = Path.GetFileName(lantemp2.ImgFileName);
                                                immagine.Save(path + strfilename, ImageFormat.Png);
                                                immagine.Dispose();
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }

                                        // The same wrapping UInt16 casts apply here. Links get no
                                        // panel, label, link-map or class values from the row.
                                        lantemp2.Rect.x = (UInt16)x;
                                        lantemp2.Rect.y = (UInt16)y;
                                        lantemp2.Rect.width = (UInt16)width;
                                        lantemp2.Rect.height = (UInt16)height;
                                        lantemp2.typePanel = typepanel;
                                        temp.LanLink.Add(lantemp2);
                                        break;
                                    #endregion
                                    case "2":
                                        #region Button
                                        // A button gets its image, panel, action, rectangle and
                                        // panel type from the row, and its image is written to the
                                        // folder the same way as a link's.
                                        AnchiseGeneral.T_LanMap_Button btn = new AnchiseGeneral.T_LanMap_Button(id_object, type, counter, loop, label, -1);
                                        btn.ImgFileName = Convert.ToString(dr_object_map["IMGFILENAME"]);
                                        btn.FileData = filedata;

                                        if (!string.IsNullOrEmpty(btn.ImgFileName))
                                        {
                                            try
                                            {
                                                immagine = AnchiseFunction.ByteToImage(filedata);
                                                strfilename = Path.GetFileName(btn.ImgFileName);
                                                immagine.Save(path + strfilename, ImageFormat.Png);
                                                immagine.Dispose();
                                            }
                                            catch (Exception)
                                            {
                                            }
                                        }

                                        btn.Panel = panel;
                                        // ACTION is read for every row, but only buttons store it.
                                        btn.Action = action;
                                        btn.Rect.x = (UInt16)x;
                                        btn.Rect.y = (UInt16)y;
                                        btn.Rect.width = (UInt16)width;
                                        btn.Rect.height = (UInt16)height;
                                        btn.typePanel = typepanel;
                                        temp.LanBtn.Add(btn);

                                        break;
                                        #endregion
                                }


                            }
                        }
                    }

                }
                myCommand = null;
                myDataAdapter = null;
                myCommand = null;
                myDataSet = null;
                // Returning true means no exception reached the outer catch. Swallowed image
                // errors and skipped ELEMENT_TYPE values still count as success.
                return true;

            }
            catch (Exception ex)
            {
                // Any SQL, cast or index error in any map ends the whole method here with a
                // message box, and maps already added are kept.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Copies each MAPROW row of the node into Map.Row, using the row's own ID_MAPROW as the
        /// array index. An ID outside the array throws, and the catch turns that into false.
        /// </summary>
        public static bool LoadMAPROW(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            //richiamato da alcune funzioni generali
            //controlla mark no necessario
            //ritorna vero se no alcun errore
            OleDbCommand myCommand;
            OleDbDataAdapter myDataAdapter;
            string strSQL;

            DataSet myDataSet = new DataSet();//DICHIARO UN DATASET CHE CONTERRà DEI RECORD
            try
            {
                strSQL = "";
                strSQL = strSQL + "SELECT * FROM MAPROW " +
                                   " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                   " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                   " AND ID_NODO=" + ID_NODO.ToString();
                myCommand = new OleDbCommand(strSQL, miaConn);
                myDataAdapter = new OleDbDataAdapter(myCommand);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in myDataSet.Tables[0].Rows)
                    {
                        int c_id_maprow = Convert.ToInt32(dr["ID_MAPROW"]);
                        // XPOS and YPOS go through Convert.ToUInt16 and COLOR and ENROLLED through
                        // Convert.ToByte, so out-of-range values throw OverflowException instead
                        // of wrapping.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Map.Row[c_id_maprow].xPos = Convert.ToUInt16(dr["XPOS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Map.Row[c_id_maprow].yPos = Convert.ToUInt16(dr["YPOS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Map.Row[c_id_maprow].Color = Convert.ToByte(dr["COLOR"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Map.Row[c_id_maprow].Enrolled = Convert.ToByte(dr["ENROLLED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Map.Row[c_id_maprow].FileName = Convert.ToString(dr["FILENAME"]);

                        // A NULL blob leaves whatever FileData the slot already held.
                        if (!Convert.IsDBNull(dr["FILEDATA"]))
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Map.Row[c_id_maprow].FileData = (byte[])dr["FILEDATA"];

                        // A one-byte blob is treated as no image, and FileData is set to null.
                        if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Map.Row[c_id_maprow].FileData.Length == 1)
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Map.Row[c_id_maprow].FileData = null;
                    }

                }
                myCommand = null;
                myDataAdapter = null;
                myCommand = null;
                myDataSet = null;
                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Loads the printer filter masks of one LED module, chosen by the LED argument, from
        /// PRINTERFILTERACCEPTEVENT. The query is limited to a single INDICE value, and each row
        /// writes the mask slots at that index.
        /// </summary>
        public static bool LoadPRINTERFilterAcceptEvent(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int INDICE, OleDbConnection miaConn, int LED)
        {
            //richiamato da alcune funzioni generali
            //controlla mark no necessario
            //ritorna vero se no alcun errore
            OleDbCommand myCommand;
            OleDbDataAdapter myDataAdapter;
            string strSQL;

            DataSet myDataSet = new DataSet();//DICHIARO UN DATASET CHE CONTERRà DEI RECORD

            try
            {
                strSQL = "";
                // INDICE and LED are both part of the WHERE clause, so the rows returned all share
                // the same INDICE.
                strSQL = strSQL + "SELECT * FROM PRINTERFILTERACCEPTEVENT " +
                                   " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                   " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                   " AND ID_NODO=" + ID_NODO.ToString() +
                                   " AND INDICE=" + INDICE.ToString() +
                                   " AND ID_LED=" + LED.ToString();
                myCommand = new OleDbCommand(strSQL, miaConn);
                myDataAdapter = new OleDbDataAdapter(myCommand);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count > 0)
                {
                    int num = 0;
                    foreach (DataRow dr in myDataSet.Tables[0].Rows)
                    {
                        int c_id_fillteracceptevent = Convert.ToInt32(dr["ID_PRINTERFILTERACCEPTEVENT"]);
                        // The slot written is the row's INDICE column. The counter's increment at
                        // the end of the loop is overwritten by this read on the next row.
                        num = Convert.ToInt32(dr["INDICE"]);
                        // Each mask array gets a value only below its own limit: 32 for events,
                        // 125 for zones, 3 for clusters and 6 for panels. For example, INDICE 10
                        // sets MskEvent[10] and MskZone[10] only, and INDICE 2 sets all four.
                        if (num < 32)
                        {
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[LED].PrinterFilter.MskEvent[num] = Convert.ToByte(dr["MSKEVENT"]);
                        }
                        if (num < 125)
                        {
                            Byte index = 0;
                            index = Convert.ToByte(num / 8);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[LED].PrinterFilter.MskZone[num] = Convert.ToByte(dr["MSKZONE"]);
                        }
                        if (num < 3)
                        {
                            Byte index2 = 0;
                            index2 = Convert.ToByte(num / 8);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[LED].PrinterFilter.MskCluster[num] = Convert.ToByte(dr["MSKCLUSTER"]);
                        }
                        if (num < 6)
                        {
                            Byte index3 = 0;
                            index3 = Convert.ToByte(num / 8);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[LED].PrinterFilter.MskPanel[num] = Convert.ToByte(dr["MSKPANEL"]);
                        }
                        num++;
                    }

                }
                myCommand = null;
                myDataAdapter = null;
                myCommand = null;
                myDataSet = null;
                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads the masks of the node's own filter entry INDICE (rows with ID_REPEATER=0) into
        /// FilterAcceptEvent[INDICE]. Each row's INDICE column picks the slot inside the mask
        /// arrays.
        /// </summary>
        public static bool LoadFilterAcceptEvent(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int INDICE, OleDbConnection miaConn)
        {
            //richiamato da alcune funzioni generali
            //controlla mark no necessario
            //ritorna vero se no alcun errore
            OleDbCommand myCommand;
            OleDbDataAdapter myDataAdapter;
            string strSQL;

            DataSet myDataSet = new DataSet();//DICHIARO UN DATASET CHE CONTERRà DEI RECORD

            try
            {
                strSQL = "";
                // ID_FILTERACCEPTEVENT is fixed by the query, so c_id below always equals the
                // INDICE argument. ORDER BY INDICE only sets the order of the writes.
                strSQL = strSQL + "SELECT * FROM FILTERACCEPTEVENT " +
                                   " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                   " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                   " AND ID_NODO=" + ID_NODO.ToString() +
                                   " AND ID_FILTERACCEPTEVENT=" + INDICE.ToString() +
                                   " AND ID_REPEATER=0" +
                                   " ORDER BY[INDICE]";
                myCommand = new OleDbCommand(strSQL, miaConn);
                myDataAdapter = new OleDbDataAdapter(myCommand);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count > 0)
                {
                    int num = 0;
                    foreach (DataRow dr in myDataSet.Tables[0].Rows)
                    {
                        int c_id_fillteracceptevent = Convert.ToInt32(dr["ID_FILTERACCEPTEVENT"]);
                        // The slot comes from the row's own INDICE column, so a gap in the stored
                        // indices leaves the slots in that gap unchanged.
                        num = Convert.ToInt32(dr["INDICE"]);
                        // The per-array limits work as in the printer filter: INDICE 40 fills only
                        // MskZone[40], and INDICE 130 writes nothing.
                        if (num < 32)
                        {
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FilterAcceptEvent[c_id_fillteracceptevent].MskEvent[num] = Convert.ToByte(dr["MSKEVENT"]);
                        }
                        if (num < 125)
                        {
                            Byte index = 0;
                            index = Convert.ToByte(num / 8);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FilterAcceptEvent[c_id_fillteracceptevent].MskZone[num] = Convert.ToByte(dr["MSKZONE"]);
                        }
                        if (num < 3)
                        {
                            Byte index2 = 0;
                            index2 = Convert.ToByte(num / 8);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FilterAcceptEvent[c_id_fillteracceptevent].MskCluster[num] = Convert.ToByte(dr["MSKCLUSTER"]);
                        }
                        if (num < 6)
                        {
                            Byte index3 = 0;
                            index3 = Convert.ToByte(num / 8);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FilterAcceptEvent[c_id_fillteracceptevent].MskPanel[num] = Convert.ToByte(dr["MSKPANEL"]);
                        }
                        num++;
                    }

                }
                myCommand = null;
                myDataAdapter = null;
                myCommand = null;
                myDataSet = null;
                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Loads one filter entry of the repeater at IndexRepeater. Unlike the non-repeater
        /// version, the slot for each row is its position in the INDICE-ordered result, not its
        /// INDICE column.
        /// </summary>
        public static bool LoadFilterAcceptEventRepeater(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int INDICE, OleDbConnection miaConn, int IndexRepeater)
        {
            //richiamato da alcune funzioni generali
            //controlla mark no necessario
            //ritorna vero se no alcun errore
            OleDbCommand myCommand;
            OleDbDataAdapter myDataAdapter;
            string strSQL;

            DataSet myDataSet = new DataSet();//DICHIARO UN DATASET CHE CONTERRà DEI RECORD

            try
            {
                strSQL = "";
                // The repeater index is both part of the WHERE clause and the Repeater array index
                // used below. An out-of-range index throws, and the catch turns that into false.
                strSQL = strSQL + "SELECT * FROM FILTERACCEPTEVENT " +
                                   " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                   " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                   " AND ID_NODO=" + ID_NODO.ToString() +
                                   " AND ID_FILTERACCEPTEVENT=" + INDICE.ToString() +
                                   " AND ID_REPEATER=" + IndexRepeater.ToString() +
                                   " ORDER BY [INDICE]";
                myCommand = new OleDbCommand(strSQL, miaConn);
                myDataAdapter = new OleDbDataAdapter(myCommand);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count > 0)
                {
                    int num = 0;
                    foreach (DataRow dr in myDataSet.Tables[0].Rows)
                    {
                        int c_id_fillteracceptevent = Convert.ToInt32(dr["ID_FILTERACCEPTEVENT"]);
                        // num counts rows from 0. For example, rows stored with INDICE 5 and 7
                        // land in slots 0 and 1, and from the 126th row on nothing more is
                        // written.
                        if (num < 32)
                        {
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].FilterAcceptEvent[c_id_fillteracceptevent].MskEvent[num] = Convert.ToByte(dr["MSKEVENT"]);
                        }
                        if (num < 125)
                        {
                            Byte index = 0;
                            index = Convert.ToByte(num / 8);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].FilterAcceptEvent[c_id_fillteracceptevent].MskZone[num] = Convert.ToByte(dr["MSKZONE"]);
                        }
                        if (num < 3)
                        {
                            Byte index2 = 0;
                            index2 = Convert.ToByte(num / 8);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].FilterAcceptEvent[c_id_fillteracceptevent].MskCluster[num] = Convert.ToByte(dr["MSKCLUSTER"]);
                        }
                        if (num < 6)
                        {
                            Byte index3 = 0;
                            index3 = Convert.ToByte(num / 8);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].FilterAcceptEvent[c_id_fillteracceptevent].MskPanel[num] = Convert.ToByte(dr["MSKPANEL"]);
                        }
                        num++;
                    }

                }
                myCommand = null;
                myDataAdapter = null;
                myCommand = null;
                myDataSet = null;
                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Fills the items of one equation, each at the index given by its own ID_EQUATIONITEM.
        /// Items that have no row keep their previous values.
        /// </summary>
        public static bool LoadEquationItem(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_EQUATION, OleDbConnection miaConn)
        {
            //richiamato da alcune funzioni generali
            //controlla mark no necessario
            //ritorna vero se no alcun errore
            OleDbCommand myCommand;
            OleDbDataAdapter myDataAdapter;
            string strSQL;

            DataSet myDataSet = new DataSet();//DICHIARO UN DATASET CHE CONTERRà DEI RECORD

            try
            {
                strSQL = "";
                // ORDER BY ID_EQUATIONITEM only affects the order of the writes, because each row
                // goes to its own index.
                strSQL = strSQL + "SELECT * FROM EQUATIONITEM " +
                                   " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                   " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                   " AND ID_NODO=" + ID_NODO.ToString() +
                                   " AND ID_EQUATION=" + ID_EQUATION.ToString() +
                                   " ORDER BY ID_EQUATIONITEM";
                myCommand = new OleDbCommand(strSQL, miaConn);
                myDataAdapter = new OleDbDataAdapter(myCommand);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in myDataSet.Tables[0].Rows)
                    {
                        int c_id_equationitem = Convert.ToInt32(dr["ID_EQUATIONITEM"]);
                        // Convert.ToByte and Convert.ToUInt16 check the range, so ITYPE 300 or
                        // IVALUE 70000 throws. The catch then shows the message and returns false.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[ID_EQUATION].EquationItem[c_id_equationitem].itype = Convert.ToByte(dr["ITYPE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[ID_EQUATION].EquationItem[c_id_equationitem].ivalue = Convert.ToUInt16(dr["IVALUE"]);
                    }

                }
                myCommand = null;
                myDataAdapter = null;
                myCommand = null;
                myDataSet = null;
                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Loads the node's equations into Equation[ID_EQUATION] and then each equation's items.
        /// After that it overwrites fixed items of equations 0 and 1, which happens even when no
        /// rows exist.
        /// </summary>
        public static bool LoadEquation(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            //richiamato da alcune funzioni generali
            //controlla mark no necessario
            //ritorna vero se no alcun errore
            OleDbCommand myCommand;
            OleDbDataAdapter myDataAdapter;
            string strSQL;

            DataSet myDataSet = new DataSet();//DICHIARO UN DATASET CHE CONTERRà DEI RECORD

            try
            {
                strSQL = "";
                strSQL = strSQL + "SELECT * FROM EQUATION " +
                                   " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                   " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                   " AND ID_NODO=" + ID_NODO.ToString();
                myCommand = new OleDbCommand(strSQL, miaConn);
                myDataAdapter = new OleDbDataAdapter(myCommand);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in myDataSet.Tables[0].Rows)
                    {
                        // Despite the variable's name, this value is the equation ID, and it is
                        // used both as the Equation index and as the ID_EQUATION passed to the
                        // item loader.
                        int c_id_equationitem = Convert.ToInt32(dr["ID_EQUATION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[c_id_equationitem].Label = Convert.ToString(dr["LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[c_id_equationitem].InputGroups = Convert.ToUInt16(dr["INPUTGROUPS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[c_id_equationitem].OnActionId = Convert.ToUInt16(dr["ONACTIONID"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[c_id_equationitem].OffActionId = Convert.ToUInt16(dr["OFFACTIONID"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[c_id_equationitem].ValidationTime = Convert.ToUInt16(dr["VALIDATIONTIME"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[c_id_equationitem].SustainTime = Convert.ToUInt16(dr["SUSTAINTIME"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[c_id_equationitem].StatusToGroup = Convert.ToByte(dr["STATUSGROUP"]);
                        // The item loader's result is not checked, so a failing item load shows
                        // its own message box and the loop moves on to the next equation.
                        LoadEquationItem(ref RamGlobale, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, c_id_equationitem, miaConn);
                    }
                }
                //imposto le equazioni di default
                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[0].EquationItem[0].itype = 240;
                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[0].EquationItem[0].ivalue = 5;
                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[0].EquationItem[1].itype = 255;
                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[0].EquationItem[1].ivalue = 65535;

                // Like the Equation[0] items just above, these values are written after the
                // database rows, so they replace any stored values for these slots. Items past
                // these indices keep what was loaded.
                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[1].EquationItem[0].itype = 240;
                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[1].EquationItem[0].ivalue = 6;
                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[1].EquationItem[1].itype = 240;
                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[1].EquationItem[1].ivalue = 8;
                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[1].EquationItem[2].itype = 255;
                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[1].EquationItem[2].ivalue = 11;
                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[1].EquationItem[3].itype = 255;
                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[1].EquationItem[3].ivalue = 65535;




                myCommand = null;
                myDataAdapter = null;
                myCommand = null;
                myDataSet = null;
                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Loads the node's LEDMODULE rows. PRAESIDIA and PRAESIDIA-ULTRA nodes get a full board
        /// configuration per module, while any other model keeps only a single enrolled flag.
        /// </summary>
        public static bool LoadLEDMODULE(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            //richiamato da alcune funzioni generali
            //controlla mark no necessario
            //ritorna vero se no alcun errore
            OleDbCommand myCommand;
            OleDbDataAdapter myDataAdapter;
            string strSQL;

            DataSet myDataSet = new DataSet();//DICHIARO UN DATASET CHE CONTERRà DEI RECORD

            try
            {
                strSQL = "";
                strSQL = strSQL + "SELECT * FROM LEDMODULE " +
                                   " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                   " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                   " AND ID_NODO=" + ID_NODO.ToString();
                myCommand = new OleDbCommand(strSQL, miaConn);
                myDataAdapter = new OleDbDataAdapter(myCommand);
                myDataAdapter.Fill(myDataSet);
                if (myDataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in myDataSet.Tables[0].Rows)
                    {
                        // The model is checked on every row, so the node's MODELLO must already be
                        // set before this runs. Otherwise every row takes the compact branch.
                        if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA" || RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA-ULTRA")
                        {
                            // ID_LEDMODULE picks the LedModule slot. The serial number is read
                            // from the column spelled SERILANUMBER.
                            int c_id_equationitem = Convert.ToInt32(dr["ID_LEDMODULE"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[c_id_equationitem].BoardCfg.SerialNumber = Convert.ToUInt32(dr["SERILANUMBER"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[c_id_equationitem].BoardCfg.SLot = Convert.ToByte(dr["SLOT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[c_id_equationitem].BoardCfg.Position = Convert.ToByte(dr["POSITION"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[c_id_equationitem].BoardCfg.BoardCfg_Flags.Enrolled = Convert.ToByte(dr["ENROLLED"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[c_id_equationitem].CanChannel = Convert.ToByte(dr["CANCHANNEL"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[c_id_equationitem].HasPrinter = Convert.ToByte(dr["HASPRINTER"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModule[c_id_equationitem].Arbitraggio = Convert.ToByte(dr["ARBITRAGGIO"]);
                        }
                        else
                        {
                            // Every other model has a single compact module, so when several rows
                            // exist each one overwrites the flag and the last row returned wins.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LedModuleCompact.Flag.Enrolled = Convert.ToByte(dr["ENROLLED"]);
                        }
                    }

                }
                myCommand = null;
                myDataAdapter = null;
                myCommand = null;
                myDataSet = null;
                return true;

            }
            catch (Exception ex)
            {
                // As in the other loaders, fields copied from earlier rows stay in RamGlobale when
                // a later row fails.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

    }
}
