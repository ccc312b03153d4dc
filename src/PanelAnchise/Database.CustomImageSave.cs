/*
 * Copies one repeater's display customisations, image table and ROM signature from the in-memory
 * global structure into an OleDb database, and reads the ROM signature back. Each save method
 * replaces data in the same way: a SELECT on the four-part key (solution, cluster, node,
 * repeater), a DELETE of the matched rows if there are any, then new INSERT statements built by
 * string concatenation. Text and binary values go in as positional ? parameters where a method
 * uses them. The caller must pass miaConn already open, because ExecuteNonQuery does not open it
 * the way Fill does, and no transaction covers the steps. Every method catches any exception,
 * shows its message in a MessageBox and returns false.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    partial class Database
    {
/********************************************************************************************************/
/*                                                                                                      */
/*          STRUTTURE DI CONFIGURAZIONE DEL PANNELLO                                                    */
/*                                                                                                      */
/********************************************************************************************************/
        public static bool SaveCUSTOMBITMAP(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int IndexRepeater)
        {
            // Saves the ten custom bitmap slots of Display[IndexRepeater] for the given cluster
            // and node, replacing any rows already stored under the same key.
            OleDbCommand comando;
            OleDbDataAdapter adattatore;
            DataSet miadati = new DataSet();
            string stringa;
            bool risorsaEsistente = false;
            try
            {
                //Database
                stringa = "";
                // The solution id comes from RamGlobale.Soluzione, while cluster, node and
                // repeater come from the arguments, so these arguments must also be valid indexes
                // into the LanCluster, Nodo and Display arrays read below.
                stringa = "SELECT * FROM CUSTOMBITMAP " +
                          " WHERE " + "ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_REPEATER=" + IndexRepeater.ToString();
                comando = new OleDbCommand(stringa, miaConn);
                adattatore = new OleDbDataAdapter(comando);
                adattatore.Fill(miadati);
                // Fill puts the SELECT result into the DataSet's first table, so any row count
                // above zero means data for this key already exists.
                if (miadati.Tables[0].Rows.Count == 0) risorsaEsistente = false;
                else risorsaEsistente = true;
                comando = null;
                adattatore = null;
                // The old rows are removed before inserting, so a second save for the same key
                // replaces the slots rather than adding a duplicate set.
                if (risorsaEsistente)
                {
                    //Cancello i dati dentro il database
                    stringa = "";
                    stringa = "DELETE * FROM CUSTOMBITMAP " +
                              " WHERE " + "ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_REPEATER=" + IndexRepeater.ToString();
                    comando = new OleDbCommand(stringa, miaConn);
                    comando.ExecuteNonQuery();
                }
                // All ten slots are written every time, including slots whose isPresente is false,
                // so the Bitmap array must hold at least ten entries. With fewer entries an
                // IndexOutOfRangeException reaches the catch, and the DELETE and the earlier
                // INSERTs stay in effect.
                for (int i = 0; i < 10; i++)
                {
                    stringa = "";
                    stringa += "INSERT INTO [CUSTOMBITMAP] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_REPEATER], [ID_CUSTOMBITMAP], [XPOS], [YPOS], [XSIZE], [YSIZE], [BMSPANEL], [BMSREGISTER], [MASK], [IDBITMAPSET], [IDBITMAPUNSET], [ENABLED], [ISPRESENTE]) values (";
                    stringa += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    stringa += ID_CLUSTER.ToString() + ",";
                    stringa += ID_NODO.ToString() + ",";
                    stringa += IndexRepeater.ToString() + ",";
                    // ID_CUSTOMBITMAP takes the slot index i (0 to 9), which keeps the ten rows
                    // apart under the shared four-part key.
                    stringa += i.ToString() + ",";
                    // Numeric fields go into the SQL text as ToString literals, separated by
                    // commas in the same order as the column list above.
                    stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[i].xPos.ToString() + ",";
                    stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[i].yPos.ToString() + ",";
                    stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[i].xSize.ToString() + ",";
                    stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[i].ySize.ToString() + ",";
                    stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[i].BmsPanel.ToString() + ",";
                    stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[i].BmsRegister.ToString() + ",";
                    stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[i].Mask.ToString() + ",";
                    stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[i].IdBmpSet.ToString() + ",";
                    stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[i].IdBmpUnset.ToString() + ",";
                    stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[i].Flags.Enabled.ToString() + ",";
                    // The last value has no trailing comma because the closing parenthesis
                    // follows. Convert.ToByte stores a bool as 1 for true and 0 for false.
                    stringa += Convert.ToByte(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Bitmap[i].isPresente).ToString();
                    stringa += ")";
                    comando = new OleDbCommand(stringa, miaConn);
                    comando.ExecuteNonQuery();
                }
                comando = null;
                miadati = null;
                // Reached only after all ten INSERT statements have run without an exception.
                return true;
            }
            catch (Exception ex)
            {
                // The user sees the error in a dialog, and the caller learns of it only through
                // the false return value.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
/********************************************************************************************************/
/*                                                                                                      */
/*          STRUTTURE DI CONFIGURAZIONE DEL PANNELLO                                                    */
/*                                                                                                      */
/********************************************************************************************************/
        public static bool SaveCUSTOMLABEL(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int IndexRepeater)
        {
            // Saves the ten custom text labels of Display[IndexRepeater] using the same select,
            // delete and insert sequence as the bitmap save.
            OleDbCommand comando;
            OleDbDataAdapter adattatore;
            DataSet miadati = new DataSet();
            string stringa;
            bool risorsaEsistente = false;
            try
            {
                //Database
                stringa = "";
                // Uses the same four-part key as the bitmap table, so labels and bitmaps for one
                // repeater are stored and replaced independently.
                stringa = "SELECT * FROM CUSTOMLABEL " +
                          " WHERE " + "ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_REPEATER=" + IndexRepeater.ToString();
                comando = new OleDbCommand(stringa, miaConn);
                adattatore = new OleDbDataAdapter(comando);
                adattatore.Fill(miadati);
                if (miadati.Tables[0].Rows.Count == 0) risorsaEsistente = false;
                else risorsaEsistente = true;
                comando = null;
                adattatore = null;
                if (risorsaEsistente)
                {
                    //Cancello i dati dentro il database
                    stringa = "";
                    stringa = "DELETE * FROM CUSTOMLABEL " +
                              " WHERE " + "ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_REPEATER=" + IndexRepeater.ToString();
                    comando = new OleDbCommand(stringa, miaConn);
                    comando.ExecuteNonQuery();
                }
                // Writes exactly ten rows, so the Label array needs at least ten entries, just as
                // the Bitmap array does.
                for (int i = 0; i < 10; i++)
                {
                    stringa = "";
                    stringa += "INSERT INTO [CUSTOMLABEL] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_REPEATER], [ID_CUSTOMLABEL], [LABEL], [XPOS], [YPOS], [COLOR], [FONT], [ENABLED], [ISPRESENTE]) values (";
                    stringa += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    stringa += ID_CLUSTER.ToString() + ",";
                    stringa += ID_NODO.ToString() + ",";
                    stringa += IndexRepeater.ToString() + ",";
                    stringa += i.ToString() + ",";
                    // LABEL is the only text column here. It is written between single quotes, and
                    // whatever saveLabel returns goes into the SQL text exactly as returned.
                    stringa += "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Label[i].Label) + "',";
                    stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Label[i].xPos.ToString() + ",";
                    stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Label[i].yPos.ToString() + ",";
                    // Color is written as a bare numeric literal, like the position fields before
                    // it.
                    stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Label[i].Color.ToString() + ",";
                    // Font and Enabled are read from the label's Stile substructure, not from the
                    // label itself.
                    stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Label[i].Stile.Font.ToString() + ",";
                    stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Label[i].Stile.Enabled.ToString() + ",";
                    // isPresente is stored through Convert.ToByte, which gives 1 or 0 for a bool,
                    // matching the bitmap table.
                    stringa += Convert.ToByte(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Display[IndexRepeater].Label[i].isPresente).ToString();
                    stringa += ")";
                    comando = new OleDbCommand(stringa, miaConn);
                    comando.ExecuteNonQuery();
                }
                comando = null;
                miadati = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        public static bool SaveIMGPANEL(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int IndexRepeater)
        {
            // Saves the 100-entry image table of Img[IndexRepeater], pairing each descriptor with
            // its file bytes, after removing the rows stored under the same key.
            OleDbCommand comando;
            OleDbDataAdapter adattatore;
            DataSet miadati = new DataSet();
            string stringa;
            bool risorsaEsistente = false;
            try
            {
                //Database
                stringa = "";
                stringa = "SELECT * FROM IMGPANEL " +
                          " WHERE " + "ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_REPEATER=" + IndexRepeater.ToString();
                comando = new OleDbCommand(stringa, miaConn);
                adattatore = new OleDbDataAdapter(comando);
                adattatore.Fill(miadati);
                if (miadati.Tables[0].Rows.Count == 0) risorsaEsistente = false;
                else risorsaEsistente = true;
                comando = null;
                adattatore = null;
                if (risorsaEsistente)
                {
                    //Cancello i dati dentro il database
                    stringa = "";
                    stringa = "DELETE * FROM IMGPANEL " +
                              " WHERE " + "ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_REPEATER=" + IndexRepeater.ToString();
                    comando = new OleDbCommand(stringa, miaConn);
                    comando.ExecuteNonQuery();
                }
                // One command is created before the loop and reused for all 100 inserts, and only
                // its CommandText and parameter change on each pass.
                comando = new OleDbCommand();
                comando.Connection = miaConn;
                // The loop always runs 100 times, so both Descrittore and File must hold at least
                // 100 entries.
                for (int i = 0; i < 100; i++)
                {
                    stringa = "";
                    stringa += "INSERT INTO [IMGPANEL] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_REPEATER], [ID_IMG], [ADDR_INIZIO], [LENIMG], [EXT], [FILE]) values (";
                    stringa += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    stringa += ID_CLUSTER.ToString() + ",";
                    stringa += ID_NODO.ToString() + ",";
                    stringa += IndexRepeater.ToString() + ",";
                    stringa += i.ToString() + ",";
                    // Descrittore[i] supplies the start address and length, and File[i] supplies
                    // the bytes, so both arrays are matched by the same index i.
                    stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Img[IndexRepeater].Descrittore[i].addr_inizio.ToString() + ",";
                    stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Img[IndexRepeater].Descrittore[i].lenImg.ToString() + ",";
                    // OleDb binds parameters by position, not by name, so this single ? takes the
                    // one parameter added below; the name @EXT has no effect on the binding.
                    stringa += "?,";
                    // Clearing first keeps exactly one parameter on the reused command, so it
                    // matches the single placeholder in each statement.
                    comando.Parameters.Clear();
                    // A null extension is stored as empty text instead of null.
                    comando.Parameters.AddWithValue("@EXT", RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Img[IndexRepeater].Descrittore[i].ext ?? "");
                    // The bytes are written as a hex binary literal. BitConverter.ToString turns
                    // {0x1A, 0x2B, 0x3C} into 1A-2B-3C, and removing the dashes gives 0x1A2B3C. A
                    // null array and an empty array both store the single zero byte 0x00.
                    if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Img[IndexRepeater].File[i].file != null)
                        if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Img[IndexRepeater].File[i].file.Length > 0)
                            stringa += "0x" + BitConverter.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Img[IndexRepeater].File[i].file).Replace("-", "");
                        else stringa += "0x00";
                    else stringa += "0x00";
                    stringa += ")";
                    // CommandText is set only once the whole statement is built, including the
                    // placeholder, and the parameter added above is sent with it.
                    comando.CommandText = stringa;
                    comando.ExecuteNonQuery();
                }
                comando = null;
                miadati = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        public static bool SaveFIRMAROM(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int IndexRepeater)
        {
            // Saves the panel ROM signature of Repeater[IndexRepeater] as one row, not one row per
            // slot. It uses the same key check and DELETE, so at most one fresh row is left for
            // the key.
            OleDbCommand comando;
            OleDbDataAdapter adattatore;
            DataSet miadati = new DataSet();
            string stringa;
            bool risorsaEsistente = false;
            try
            {
                //Database
                stringa = "";
                stringa = "SELECT * FROM FIRMAROM " +
                          " WHERE " + "ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_REPEATER=" + IndexRepeater.ToString();
                comando = new OleDbCommand(stringa, miaConn);
                adattatore = new OleDbDataAdapter(comando);
                adattatore.Fill(miadati);
                if (miadati.Tables[0].Rows.Count == 0) risorsaEsistente = false;
                else risorsaEsistente = true;
                comando = null;
                adattatore = null;
                if (risorsaEsistente)
                {
                    //Cancello i dati dentro il database
                    stringa = "";
                    stringa = "DELETE * FROM FIRMAROM " +
                              " WHERE " + "ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_REPEATER=" + IndexRepeater.ToString();
                    comando = new OleDbCommand(stringa, miaConn);
                    comando.ExecuteNonQuery();
                }
                // The command is created without text so the parameter can be added while the SQL
                // string is still being built.
                comando = new OleDbCommand();
                comando.Connection = miaConn;
                stringa = "";
                stringa += "INSERT INTO [FIRMAROM] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_REPEATER], [FIRMAHARDWARE], [LANGUAGEAVILABLE], [BRAND], [LOOPSAVAILABLE], [PRGMAPVERSION], [STRUCTVERSION], [CMDVERSION], [RTMAPVERSION]) values (";
                stringa += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                stringa += ID_CLUSTER.ToString() + ",";
                stringa += ID_NODO.ToString() + ",";
                stringa += IndexRepeater.ToString() + ",";
                // The placeholder sits in the fifth position, matching FIRMAHARDWARE in the column
                // list. It is the only parameter, so positional binding links the two; a null
                // value is stored as empty text.
                stringa += "?,";
                comando.Parameters.AddWithValue("@FIRMAHARDWARE", RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.FirmaRom.FirmaHardware ?? "");
                // The remaining fields are numeric literals. The column name LANGUAGEAVILABLE is
                // used as spelled in the table, in the INSERT here and in the load below.
                stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.FirmaRom.LanguageAvailable.ToString() + ",";
                stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.FirmaRom.Brand.ToString() + ",";
                stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.FirmaRom.LoopsAvailable.ToString() + ",";
                stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.FirmaRom.PrgMapVersion.ToString() + ",";
                stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.FirmaRom.StructVersion.ToString() + ",";
                stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.FirmaRom.CmdVersion.ToString() + ",";
                stringa += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.FirmaRom.RtMapVersion.ToString();
                stringa += ")";
                comando.CommandText = stringa;
                // Runs the single INSERT. If it fails, the DELETE above has already removed the
                // previous row for this key.
                comando.ExecuteNonQuery();
                comando = null;
                miadati = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        public static bool LoadFIRMAROM(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int IndexRepeater)
        {
            // Reads the ROM signature for one repeater back into RamGlobale, which is passed by
            // ref so the assignments reach the caller's variable. Unlike the save methods, the
            // solution id is an argument and is not read from RamGlobale.Soluzione.
            OleDbCommand comando;
            OleDbDataAdapter adattatore;
            DataSet miadati = new DataSet();
            string stringa;
            try
            {
                //Database
                stringa = "";
                stringa = "SELECT * FROM FIRMAROM " +
                          " WHERE " + "ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_REPEATER=" + IndexRepeater.ToString();
                comando = new OleDbCommand(stringa, miaConn);
                adattatore = new OleDbDataAdapter(comando);
                adattatore.Fill(miadati);
                // When no row matches, FirmaRom keeps its current values and the method still
                // returns true, so a true result does not show that data was loaded.
                if (miadati.Tables[0].Rows.Count > 0)
                {
                    // If several rows match, each one overwrites the same fields, so the last row
                    // in the returned order wins.
                    foreach (DataRow dr in miadati.Tables[0].Rows)
                    {
                        // Only the Repeater entry selected by the three indexes is written, and
                        // that same path is read by SaveFIRMAROM.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.FirmaRom.FirmaHardware = Convert.ToString(dr["FIRMAHARDWARE"]);
                        // The Convert.ToUInt16 and Convert.ToByte calls throw on a DBNull value or
                        // an out-of-range value (for example, a BRAND of 300 does not fit in a
                        // byte). The catch then returns false, and fields assigned before the
                        // failing one keep their new values.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.FirmaRom.LanguageAvailable = Convert.ToUInt16(dr["LANGUAGEAVILABLE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.FirmaRom.Brand = Convert.ToByte(dr["BRAND"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.FirmaRom.LoopsAvailable = Convert.ToByte(dr["LOOPSAVAILABLE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.FirmaRom.PrgMapVersion = Convert.ToUInt16(dr["PRGMAPVERSION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.FirmaRom.StructVersion = Convert.ToUInt16(dr["STRUCTVERSION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.FirmaRom.CmdVersion = Convert.ToUInt16(dr["CMDVERSION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Repeater[IndexRepeater].Panel.FirmaRom.RtMapVersion = Convert.ToUInt16(dr["RTMAPVERSION"]);
                    }
                }
                comando = null;
                adattatore = null;
                comando = null;
                miadati = null;
                // Returns true whether or not a matching row was found.
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, from the query or from a conversion, is shown to the user and
                // reported to the caller only as false.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

    }
}
