/*
 * Saves one node's configuration from the in-memory RamGlobale tree into database tables through
 * an OleDb connection that the caller opens and keeps open. The methods cover graphic maps with
 * their objects, links and buttons, map rows, equations, one equation's items, and logger
 * elements. Most of them run a SELECT to see whether the node has rows, delete those rows if it
 * does, then insert the current in-memory state as SQL text built by concatenation. Binary data
 * goes into the SQL as 0x hex literals. Each method catches its own exceptions, shows the message
 * in a message box and reports failure only through its boolean result.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    partial class Database
    {
        /// <summary>
        /// Rewrites the graphic maps of one node. Rows in LANMAP and LANMAP_OBJECT for this
        /// solution, cluster and node are deleted, and so are the LANMAP_IMAGE rows of the solution
        /// that no object of another node uses; then every map, with its objects, links and buttons,
        /// is inserted again. ID_LAN
        /// is always written and matched with the value of ID_NODO. It returns true also when the
        /// node has no maps, and false when saving any map fails; each error is shown in a
        /// message box.
        /// </summary>
        public static bool SaveLANMAP(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            // The same command, adapter and DataSet are reused across the method; Esito first
            // records whether LANMAP rows exist and later whether an image name is already in
            // LANMAP_IMAGE.
            OleDbCommand miocmd;
            OleDbDataAdapter adapter;
            DataSet ds = new DataSet();
            string strSql;
            Boolean Esito = false;

            // Image files are read, written and renamed in a "map" folder under the application's
            // startup folder; a path is built by plain concatenation, e.g. StartupPath + "\map\" +
            // "plan.png".
            string strpath = Application.StartupPath + @"\map\";

            try
            {
                // --- controllo esistenza ------------------

                strSql = "";
                // The rows returned here are never read; only their count decides whether the
                // deletes below run.
                strSql = strSql + "SELECT * FROM LANMAP"
                                + "  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                                + " AND ID_CLUSTER=" + ID_CLUSTER.ToString()
                                + " AND ID_NODO=" + ID_NODO.ToString()
                                + " AND ID_LAN=" + ID_NODO.ToString();

                miocmd = new OleDbCommand(strSql, miaConn);
                adapter = new OleDbDataAdapter(miocmd);
                adapter.Fill(ds);

                // When the node has no LANMAP row for this solution and cluster, none of the three
                // deletes runs, and the inserts below go ahead on the tables as they are.
                if (ds.Tables[0].Rows.Count == 0)
                    Esito = false;
                else
                    Esito = true;

                miocmd = null;
                adapter = null;

                // ----- se esiste cancello tutto -----
                if (Esito)
                {
                    strSql = "";
                    // The DELETE * form, and InStr with & in the image cleanup below, follow the
                    // SQL dialect of the OleDb provider in use, not standard SQL.
                    strSql = strSql + "DELETE * FROM LANMAP"
                                    + "  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                                    + " AND ID_CLUSTER=" + ID_CLUSTER.ToString()
                                    + " AND ID_NODO=" + ID_NODO.ToString()
                                    + " AND ID_LAN=" + ID_NODO.ToString();

                    miocmd = new OleDbCommand(strSql, miaConn);
                    miocmd.ExecuteNonQuery();

                    strSql = "";
                    strSql = strSql + "DELETE * FROM LANMAP_OBJECT"
                                    + "  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                                    + " AND ID_CLUSTER=" + ID_CLUSTER.ToString()
                                    + " AND ID_NODO=" + ID_NODO.ToString()
                                    + " AND ID_LAN=" + ID_NODO.ToString();

                    miocmd = new OleDbCommand(strSql, miaConn);
                    miocmd.ExecuteNonQuery();

                    strSql = "";
                    // LANMAP_IMAGE rows of the solution are cleared only when no object of another
                    // node uses their name (this node's objects were deleted just above); the
                    // images that this node's objects refer to are added back below.
                    strSql = strSql + "DELETE * FROM LANMAP_IMAGE"
                                    + "  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                                    + " AND NOT EXISTS (SELECT * FROM LANMAP_OBJECT"
                                    + " WHERE LANMAP_OBJECT.ID_SOLUZIONE=LANMAP_IMAGE.ID_SOLUZIONE"
                                    + " AND InStr('#' & LANMAP_OBJECT.IMGFILENAME & '#', '#' & LANMAP_IMAGE.IMGFILENAME & '#') > 0)";

                    miocmd = new OleDbCommand(strSql, miaConn);
                    miocmd.ExecuteNonQuery();
                }

                // ----- poi elimino tutte le righe con id_lan = nodo e lo reinserisco---


                miocmd = new OleDbCommand();
                // Maps, links and buttons reuse this command by changing CommandText; the object
                // loop replaces miocmd for each duplicate-image query, and that new command,
                // already bound to miaConn, then carries the later inserts.
                miocmd.Connection = miaConn;

                // The deletes have already run at this point, so a node whose Maps is null ends
                // with no stored maps, and the method still reports success.
                if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Maps == null)
                    return true;


                // Set by the per-map catch, so one failed map makes the method return false even
                // though the other maps were written.
                Boolean ErroreMappa = false;
                foreach (T_LanMap mapDB in RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Maps)
                {
                    // Any exception thrown while saving this map is shown here, so a failure
                    // skips the rest of this map (its objects, links and buttons), the loop
                    // goes on with the next map and the method then returns false.
                    try
                    {
                        // EndsWith with a string argument is case-sensitive, so only a lower-case
                        // ".bmp" triggers conversion. Fields of the foreach variable are assigned
                        // here, which C# allows only when T_LanMap is a reference type, so the new
                        // name and bytes also stay in RamGlobale.
                        if (mapDB.ImgFileName.EndsWith(".bmp"))
                        {
                            Image img = AnchiseFunction.byteArrayToImage(mapDB.FileData);
                            // Replace changes every ".bmp" in the name, so "plan.bmp" becomes
                            // "plan.png" and "a.bmp.bmp" becomes "a.png.png".
                            mapDB.ImgFileName = mapDB.ImgFileName.Replace(".bmp", ".png");
                            img.Save(strpath + mapDB.ImgFileName);
                            img.Dispose();

                            // The written file is reloaded, and FileData is then rebuilt from it
                            // with imageToByteArray and "png", so the bytes inserted below come
                            // from the saved file rather than the original data; the second
                            // argument of FromFile turns on embedded color management.
                            img = System.Drawing.Image.FromFile(strpath + mapDB.ImgFileName, true);
                            mapDB.FileData = AnchiseFunction.imageToByteArray(img, "png");
                            img.Dispose();
                        }

                        strSql = "";
                        strSql += "INSERT INTO [LANMAP] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_LAN], [ID_MAP], [IMGFILENAME], [FILEDATA], [LABEL]) values (";
                        strSql = strSql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        strSql = strSql + ID_CLUSTER.ToString() + ",";
                        strSql = strSql + ID_NODO.ToString() + ",";
                        strSql = strSql + ID_NODO.ToString() + ",";
                        strSql = strSql + mapDB.Id.ToString() + ",";
                        strSql = strSql + "'" + mapDB.ImgFileName.Replace("'", "''") + "',";
                        // Null or empty data is stored as the single byte 0x00, not as NULL.
                        // Otherwise BitConverter.ToString turns bytes {0x0A, 0xFF} into "0A-FF",
                        // and removing the dashes gives the literal 0x0AFF.
                        if (mapDB.FileData != null)
                            if (mapDB.FileData.Length > 0)
                                strSql = strSql + "0x" + BitConverter.ToString(mapDB.FileData).Replace("-", "");
                            else
                                strSql += "0x00";
                        else
                            strSql += "0x00";
                        strSql = strSql + ",'" + saveLabel( mapDB.Label) + "'";
                        strSql += ")";
                        miocmd.CommandText = strSql;
                        miocmd.ExecuteNonQuery();

                        // --- ciclo deli oggetti della mappa ---
                        foreach (T_LanMap_Object obj in mapDB.LanObj)
                        {
                            // ImgFileName collects this object's image names joined with '#';
                            // ImgFileNameSQL holds the hex literal of the image currently being
                            // processed, for the LANMAP_IMAGE insert.
                            String ImgFileName = "";
                            String ImgFileNameSQL = "";
                            // obj.ImgFileName is an array of names. Blank entries skip the image
                            // work but are still joined, so positions survive: ["a.png", "",
                            // "b.png"] becomes "#a.png##b.png" and, after the leading '#' is cut,
                            // "a.png##b.png".
                            foreach (String x in obj.ImgFileName)
                            {
                                String fileNameObj = x;

                                if (!(String.IsNullOrWhiteSpace(fileNameObj)))
                                {
                                    Image img;
                                    if (fileNameObj.EndsWith(".bmp"))
                                    {
                                        String nuovo = fileNameObj.Replace(".bmp", ".png");
                                        // Only the file name on disk changes here; the file's
                                        // content is not re-encoded by the move. File.Move throws
                                        // if the source is missing or the target already exists,
                                        // and the per-map catch then ends this map.
                                        System.IO.File.Move(strpath + fileNameObj, strpath + nuovo);
                                        // Assigning an element of the array being walked is
                                        // allowed for arrays in foreach; Array.IndexOf updates the
                                        // first slot equal to x.
                                        obj.ImgFileName[Array.IndexOf(obj.ImgFileName, x)] = nuovo;
                                        fileNameObj = nuovo;
                                    }

                                    // If the file cannot be loaded, the map's own background bytes
                                    // are used instead, so LANMAP_IMAGE may receive the map image
                                    // under this object's file name.
                                    try
                                    {
                                        img = System.Drawing.Image.FromFile(strpath + fileNameObj);
                                    }
                                    catch (Exception)
                                    {
                                        img = AnchiseFunction.byteArrayToImage(mapDB.FileData);
                                    }
                                    // Built from the image actually loaded, using ImageToByte
                                    // rather than the imageToByteArray used for maps, links and
                                    // buttons.
                                    ImgFileNameSQL = "0x" + BitConverter.ToString(AnchiseFunction.ImageToByte(img)).Replace("-", "");

                                    img.Dispose();

                                    // --- controllo che non sia una immagine duplicata
                                    strSql = "";
                                    // The duplicate test matches on file name and solution only,
                                    // not on node, so an image name shared by several nodes is
                                    // stored once per solution, with the bytes of whichever save
                                    // inserted it first.
                                    strSql = strSql + "SELECT * FROM [LANMAP_IMAGE]"
                                                    + "  WHERE [IMGFILENAME]='" + fileNameObj.Replace("'", "''") + "' AND [ID_SOLUZIONE]=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();

                                    miocmd = new OleDbCommand(strSql, miaConn);
                                    adapter = new OleDbDataAdapter(miocmd);
                                    // Clear drops the rows left by earlier queries; Fill then
                                    // reuses table 0, so its row count reflects only this query.
                                    ds.Clear();
                                    adapter.Fill(ds);

                                    if (ds.Tables[0].Rows.Count > 0)
                                        Esito = true;
                                    else
                                        Esito = false;

                                    // Only a name not yet in LANMAP_IMAGE is inserted, which keeps
                                    // at most one row per name and solution from this code path.
                                    if (!Esito)
                                    {
                                        strSql = "";
                                        strSql += "INSERT INTO [LANMAP_IMAGE] ([ID_SOLUZIONE],[IMGFILENAME],[FILEDATA]) values (";
                                        strSql = strSql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                                        strSql = strSql + "'" + fileNameObj.Replace("'", "''") + "',";
                                        strSql = strSql + ImgFileNameSQL + ")";
                                        miocmd.CommandText = strSql;
                                        miocmd.ExecuteNonQuery();
                                    }
                                }
                                // The joined name is taken after the ".bmp" rename above, so the
                                // stored IMGFILENAME matches the file on disk and the LANMAP_IMAGE row.
                                ImgFileName = ImgFileName + "#" + fileNameObj;
                            }



                            // Drops the leading '#' added before the first name; an object with an
                            // empty name array keeps an empty string.
                            if (ImgFileName.Length > 0)
                                ImgFileName = ImgFileName.Substring(1, ImgFileName.Length - 1);

                            // Object rows store FILEDATA as 0x00 because their pictures live in
                            // LANMAP_IMAGE by name. ACTION is 0 and ELEMENT_TYPE is 0, while links
                            // write 1 and buttons write 2, so ELEMENT_TYPE tells the three kinds
                            // apart in the shared table.
                            strSql = "";
                            strSql += "INSERT INTO [LANMAP_OBJECT] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_LAN], [ID_MAP], [ID_OBJECT], [FILEDATA], [IMGFILENAME],";
                            strSql += " [ACTION], [TYPE], [COUNTER], [LOOP], [PANEL], [X], [Y], [WIDTH], [HEIGHT],[ELEMENT_TYPE], [LABEL], [CLASS], [LINKMAP], [TYPEPANEL]) values (";
                            strSql = strSql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                            strSql = strSql + ID_CLUSTER.ToString() + ",";
                            strSql = strSql + ID_NODO.ToString() + ",";
                            strSql = strSql + ID_NODO.ToString() + ",";
                            strSql = strSql + mapDB.Id.ToString() + ",";
                            // Objects use their own Id as ID_OBJECT, while links and buttons
                            // number themselves from 0 with Progressivo, so within one map an
                            // object, a link and a button can share an ID_OBJECT and differ only
                            // in ELEMENT_TYPE.
                            strSql = strSql + obj.Id.ToString() + ",";
                            strSql += "0x00";
                            strSql = strSql + ",'" + ImgFileName.Replace("'", "''") + "',";
                            strSql += "0,";
                            strSql = strSql + obj.Type.ToString() + ",";
                            strSql = strSql + obj.Counter.ToString() + ",";
                            strSql = strSql + obj.Loop.ToString() + ",";
                            strSql = strSql + obj.Panel.ToString() + ",";
                            strSql = strSql + obj.Rect.x.ToString() + ",";
                            strSql = strSql + obj.Rect.y.ToString() + ",";
                            strSql = strSql + obj.Rect.width.ToString() + ",";
                            strSql = strSql + obj.Rect.height.ToString() + ",";
                            strSql += "0,";
                            strSql = strSql + "'" + saveLabel(obj.Label) + "',";
                            // CLASS and LINKMAP are written as quoted text from ToString; link and
                            // button rows do not set these columns.
                            strSql = strSql + "'" + obj.Classe.ToString() + "',";
                            strSql = strSql + "'" + obj.LinkMap.ToString() + "',";
                            strSql += obj.typePanel.ToString();
                            strSql += ")";
                            miocmd.CommandText = strSql;
                            // A failed object insert is shown and the loop moves on to the next
                            // object; unlike link and button failures, it does not end the map and
                            // does not set ErroreMappa.
                            try
                            {
                                miocmd.ExecuteNonQuery();
                            } catch (Exception e)
                            {
                                MessageBox.Show(e.Message);
                            }
                        }


                        // --- ciclo deli link dela mappa ---
                        int Progressivo = 0;
                        foreach (T_LanMap_Link lnk in mapDB.LanLink)
                        {
                            // Same conversion as for the map image, except that a failed reload
                            // falls back to the map's background bytes, which then become this
                            // link's FileData.
                            if (lnk.ImgFileName.EndsWith(".bmp"))
                            {
                                Image imglnk = AnchiseFunction.byteArrayToImage(lnk.FileData);
                                lnk.ImgFileName = lnk.ImgFileName.Replace(".bmp", ".png");
                                imglnk.Save(strpath + lnk.ImgFileName);
                                imglnk.Dispose();

                                try
                                {
                                    imglnk = System.Drawing.Image.FromFile(strpath + lnk.ImgFileName, true);
                                }
                                catch (Exception)
                                {
                                    imglnk = AnchiseFunction.byteArrayToImage(mapDB.FileData);
                                }
                                lnk.FileData = AnchiseFunction.imageToByteArray(imglnk, "png");
                                imglnk.Dispose();
                            }

                            strSql = "";
                            strSql += "INSERT INTO [LANMAP_OBJECT] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_LAN], [ID_MAP], [ID_OBJECT], [FILEDATA], [IMGFILENAME],";
                            strSql += " [ACTION], [TYPE], [COUNTER], [LOOP], [PANEL], [X], [Y], [WIDTH], [HEIGHT],[ELEMENT_TYPE], [LABEL], [TYPEPANEL]) values (";
                            strSql = strSql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                            strSql = strSql + ID_CLUSTER.ToString() + ",";
                            strSql = strSql + ID_NODO.ToString() + ",";
                            strSql = strSql + ID_NODO.ToString() + ",";
                            strSql = strSql + mapDB.Id.ToString() + ",";
                            // Progressivo counts links within the current map, starting at 0.
                            strSql = strSql + Progressivo.ToString() + ",";
                            if (lnk.FileData != null)
                                if (lnk.FileData.Length > 0)
                                    strSql = strSql + "0x" + BitConverter.ToString(lnk.FileData).Replace("-", "");
                                else
                                    strSql += "0x00";
                            else
                                strSql += "0x00";
                            strSql = strSql + ",'" + lnk.ImgFileName.Replace("'", "''") + "',";
                            // Links write 0 for ACTION, TYPE, LOOP and PANEL; only COUNTER, the
                            // rectangle, the label and typePanel come from the link.
                            strSql += "0,";
                            strSql += "0,";
                            strSql = strSql + lnk.Counter.ToString() + ",";
                            strSql += "0,";
                            strSql += "0,";
                            strSql = strSql + lnk.Rect.x.ToString() + ",";
                            strSql = strSql + lnk.Rect.y.ToString() + ",";
                            strSql = strSql + lnk.Rect.width.ToString() + ",";
                            strSql = strSql + lnk.Rect.height.ToString() + ",";
                            strSql += "1,";
                            strSql = strSql + "'" + saveLabel(lnk.Label) + "',";
                            strSql += lnk.typePanel.ToString();
                            strSql += ")";
                            miocmd.CommandText = strSql;
                            miocmd.ExecuteNonQuery();
                            Progressivo += 1;
                        }

                        // --- ciclo deli button della mappa ---
                        Progressivo = 0;
                        foreach (T_LanMap_Button btn in mapDB.LanBtn)
                        {
                            // Same conversion and fallback as for links, applied to the button's
                            // own name and bytes.
                            if (btn.ImgFileName.EndsWith(".bmp"))
                            {
                                Image imgbtn = AnchiseFunction.byteArrayToImage(btn.FileData);
                                btn.ImgFileName = btn.ImgFileName.Replace(".bmp", ".png");
                                imgbtn.Save(strpath + btn.ImgFileName);
                                imgbtn.Dispose();

                                try
                                {
                                    imgbtn = System.Drawing.Image.FromFile(strpath + btn.ImgFileName, true);
                                }
                                catch (Exception)
                                {
                                    imgbtn = AnchiseFunction.byteArrayToImage(mapDB.FileData);
                                }
                                btn.FileData = AnchiseFunction.imageToByteArray(imgbtn, "png");
                                imgbtn.Dispose();
                            }

                            strSql = "";
                            strSql += "INSERT INTO [LANMAP_OBJECT] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_LAN], [ID_MAP], [ID_OBJECT], [FILEDATA], [IMGFILENAME],";
                            strSql += " [ACTION], [TYPE], [COUNTER], [LOOP], [PANEL], [X], [Y], [WIDTH], [HEIGHT],[ELEMENT_TYPE], [LABEL], [TYPEPANEL]) values (";
                            strSql = strSql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                            strSql = strSql + ID_CLUSTER.ToString() + ",";
                            strSql = strSql + ID_NODO.ToString() + ",";
                            strSql = strSql + ID_NODO.ToString() + ",";
                            strSql = strSql + mapDB.Id.ToString() + ",";
                            strSql = strSql + Progressivo.ToString() + ",";
                            if (btn.FileData != null)
                                if (btn.FileData.Length > 0)
                                    strSql = strSql + "0x" + BitConverter.ToString(btn.FileData).Replace("-", "");
                                else
                                    strSql += "0x00";
                            else
                                strSql += "0x00";
                            strSql = strSql + ",'" + btn.ImgFileName.Replace("'", "''") + "',";
                            // Unlike links, buttons carry their own ACTION, TYPE, LOOP and PANEL
                            // values.
                            strSql = strSql + btn.Action.ToString() + ",";
                            strSql = strSql + btn.Type.ToString() + ",";
                            strSql = strSql + btn.Counter.ToString() + ",";
                            strSql = strSql + btn.Loop.ToString() + ",";
                            strSql = strSql + btn.Panel.ToString() + ",";
                            strSql = strSql + btn.Rect.x.ToString() + ",";
                            strSql = strSql + btn.Rect.y.ToString() + ",";
                            strSql = strSql + btn.Rect.width.ToString() + ",";
                            strSql = strSql + btn.Rect.height.ToString() + ",";
                            strSql += "2,";
                            strSql = strSql + "'" + saveLabel(btn.Label) + "',";
                            strSql += btn.typePanel.ToString();
                            strSql += ")";
                            miocmd.CommandText = strSql;
                            miocmd.ExecuteNonQuery();
                            Progressivo += 1;
                        }
                    } catch (Exception ex)
                    {
                        // Reached for map, link and button insert failures and for file or image
                        // errors; the rows already inserted for this map stay in the database.
                        MessageBox.Show(ex.Message);
                        ErroreMappa = true;
                    }

                }

                miocmd = null;
                ds = null;

                // True only if every map finished without reaching the per-map catch; failed
                // object inserts alone do not change this.
                return !ErroreMappa;
            }
            catch (Exception e)
            {
                // Covers the existence check, the deletes and the loop setup; a failure here
                // returns false before or during the rewrite.
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Rewrites a node's MAPROW rows: existing rows for the solution, cluster and node are
        /// deleted if any exist, then one row is inserted for each of the first 9192 entries of
        /// Map.Row whose Enrolled is 1, using the entry's index as ID_MAPROW. Map.Row must have at
        /// least 9192 entries, otherwise the index error is caught and shown and false is returned.
        /// Unlike SaveLANMAP there is no ID_LAN filter. Rows inserted before a failure stay in the
        /// table.
        /// </summary>
        public static Boolean SaveMAPROW(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miocmd;
            OleDbDataAdapter adapter;
            DataSet ds = new DataSet();
            string strSql;
            Boolean Esito = false;

            try
            {
                // --- controllo esistenza ------------------

                strSql = "";
                strSql = strSql + "SELECT * FROM MAPROW"
                                + "  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                                + " AND ID_CLUSTER=" + ID_CLUSTER.ToString()
                                + " AND ID_NODO=" + ID_NODO.ToString();

                miocmd = new OleDbCommand(strSql, miaConn);
                adapter = new OleDbDataAdapter(miocmd);
                adapter.Fill(ds);

                if (ds.Tables[0].Rows.Count == 0)
                    Esito = false;
                else
                    Esito = true;

                miocmd = null;
                adapter = null;

                // ----- se esiste cancello tutto -----
                if (Esito)
                {
                    strSql = "";
                    strSql = strSql + "DELETE * FROM MAPROW"
                                    + "  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                                    + " AND ID_CLUSTER=" + ID_CLUSTER.ToString()
                                    + " AND ID_NODO=" + ID_NODO.ToString();

                    miocmd = new OleDbCommand(strSql, miaConn);
                    miocmd.ExecuteNonQuery();
                }

                // ----- poi elimino tutte le righe con id_lan = nodo e lo reinserisco---


                miocmd = new OleDbCommand();
                miocmd.Connection = miaConn;

                // The loop bound is fixed at 9192 and does not depend on the array length.
                for (int x = 0; x < 9192; x++)
                {
                    // Entries that are not enrolled are skipped, so IDs can have gaps: with only
                    // entries 0 and 5 enrolled, ID_MAPROW takes the values 0 and 5.
                    if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Map.Row[x].Enrolled == 1)
                    {
                        strSql = "";
                        strSql += "INSERT INTO [MAPROW] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_MAPROW], [XPOS], [YPOS], [COLOR], [ENROLLED], [FILENAME], [FILEDATA]) values (";
                        strSql = strSql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        strSql = strSql + ID_CLUSTER.ToString() + ",";
                        strSql = strSql + ID_NODO.ToString() + ",";
                        strSql = strSql + x.ToString() + ",";
                        strSql = strSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Map.Row[x].xPos.ToString() + ",";
                        strSql = strSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Map.Row[x].yPos.ToString() + ",";
                        strSql = strSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Map.Row[x].Color.ToString() + ",";
                        strSql = strSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Map.Row[x].Enrolled.ToString() + ",";
                        // A null FileName is stored as an empty string, and single quotes are
                        // doubled so they stay inside the SQL literal.
                        strSql = strSql + "'" + (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Map.Row[x].FileName ?? "").Replace("'", "''") + "',";
                        // Same rule as for the maps: null or empty data becomes 0x00, otherwise
                        // the bytes become one hex literal.
                        if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Map.Row[x].FileData != null)
                            if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Map.Row[x].FileData.Length > 0)
                                strSql = strSql + "0x" + BitConverter.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Map.Row[x].FileData).Replace("-", "");
                            else
                                strSql += "0x00";
                        else
                            strSql += "0x00";
                        strSql += ")";
                        miocmd.CommandText = strSql;
                        miocmd.ExecuteNonQuery();
                    }
                }

                miocmd = null;
                ds = null;
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Rewrites a node's EQUATION rows: existing rows for the solution, cluster and node are
        /// deleted if any exist, then all 256 entries of Equation are inserted whatever their
        /// content, with the array index as ID_EQUATION. The Equation array must hold at least 256
        /// entries. Each insert uses its own command, and an error stops the loop, is shown in a
        /// message box and returns false, leaving the equations already written in the table.
        /// </summary>
        public static Boolean SaveEQUATION(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miocmd;
            OleDbDataAdapter adapter;
            DataSet ds = new DataSet();
            string strSql;
            Boolean Esito = false;

            try
            {
                // --- controllo esistenza ------------------

                strSql = "";
                strSql = strSql + "SELECT * FROM EQUATION"
                                + "  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                                + " AND ID_CLUSTER=" + ID_CLUSTER.ToString()
                                + " AND ID_NODO=" + ID_NODO.ToString();

                miocmd = new OleDbCommand(strSql, miaConn);
                adapter = new OleDbDataAdapter(miocmd);
                adapter.Fill(ds);

                if (ds.Tables[0].Rows.Count == 0)
                    Esito = false;
                else
                    Esito = true;

                miocmd = null;
                adapter = null;

                // ----- se esiste cancello tutto -----
                if (Esito)
                {
                    strSql = "";
                    strSql = strSql + "DELETE * FROM EQUATION"
                                    + "  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                                    + " AND ID_CLUSTER=" + ID_CLUSTER.ToString()
                                    + " AND ID_NODO=" + ID_NODO.ToString();

                    miocmd = new OleDbCommand(strSql, miaConn);
                    miocmd.ExecuteNonQuery();
                }

                // ----- poi elimino tutte le righe con id_lan = nodo e lo reinserisco---


                for (int x = 0; x < 256; x++)
                {
                    strSql = "";
                    strSql += "INSERT INTO [EQUATION] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_EQUATION], [LABEL], [INPUTGROUPS], [ONACTIONID], [OFFACTIONID], [VALIDATIONTIME], [SUSTAINTIME], [STATUSGROUP]) values (";
                    strSql = strSql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    strSql = strSql + ID_CLUSTER.ToString() + ",";
                    strSql = strSql + ID_NODO.ToString() + ",";
                    strSql = strSql + x.ToString() + ",";
                    // Labels go through saveLabel, while the numeric fields are written unquoted
                    // from ToString.
                    strSql = strSql + "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[x].Label) + "',";
                    strSql = strSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[x].InputGroups.ToString() + ",";
                    strSql = strSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[x].OnActionId.ToString() + ",";
                    strSql = strSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[x].OffActionId.ToString() + ",";
                    strSql = strSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[x].ValidationTime.ToString() + ",";
                    strSql = strSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[x].SustainTime.ToString() + ",";
                    strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[x].StatusToGroup.ToString() ;
                    strSql += ")";

                    // A new command is created for each equation instead of reusing one as
                    // SaveMAPROW does; both run the same kind of statement on miaConn.
                    miocmd = new OleDbCommand(strSql, miaConn);
                    miocmd.ExecuteNonQuery();
                }

                miocmd = null;
                ds = null;
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces the items of one equation of a node. The EQUATIONITEM rows of that equation are
        /// always deleted first. Unless item 0 has itype 255 and ivalue 65535, items 0 to 99 are
        /// then added as rows of a DataSet and written with a data adapter whose INSERT is
        /// generated by OleDbCommandBuilder. The method returns true both after writing the items
        /// and when the check on item 0 skips them. Any exception is shown in a message box and
        /// returns false.
        /// </summary>
        public static Boolean SaveEQUATIONITEM(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, int ID_EQUATION, OleDbConnection miaConn)
        {
            OleDbCommand miocmd;
            OleDbDataAdapter adapter;
            DataSet ds = new DataSet();
            string strSql;
            Boolean Esito = false;

            try
            {
                // The DataSet is named here, and the table filled below is named "Tabella" so that
                // later calls can find it by that name.
                ds = new DataSet("Tabella");

                strSql = "";
                strSql = strSql + "DELETE * FROM EQUATIONITEM"
                                        + "  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                                        + " AND ID_CLUSTER=" + ID_CLUSTER.ToString()
                                        + " AND ID_NODO=" + ID_NODO.ToString()
                                        + " AND ID_EQUATION=" + ID_EQUATION.ToString();

                miocmd = new OleDbCommand(strSql, miaConn);
                miocmd.ExecuteNonQuery();

                // Only item 0 is tested; when it has itype 255 and ivalue 65535 the equation is
                // left with no stored items, because the delete above has already run.
                if (!((RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[ID_EQUATION].EquationItem[0].itype == 255)
                    && (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[ID_EQUATION].EquationItem[0].ivalue == 65535)))
                {
                    // --- controllo esistenza ------------------
                    strSql = "";
                    // After the delete this SELECT returns no rows; it gives the adapter the
                    // table's columns and gives OleDbCommandBuilder the statement from which it
                    // derives the INSERT used by Update.
                    strSql = strSql + "SELECT * FROM EQUATIONITEM"
                                            + "  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                                            + " AND ID_CLUSTER=" + ID_CLUSTER.ToString()
                                            + " AND ID_NODO=" + ID_NODO.ToString()
                                            + " AND ID_EQUATION=" + ID_EQUATION.ToString();

                    miocmd = new OleDbCommand(strSql, miaConn);
                    adapter = new OleDbDataAdapter(miocmd);
                    OleDbCommandBuilder cmdbld = new OleDbCommandBuilder(adapter);
                    adapter.Fill(ds, "Tabella");

                    DataRow riga;
                    // Exactly 100 items are written, so EquationItem must have at least 100
                    // entries; each new row is in the Added state until Update.
                    for (int x = 0; x < 100; x++)
                    {
                        riga = ds.Tables["Tabella"].NewRow();
                        riga["ID_SOLUZIONE"] = RamGlobale.Soluzione.ID_SOLUZIONE;
                        riga["ID_CLUSTER"] = ID_CLUSTER;
                        riga["ID_NODO"] = ID_NODO;
                        riga["ID_EQUATIONITEM"] = x;
                        riga["ID_EQUATION"] = ID_EQUATION;
                        riga["ITYPE"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[ID_EQUATION].EquationItem[x].itype;
                        riga["IVALUE"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Equation[ID_EQUATION].EquationItem[x].ivalue;

                        ds.Tables["Tabella"].Rows.Add(riga);
                    }

                    // A second adapter and builder are made on the same SELECT command; Update
                    // then runs one generated INSERT for each Added row in "Tabella".
                    adapter = new OleDbDataAdapter(miocmd);
                    cmdbld = new OleDbCommandBuilder(adapter);

                    adapter.Update(ds, "Tabella");

                    miocmd = null;
                    ds = null;
                }
                // Also reached when the check on item 0 skipped the writing, so true does not mean
                // that any item was stored.
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                return false;
            }
        }

        /// <summary>
        /// Rewrites a node's LOGGERELEMENT rows: existing rows for the solution, cluster and node
        /// are deleted if any exist, then each of the first 20000 entries of Logger.Elements whose
        /// EventId is not 255 is inserted, with the array index as ID_LOGGERELEMENT. Elements must
        /// hold at least 20000 entries. Any error is shown in a message box and returns false, and
        /// rows inserted before it stay in the table.
        /// </summary>
        public static Boolean SaveLOGGERELEMENT(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miocmd;
            OleDbDataAdapter adapter;
            DataSet ds = new DataSet();
            string strSql;
            Boolean Esito = false;

            try
            {
                // --- controllo esistenza ------------------

                strSql = "";
                strSql = strSql + "SELECT * FROM LOGGERELEMENT"
                                + "  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                                + " AND ID_CLUSTER=" + ID_CLUSTER.ToString()
                                + " AND ID_NODO=" + ID_NODO.ToString();

                miocmd = new OleDbCommand(strSql, miaConn);
                adapter = new OleDbDataAdapter(miocmd);
                adapter.Fill(ds);

                if (ds.Tables[0].Rows.Count == 0)
                    Esito = false;
                else
                    Esito = true;

                miocmd = null;
                adapter = null;

                // ----- se esiste cancello tutto -----
                if (Esito)
                {
                    strSql = "";
                    strSql = strSql + "DELETE * FROM LOGGERELEMENT"
                                    + "  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                                    + " AND ID_CLUSTER=" + ID_CLUSTER.ToString()
                                    + " AND ID_NODO=" + ID_NODO.ToString();

                    miocmd = new OleDbCommand(strSql, miaConn);
                    miocmd.ExecuteNonQuery();
                }

                // ----- poi elimino tutte le righe con id_lan = nodo e lo reinserisco---

                for (int x = 0; x < 20000; x++)
                {
                    // Entries with EventId 255 are skipped, so stored IDs can have gaps, just as
                    // MAPROW IDs can.
                    if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[x].EventId != 255)
                    {
                        strSql = "";
                        strSql += "INSERT INTO [LOGGERELEMENT] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_LOGGERELEMENT], [ID_EVENT], [PANEL], [CLUSTER], [POINT],";
                        strSql += " [BLOCK], [ZONA], [PANEL_LABEL], [ZONE_LABEL], [POINT_LABEL], [TIMEDATE], [RESTORED], [ACKED], [EMPTY], [SEQUENCE]) values (";
                        strSql = strSql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        strSql = strSql + ID_CLUSTER.ToString() + ",";
                        strSql = strSql + ID_NODO.ToString() + ",";
                        strSql = strSql + x.ToString() + ",";
                        strSql = strSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[x].EventId.ToString() + ",";
                        strSql = strSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[x].Panel.ToString() + ",";
                        strSql = strSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[x].Cluster.ToString() + ",";
                        strSql = strSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[x].Point.ToString() + ",";
                        strSql = strSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[x].Block.ToString() + ",";
                        strSql = strSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[x].Zone.ToString() + ",";
                        // Null labels are stored as empty strings, and single quotes are doubled
                        // to keep each one inside its SQL literal.
                        strSql = strSql + "'" + (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[x].PanelLabel ?? "").Replace("'", "''") + "',";
                        strSql = strSql + "'" + (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[x].ZoneLabel ?? "").Replace("'", "''") + "',";
                        strSql = strSql + "'" + (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[x].PointLabel ?? "").Replace("'", "''") + "',";
                        // TimeDate is written unquoted from ToString, so the resulting text must
                        // be a valid value for the TIMEDATE column.
                        strSql = strSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[x].TimeDate.ToString() + ",";
                        // RESTORED, ACKED, EMPTY and SEQUENCE are taken from the element's Control
                        // member, each written as unquoted text from ToString.
                        strSql = strSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[x].Control.Restored.ToString() + ",";
                        strSql = strSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[x].Control.Acked.ToString() + ",";
                        strSql = strSql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[x].Control.Empty.ToString() + ",";
                        strSql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Logger.Elements[x].Control.Sequence.ToString();
                        strSql += ")";
                        miocmd = new OleDbCommand(strSql, miaConn);
                        miocmd.ExecuteNonQuery();
                    } 
                }

                miocmd = null;
                ds = null;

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
