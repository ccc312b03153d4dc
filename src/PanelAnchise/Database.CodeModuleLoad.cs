/*
 * Copies one node's data between the in-memory RamGlobale tree and database tables over an OleDb
 * connection that the caller supplies. Every query here is filtered by solution, cluster and node
 * id. The two save methods delete the node's existing rows and then write new rows from
 * RamGlobale, so a save replaces the stored data rather than merging with it. The load methods
 * read rows back and use each row's id column as the index of the array element to overwrite, so
 * elements with no matching row keep their current values. Each method catches any exception,
 * shows its message in a MessageBox and returns false, and values already written into RamGlobale
 * before the failure remain there.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace PanelAnchise
{
    partial class Database
    {
        

        //salvataggio dei dati ELEMENTS_IAS situati nel PC
        public static bool Save_LOGGERELEMENT_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet ds = new DataSet();
            string qry;
            bool EsisteRiga = false;


            try
            {
                ds = new DataSet("Tabella");


                //elimino le sequenze esistenti... poi le riscrivo complete

                qry = "DELETE * FROM [LOGGERELEMENT_IAS]" +
                      " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                      " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                      " AND ID_NODO=" + ID_NODO.ToString();

                myCommand = new OleDbCommand(qry, miaConn);
                // The delete runs directly on miaConn, so the connection must already be open.
                // ExecuteNonQuery does not open a closed connection the way Fill does.
                myCommand.ExecuteNonQuery();




                //Scrivo la tabella!! 
                qry = "";
                // This select runs after the delete, so it matches no rows. It is filled only so
                // that Tabella gets the columns NewRow needs, and so it can act as the select
                // command from which the command builder derives its INSERT.
                qry += "SELECT * FROM [LOGGERELEMENT_IAS]" +
                      " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                      " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                      " AND ID_NODO=" + ID_NODO.ToString();

                myCommand = new OleDbCommand(qry, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);
                // The builder attaches itself to the adapter and supplies the adapter's insert
                // command when Update runs.
                OleDbCommandBuilder bld = new OleDbCommandBuilder(myAdapter);
                myAdapter.Fill(ds, "Tabella");


                //aggiorno i dati nel DB
                for (int s = 0; s < 20000; s++)
                {
                    // Slots whose EventId is 0xFF or whose TimeDate is 0 are skipped, so only
                    // filled logger entries become rows. The loop reads 20000 slots, so Elements
                    // must hold at least that many; otherwise the indexer throws and the catch
                    // returns false.
                    if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[s].EventId != 0xFF &&
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[s].TimeDate != 0)
                    {
                        DataRow r;

                        r = ds.Tables["Tabella"].NewRow();
                        r["ID_SOLUZIONE"] = RamGlobale.Soluzione.ID_SOLUZIONE;
                        r["ID_CLUSTER"] = ID_CLUSTER;
                        r["ID_NODO"] = ID_NODO;
                        // The slot index becomes the row id. Load_LOGGERELEMENT_IAS reads it back
                        // as the index, which puts each entry into the same slot it came from.
                        r["ID_LOGGERELEMENT_IAS"] = s;

                        r["ID_EVENT"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[s].EventId;
                        r["PANEL"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[s].Panel;
                        r["CLUSTER"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[s].Cluster;
                        r["POINT"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[s].Point;
                        r["BLOCK"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[s].Block;
                        r["ZONA"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[s].Zone;
                        r["PANEL_LABEL"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[s].PanelLabel;
                        r["POINT_LABEL"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[s].PointLabel;

                        r["TIMEDATE"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[s].TimeDate;

                        r["RESTORED"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[s].Control.Restored;
                        r["ACKED"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[s].Control.Acked;
                        r["EMPTY"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[s].Control.Empty;
                        r["SEQUENCE"] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[s].Control.Sequence;

                        // BitConverter.ToString writes the mask bytes as two-digit hex pairs
                        // joined by dashes, so bytes 0x01, 0xA0, 0x00 become "01-A0-00".
                        // Load_LOGGERELEMENT_IAS splits on '-' to rebuild the bytes.
                        r["AUDIO_ZONEMASK"] = BitConverter.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[s].ZonesMask).ToString();



                        // Rows added here are in the Added state, which is what makes Update
                        // insert them.
                        ds.Tables["Tabella"].Rows.Add(r);
                    }
                }


                // A new adapter and builder are built over the same select command. Update then
                // sends each Added row in Tabella through the builder's generated INSERT, so only
                // the rows created in the loop are written.
                myAdapter = new OleDbDataAdapter(myCommand);
                bld = new OleDbCommandBuilder(myAdapter);
                myAdapter.Update(ds, "Tabella");

                myAdapter = null;
                myCommand = null;
                ds = null;

                return true;
            }

            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }




        /// <summary>
        /// Unlike the save, this method takes the solution id from the ID_SOLUZIONE parameter
        /// rather than from RamGlobale.Soluzione, so the caller chooses which solution's rows are
        /// read.
        /// </summary>
        public static bool Load_LOGGERELEMENT_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet ds = new DataSet();


            try
            {
                string qry = "";

                qry += "SELECT * FROM [LOGGERELEMENT_IAS]" +
                      " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                      " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                      " AND ID_NODO=" + ID_NODO.ToString();

                myCommand = new OleDbCommand(qry, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);


                // If miaConn is closed, Fill opens it for the read and closes it again afterward.
                myAdapter.Fill(ds);

                // When no rows match, nothing in Elements changes and the method still returns
                // true.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // This is the slot index the save wrote. It must fall inside the Elements
                        // array or the indexer throws.
                        int IDIndex = Convert.ToInt32(dr["ID_LOGGERELEMENT_IAS"]);

                        // Convert.ToByte throws OverflowException for a stored value above 255 and
                        // InvalidCastException for a DBNull. Either exception ends the whole load
                        // through the catch.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[IDIndex].EventId = Convert.ToByte(dr["ID_EVENT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[IDIndex].Panel = Convert.ToByte(dr["PANEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[IDIndex].Cluster = Convert.ToByte(dr["CLUSTER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[IDIndex].Point = Convert.ToUInt16(dr["POINT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[IDIndex].Block = Convert.ToByte(dr["BLOCK"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[IDIndex].Zone = Convert.ToUInt16(dr["ZONA"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[IDIndex].PanelLabel = Convert.ToString(dr["PANEL_LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[IDIndex].PointLabel = Convert.ToString(dr["POINT_LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[IDIndex].TimeDate = Convert.ToUInt32(dr["TIMEDATE"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[IDIndex].Control.Restored = Convert.ToByte(dr["RESTORED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[IDIndex].Control.Acked = Convert.ToByte(dr["ACKED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[IDIndex].Control.Empty = Convert.ToByte(dr["EMPTY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[IDIndex].Control.Sequence = Convert.ToByte(dr["SEQUENCE"]);



                        string[] SubStringArray;
                        // Reverses the save's hex format: "01-A0-00" splits into three parts, and
                        // each part is parsed in base 16 into ZonesMask[0], [1] and [2]. Mask
                        // bytes past the last part keep their old values, and more parts than
                        // ZonesMask can hold makes the indexer throw.
                        SubStringArray = Convert.ToString(dr["AUDIO_ZONEMASK"].ToString()).Split('-');
                        for (int j = 0; j < SubStringArray.Length; j++)
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoggerIAS.Elements[IDIndex].ZonesMask[j] = Convert.ToByte(SubStringArray[j], 16);
                    }


                }


                // Setting the locals to null does not close miaConn. The connection stays with the
                // caller.
                myCommand = null;
                myAdapter = null;
                myCommand = null;
                ds = null;






                return true;
            }

            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }

        //salvataggio dei dati CODE_IAS (100 codici) situati nel PC
        public static bool Save_CODE_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet ds = new DataSet();
            string qry;
            bool EsisteRiga = false;


            try
            {
                qry = "";
                // This select is used only to learn whether the node already has code rows.
                // Nothing is read from it except the row count.
                qry += "SELECT * FROM [CODE_IAS] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                       " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                       " AND ID_NODO=" + ID_NODO.ToString();

                myCommand = new OleDbCommand(qry, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);


                myAdapter.Fill(ds);

                if (ds.Tables[0].Rows.Count == 0)
                    EsisteRiga = false;
                else
                    EsisteRiga = true;

                myCommand = null;
                myAdapter = null;

                // The old rows are removed before the inserts, so the node ends with one row for
                // each code index from 0 to 99.
                if (EsisteRiga)
                {
                    qry = "";
                    qry += "DELETE * FROM [CODE_IAS] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                           " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                           " AND ID_NODO=" + ID_NODO.ToString();

                    myCommand = new OleDbCommand(qry, miaConn);
                    // Like the first delete, this ExecuteNonQuery needs miaConn to be open
                    // already.
                    myCommand.ExecuteNonQuery();
                }




                // All 100 codes are written whatever their content, so CodiciIAS must hold at
                // least 100 entries.
                for (int c = 0; c < 100; c++)
                {

                    qry = "";
                    // The VALUES list below must follow this column order: three ids, then the
                    // code index, LABEL, DIGIT and LEVEL.
                    qry += "INSERT INTO [CODE_IAS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO],[ID_CODE_IAS], [LABEL], [DIGIT], [LEVEL])";
                    qry += " values (";


                    qry += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    qry += ID_CLUSTER.ToString() + ",";
                    qry += ID_NODO.ToString() + ",";

                    qry += c.ToString() + ",";
                    // LABEL and DIGIT are the only text values. The label goes through saveLabel
                    // before it is wrapped in single quotes, while the ids and LEVEL are written
                    // as bare numbers.
                    qry += "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CodiciIAS[c].Label) + "'" + ",";
                    qry += "'";
                    // The five digits are joined with no separator. For example, digits 1,2,3,4,5
                    // are stored as '12345', and 4,0,7 with two empty digits as '407254254'.
                    for (int i = 0; i < 5; i++)
                        qry += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CodiciIAS[c].Digit[i].ToString();
                    qry += "'" + ",";
                    // LEVEL is the last value, so the closing parenthesis follows it directly.
                    qry += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CodiciIAS[c].Level.ToString();
                    qry += ")";




                    myCommand = new OleDbCommand(qry, miaConn);
                    // Each code is sent as its own INSERT. If one fails, the codes before it are
                    // already in the table and the catch returns false.
                    myCommand.ExecuteNonQuery();
                }


                myCommand = null;
                ds = null;

                return true;
            }

            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }

        public static bool Load_CODE_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet ds = new DataSet();


            try
            {
                string qry = "";

                qry += "SELECT * FROM [CODE_IAS] " +
                      " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                      " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                      " AND ID_NODO=" + ID_NODO.ToString();

                myCommand = new OleDbCommand(qry, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);


                myAdapter.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // ID_CODE_IAS is the CodiciIAS index that the save wrote, from 0 to 99.
                        int IDCode = Convert.ToInt32(dr["ID_CODE_IAS"]);


                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CodiciIAS[IDCode].Label = Convert.ToString(dr["LABEL"]);

                        // A code of fewer than five digits is saved with "254" for each empty digit: "407254254" is 4, 0, 7.
                        string cifre = dr["DIGIT"].ToString();
                        // The number of real digits n comes from the string length. Each real
                        // digit takes one character and each of the 5 − n empty ones takes three,
                        // so length = 15 − 2n and n = (15 − length) / 2. For example,
                        // "4254254254254" has length 13, which gives n = 1 and the digit 4.
                        // Positions at or past n are set to 254 without reading the string. This
                        // decoding works only when every real digit is a single character from 0
                        // to 9.
                        for (int i = 0; i < 5; i++)
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CodiciIAS[IDCode].Digit[i] = i < (15 - cifre.Length) / 2 ? Convert.ToByte(cifre.Substring(i, 1)) : (byte)254;

                        // LEVEL must fit in a byte, or Convert.ToByte throws and the load stops in
                        // the catch.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CodiciIAS[IDCode].Level = Convert.ToByte(dr["LEVEL"]);
                    }


                }

                myCommand = null;
                myAdapter = null;
                myCommand = null;
                ds = null;


                return true;
            }

            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }




        /// <summary>
        /// Uses the same row format and digit decoding as Load_CODE_IAS, with three differences: it
        /// reads the CODE table, it adds an ID_REPEATER filter, and it writes into the CodeOfCode
        /// entry that IndexRepeater selects. IndexRepeater is therefore used both in the query and
        /// as an array index.
        /// </summary>
        public static bool LoadCode(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int IndexRepeater)
        {
            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet ds = new DataSet();


            try
            {
                string qry = "";

                qry += "SELECT * FROM CODE " +
                      " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                      " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                      " AND ID_NODO=" + ID_NODO.ToString() +
                      " AND ID_REPEATER=" + IndexRepeater.ToString();


                myCommand = new OleDbCommand(qry, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);


                myAdapter.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // ID_CODE selects the Codici entry inside the chosen repeater's list.
                        // Codes with no row keep their current values.
                        int IDCode = Convert.ToInt32(dr["ID_CODE"]);


                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CodiciList.CodeOfCode[IndexRepeater].Codici[IDCode].Label = Convert.ToString(dr["LABEL"]);

                        // A code of fewer than five digits is saved with "254" for each empty digit: "407254254" is 4, 0, 7.
                        string cifre = dr["DIGIT"].ToString();
                        // Same length rule as in Load_CODE_IAS. For example, "12254254254" has
                        // length 11, so (15 − 11) / 2 = 2 digits, 1 and 2, followed by three 254
                        // values.
                        for (int i = 0; i < 5; i++)
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CodiciList.CodeOfCode[IndexRepeater].Codici[IDCode].Digit[i] = i < (15 - cifre.Length) / 2 ? Convert.ToByte(cifre.Substring(i, 1)) : (byte)254;

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CodiciList.CodeOfCode[IndexRepeater].Codici[IDCode].Level = Convert.ToByte(dr["LEVEL"]);
                    }


                }

                myCommand = null;
                myAdapter = null;
                myCommand = null;
                ds = null;


                return true;
            }

            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }



        /// <summary>
        /// Fills the node's single Hornet configuration. If several rows match, each one overwrites
        /// the same fields, so the values from the last row read are kept.
        /// </summary>
        public static bool LoadHornet(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet ds = new DataSet();


            try
            {
                string qry = "";

                qry += "SELECT * FROM HORNET " +
                      " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                      " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                      " AND ID_NODO=" + ID_NODO.ToString();


                myCommand = new OleDbCommand(qry, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);


                myAdapter.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {

                        // The column names, SERILANUMBER included, must match the table exactly as
                        // spelled here, or the row indexer throws.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Hornet.BoardCfg.SerialNumber = Convert.ToUInt32(dr["SERILANUMBER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Hornet.BoardCfg.SLot = Convert.ToByte(dr["SLOT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Hornet.BoardCfg.Position = Convert.ToByte(dr["POSITION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Hornet.BoardCfg.BoardCfg_Flags.Enrolled = Convert.ToByte(dr["ENROLLED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Hornet.CanChannel = Convert.ToByte(dr["CANCHANNEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Hornet.BitRate = Convert.ToUInt32(dr["BITRATE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Hornet.Address = Convert.ToByte(dr["ADDRESS"]);

                        // PANELCONFIG holds six consecutive groups of 8 characters, one for each
                        // PanelConfig byte, and group i starts at i*8. For example, i = 5 reads
                        // characters 40 to 47, so the string must be at least 48 characters long
                        // or Substring throws. Each group is passed to
                        // AnchiseFunction.ConvertAny2Any with the arguments 2 and 10, and the
                        // result goes through Convert.ToByte, so it must fit from 0 to 255.
                        for (int i = 0; i < 6; i++)
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Hornet.PanelConfig[i] =
                                Convert.ToByte(AnchiseFunction.ConvertAny2Any(Convert.ToString(dr["PANELCONFIG"]).Substring(i * 8, 8), 2, 10));

                        // If PANELCONFIG fails to parse, the exception skips this line, and the
                        // Hornet fields set above it keep their new values.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Hornet.PresenceFilter = Convert.ToByte(dr["PRESENCEFILTER"]);
                    }


                }

                myCommand = null;
                myAdapter = null;
                myCommand = null;
                ds = null;


                return true;
            }

            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }


        //caricamento dello stato CAN
        public static bool LoadCANSTATUS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet ds = new DataSet();


            try
            {
                string qry = "";

                // The query has the same shape as the others. CANSTATUS holds one status per node,
                // so each matching row overwrites the same fields.
                qry += "SELECT * FROM CANSTATUS " +
                      " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                      " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                      " AND ID_NODO=" + ID_NODO.ToString();


                myCommand = new OleDbCommand(qry, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);


                myAdapter.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // The FLAGS column is stored only into Flags.Changed.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.Flags.Changed = Convert.ToByte(dr["FLAGS"]);
                        // Each of the four MultiPacketCommand bits is read from its own column.
                        // Each value must fit in a byte.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.MultiPacketCommand.ByBit.DoubleAddress = Convert.ToByte(dr["DOUBLEADDRESS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.MultiPacketCommand.ByBit.InvalidAddress = Convert.ToByte(dr["INVALIDADDRESS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.MultiPacketCommand.ByBit.notConfiguredAddress = Convert.ToByte(dr["NOTCONFIGUREADDRESS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.MultiPacketCommand.ByBit.MissingModule = Convert.ToByte(dr["MISSINGMODULE"]);
                    }


                }

                myCommand = null;
                myAdapter = null;
                myCommand = null;
                ds = null;


                return true;
            }

            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }

        //caricamento dei dati Modules
        public static bool LoadModules(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet ds = new DataSet();


            try
            {
                string qry = "";

                qry += "SELECT * FROM MODULES" +
                      " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                      " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                      " AND ID_NODO=" + ID_NODO.ToString();


                myCommand = new OleDbCommand(qry, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);


                myAdapter.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // ID_MODULES selects which Modules entry the row fills. It must be a valid
                        // index, and modules with no row are left unchanged.
                        int IDMod = Convert.ToInt32(dr["ID_MODULES"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.Modules[IDMod].SerialNumber = Convert.ToUInt32(dr["SERILANUMBER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.Modules[IDMod].Address = Convert.ToByte(dr["ADDRESS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.Modules[IDMod].Position = Convert.ToByte(dr["POSITION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.Modules[IDMod].Cabinet = Convert.ToByte(dr["CABINET"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.Modules[IDMod].Tipo = Convert.ToByte(dr["TIPO"]);
                        // The three ModuleFlag fields are set one by one from the PRESENCE, IGNORE
                        // and CHANNEL columns.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.Modules[IDMod].ModuleFlag.Presence = Convert.ToByte(dr["PRESENCE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.Modules[IDMod].ModuleFlag.Ignore = Convert.ToByte(dr["IGNORE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.Modules[IDMod].ModuleFlag.Channel = Convert.ToByte(dr["CHANNEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CanStatus.Modules[IDMod].Timeout = Convert.ToByte(dr["TIMEOUT"]);
                    }


                }

                myCommand = null;
                myAdapter = null;
                myCommand = null;
                ds = null;


                return true;
            }

            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }



        //caricamento dei dati FESTIVITA'
        public static bool LoadFestive(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet ds = new DataSet();


            try
            {
                string qry = "";

                qry += "SELECT * FROM FESTIVE" +
                      " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                      " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                      " AND ID_NODO=" + ID_NODO.ToString();


                myCommand = new OleDbCommand(qry, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);


                myAdapter.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // ID_FESTIVE is the index into Festivita. Entries with no row keep their
                        // current values.
                        int IDMod = Convert.ToInt32(dr["ID_FESTIVE"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[IDMod].Label = Convert.ToString(dr["LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[IDMod].Day = Convert.ToByte(dr["DAY"]);
                        // The month is read from the column named MOUNTH, so that spelling must
                        // match the table.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[IDMod].Month = Convert.ToByte(dr["MOUNTH"]);
                        // Year is stored in a byte, so a value in the table outside 0 to 255 makes
                        // Convert.ToByte throw OverflowException and fails the load.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[IDMod].Year = Convert.ToByte(dr["YEAR"]);
                        // Each weekday flag comes from its own column, from DOMENICA through
                        // SABATO.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[IDMod].DayOfWeek.Domenica = Convert.ToByte(dr["DOMENICA"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[IDMod].DayOfWeek.Lunedi = Convert.ToByte(dr["LUNEDI"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[IDMod].DayOfWeek.Martedi = Convert.ToByte(dr["MARTEDI"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[IDMod].DayOfWeek.Mercoledi = Convert.ToByte(dr["MERCOLEDI"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[IDMod].DayOfWeek.Giovedi = Convert.ToByte(dr["GIOVEDI"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[IDMod].DayOfWeek.Venerdi = Convert.ToByte(dr["VENERDI"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[IDMod].DayOfWeek.Sabato = Convert.ToByte(dr["SABATO"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Festivita[IDMod].Endurance = Convert.ToByte(dr["ENDURANCE"]);
                    }


                }

                myCommand = null;
                myAdapter = null;
                myCommand = null;
                ds = null;


                return true;
            }

            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }




        /// <summary>
        /// For each loop module row, this loads the board settings, then the module's loop data,
        /// then for each of its two lines the devices and their common-line programming, through
        /// LoadLoop, LoadDevice and LoadCommonLineS in that order.
        /// </summary>
        public static bool LoadLoopModule(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet ds = new DataSet();


            try
            {
                string qry = "";

                qry += "SELECT * FROM [LOOPMODULE] " +
                      " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                      " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                      " AND ID_NODO=" + ID_NODO.ToString();


                myCommand = new OleDbCommand(qry, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);


                myAdapter.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // IDLoop is both the LoopModulePrg index and the id passed to the helper
                        // loaders, so all the data loaded for this row goes to the same module.
                        int IDLoop = Convert.ToInt32(dr["ID_LOOPMODULE"]);


                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[IDLoop].BoardCfg.SerialNumber = Convert.ToUInt32(dr["SERILANUMBER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[IDLoop].BoardCfg.SLot = Convert.ToByte(dr["SLOT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[IDLoop].BoardCfg.Position = Convert.ToByte(dr["POSITION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[IDLoop].BoardCfg.BoardCfg_Flags.Enrolled = Convert.ToByte(dr["ENROLLED"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[IDLoop].ResistenceThreshold1 = Convert.ToByte(dr["CANCHANNEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[IDLoop].ResistenceThreshold2 = Convert.ToByte(dr["RESISTENCETHRESHOLD2"]);


                        // Runs once for each module row, after that module's board settings are
                        // filled.
                        LoadLoop(ref RamGlobale, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, IDLoop, miaConn);

                        // Each loop module has two lines, iLine 0 and 1, and each line has 241
                        // devices.
                        for (int iLine = 0; iLine < 2; iLine++)
                        {
                            // LoadDevice runs before the gathering step, so the CommonLinePrg
                            // values gathered next already reflect what it loaded.
                            LoadDevice(ref RamGlobale, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, IDLoop, iLine, miaConn);

                            // LoadCommonLineS works on a standalone T_CommonLinePrg array, so the
                            // line's 241 device entries are first collected into one. Device must
                            // hold at least 241 entries.
                            AnchiseGeneral.T_CommonLinePrg[] DevicePrg = new AnchiseGeneral.T_CommonLinePrg[241];
                            for (int i = 0; i < 241; i++)
                            {
                                DevicePrg[i] = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[IDLoop].LoopPrg[iLine].Device[i].CommonLinePrg;
                            }

                            // The array is passed by ref together with the ids and the constants 1
                            // and 0, so whatever LoadCommonLineS puts in it, including a
                            // replacement array, is what gets copied back.
                            LoadCommonLineS(ref DevicePrg, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, IDLoop, iLine,
                                1, 0, miaConn);

                            // Writes each entry back to its device. Without this step the values
                            // loaded into DevicePrg would never reach RamGlobale.
                            for (int i = 0; i < 241; i++)
                            {
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].LoopModulePrg[IDLoop].LoopPrg[iLine].Device[i].CommonLinePrg = DevicePrg[i];
                            }
                        }
                    }
                }

                myCommand = null;
                myAdapter = null;
                myCommand = null;
                ds = null;


                return true;
            }

            catch (Exception err)
            {
                MessageBox.Show(err.Message);
                return false;
            }
        }
    }
}
