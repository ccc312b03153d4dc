/*
 * Saves and restores per-node panel configuration held in the shared RamGlobale structure, through
 * an OleDb connection that the caller supplies and keeps open. Every table is keyed by solution,
 * cluster and node ids. The Save methods share one pattern: select the node's existing rows,
 * delete them if any were found, then insert fresh rows built from the in-memory arrays, so each
 * save replaces the node's whole set of rows. The Load methods read rows back into RamGlobale,
 * either overwriting a fixed byte array or appending to per-type lists. Every method catches any
 * exception, shows its message in a message box and returns false; otherwise it returns true.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;

namespace PanelAnchise
{
    partial class Database
    {
        /// <summary>
        /// Replaces the MODBUSADD row of one node with a single row holding the 48 BmsPrg bytes of
        /// RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO]. The solution id comes from
        /// RamGlobale.Soluzione rather than from a parameter. Returns true once the insert has run.
        /// </summary>
        public static Boolean SaveMODBUSADD(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCommand1;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            String SQL;
            Boolean Trovato = false;

            try
            {
                SQL = "";
                SQL += "SELECT * FROM MODBUSADD ";
                // The three ids are integers turned into text and joined straight into the WHERE
                // clause, so each comparison is numeric. The DELETE below reuses the same filter.
                SQL += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                miaCommand1 = new OleDbCommand(SQL, miaConn);
                da = new OleDbDataAdapter(miaCommand1);
                da.Fill(ds);

                // The row count only decides whether the DELETE runs; the fetched rows are not
                // read.
                if (ds.Tables[0].Rows.Count == 0)
                    Trovato = false;
                else
                    Trovato = true;
                miaCommand1 = null;
                da = null;

                // The old rows are deleted before the new one is inserted. If anything after this
                // point throws, the method returns false and the previous rows are already gone.
                if (Trovato)
                {
                    SQL = "";
                    SQL += "DELETE * FROM MODBUSADD ";
                    SQL += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miaCommand1 = new OleDbCommand(SQL, miaConn);
                    miaCommand1.ExecuteNonQuery();
                }

                SQL = "";
                SQL += "INSERT INTO [MODBUSADD] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO]";
                // Builds the column names ADD1 through ADD48; kk runs from 1 to 48 inclusive.
                for (int kk = 1; kk < 49; kk++)
                {
                    SQL += ",[ADD" + kk.ToString() + "]";
                } 
                SQL += ") ";
                SQL += "values (";
                SQL += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                SQL += ID_CLUSTER.ToString() + ",";
                SQL += ID_NODO.ToString();
                // Values are appended in the same order as the columns, so BmsPrg[kk] lands in
                // column ADD(kk+1): for example, BmsPrg[0] goes to ADD1 and BmsPrg[47] goes to
                // ADD48.
                for (int kk = 0; kk < 48; kk++)
                {
                    // An ID_CLUSTER or ID_NODO outside the bounds of the in-memory arrays throws
                    // here, after the delete, and the exception is caught below.
                    SQL += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BmsPrg[kk].ToString();
                } 
                SQL += ")";
                miaCommand1 = new OleDbCommand(SQL, miaConn);
                miaCommand1.ExecuteNonQuery();
                miaCommand1 = null;
                ds = null;
                // Reached only when the single INSERT ran without an exception.
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads the 48 BmsPrgIAS bytes of one node from MODBUSADD_IAS. Unlike the Save methods,
        /// the solution id is taken from the ID_SOLUZIONE argument, not from RamGlobale.Soluzione.
        /// Its counterpart is SaveMODBUSADD_IAS, which writes the same columns.
        /// </summary>
        public static Boolean LoadMODBUSADD_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE,int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCommand1;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            String SQL;
            Boolean Trovato = false;

            try
            {
                SQL = "";
                SQL += "SELECT * FROM [MODBUSADD_IAS] ";
                // The filter uses the ID_SOLUZIONE parameter; RamGlobale is used only as the
                // destination of the data.
                SQL += " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                miaCommand1 = new OleDbCommand(SQL, miaConn);
                da = new OleDbDataAdapter(miaCommand1);
                da.Fill(ds);

                // With no matching row, BmsPrgIAS keeps its current contents and the method still
                // returns true.
                if(ds.Tables[0].Rows.Count > 0)
                {
                    // Each matching row overwrites all 48 entries, so if several rows match, the
                    // last row read is what remains in memory.
                    foreach (DataRow row in ds.Tables[0].Rows) 
                    {
                        for (int kk=0;kk<48;kk++)
                        {
                            int ii = kk + 1;
                            // Column ADD(kk+1) feeds BmsPrgIAS[kk]. Convert.ToByte throws on a
                            // DBNull or on a value outside 0 to 255; the catch then returns false,
                            // with the entries before kk already overwritten.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BmsPrgIAS[kk] = Convert.ToByte(row["ADD"+ii.ToString()]);
                        }
                    }
                }
                da = null;
                miaCommand1 = null;
                ds = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Replaces the MODBUSADD_IAS row of one node with the 48 BmsPrgIAS bytes. It follows the
        /// same select, delete and insert steps as SaveMODBUSADD, differing only in the table and
        /// the source array. LoadMODBUSADD_IAS reads these columns back.
        /// </summary>
        public static Boolean SaveMODBUSADD_IAS(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCommand1;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            String SQL;
            Boolean Trovato = false;

            try
            {
                SQL = "";
                SQL += "SELECT * FROM MODBUSADD_IAS ";
                SQL += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                miaCommand1 = new OleDbCommand(SQL, miaConn);
                da = new OleDbDataAdapter(miaCommand1);
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count == 0)
                    Trovato = false;
                else
                    Trovato = true;
                miaCommand1 = null;
                da = null;

                if (Trovato)
                {
                    SQL = "";
                    // The table name is bracketed here, while the SELECT above names the same
                    // table without brackets.
                    SQL += "DELETE * FROM [MODBUSADD_IAS] ";
                    SQL += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miaCommand1 = new OleDbCommand(SQL, miaConn);
                    miaCommand1.ExecuteNonQuery();
                }

                SQL = "";
                SQL += "INSERT INTO [MODBUSADD_IAS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO]";
                for (int kk = 1; kk < 49; kk++)
                {
                    SQL += ",[ADD" + kk.ToString() + "]";
                }
                SQL += ") ";
                SQL += "values (";
                SQL += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                SQL += ID_CLUSTER.ToString() + ",";
                SQL += ID_NODO.ToString();
                for (int kk = 0; kk < 48; kk++)
                {
                    // BmsPrgIAS[kk] is written to column ADD(kk+1), which is the same mapping
                    // LoadMODBUSADD_IAS uses when reading.
                    SQL += "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BmsPrgIAS[kk].ToString();
                }
                SQL += ")";
                miaCommand1 = new OleDbCommand(SQL, miaConn);
                miaCommand1.ExecuteNonQuery();
                miaCommand1 = null;
                ds = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads every BACNET row of one node and appends each row to one of four lists on the
        /// node, chosen by the row's TIPO_BACNET value. The lists are never cleared here, so
        /// calling this twice for the same node adds every entry a second time.
        /// </summary>
        public static Boolean LoadBACNET(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCommand1;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            String SQL;
            Boolean Trovato = false;

            try
            {
                SQL = "";
                SQL += "SELECT * FROM BACNET ";
                SQL += " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                miaCommand1 = new OleDbCommand(SQL, miaConn);
                da = new OleDbDataAdapter(miaCommand1);
                da.Fill(ds);

                // With no rows, the four lists stay as they are and the method returns true.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        // The value of TIPO selects both the object type to build and the list it
                        // is added to.
                        Int32 TIPO = Convert.ToInt32(row["TIPO_BACNET"]);
                        // TIPO 1 goes to Bacnet_lsp, 2 to Bacnet_lsz, 3 to Bacnet_bo and 4 to
                        // Bacnet_bi. A row with any other TIPO value is skipped without error.
                        if (TIPO == 1)
                        {
                            AnchiseGeneral.T_Bacnet_lsp Prg = new AnchiseGeneral.T_Bacnet_lsp();
                            // INDEX is read as a UInt16, while COUNTER, TYPE and PANEL are read as
                            // bytes. A stored value out of range for its type, or a DBNull, throws
                            // and ends the whole load with false; rows read before it stay in the
                            // lists.
                            Prg.index = Convert.ToUInt16(row["INDEX"]);
                            Prg.Counter = Convert.ToByte(row["COUNTER"]);
                            Prg.Type = Convert.ToByte(row["TYPE"]);
                            Prg.Panel = Convert.ToByte(row["PANEL"]);
                            // Convert.ToString turns a DBNull label into an empty string instead
                            // of throwing.
                            Prg.Label = Convert.ToString(row["LABEL"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Bacnet_lsp.Add(Prg);
                        }
                        else
                             if (TIPO == 2)
                        {
                            // A type 2 row carries a ZONA value read as UInt16 in place of the
                            // COUNTER and TYPE columns that the other three types read.
                            AnchiseGeneral.T_Bacnet_lsz Prg = new AnchiseGeneral.T_Bacnet_lsz();
                            Prg.index = Convert.ToUInt16(row["INDEX"]);
                            Prg.Zona= Convert.ToUInt16(row["ZONA"]);
                            Prg.Panel = Convert.ToByte(row["PANEL"]);
                            Prg.Label = Convert.ToString(row["LABEL"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Bacnet_lsz.Add(Prg);
                        }
                             else
                                if (TIPO == 3)
                        {
                            AnchiseGeneral.T_Bacnet_bo Prg = new AnchiseGeneral.T_Bacnet_bo();
                            Prg.index = Convert.ToUInt16(row["INDEX"]);
                            Prg.Counter = Convert.ToByte(row["COUNTER"]);
                            Prg.Type = Convert.ToByte(row["TYPE"]);
                            Prg.Panel = Convert.ToByte(row["PANEL"]);
                            Prg.Label = Convert.ToString(row["LABEL"]);
                            // Types 3 and 4 read the same five columns as type 1 and differ only
                            // in the object type they build and the list they fill.
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Bacnet_bo.Add(Prg);
                        }
                                else
                                    if (TIPO == 4)
                        {
                            AnchiseGeneral.T_Bacnet_bi Prg = new AnchiseGeneral.T_Bacnet_bi();
                            Prg.index = Convert.ToUInt16(row["INDEX"]);
                            Prg.Counter = Convert.ToByte(row["COUNTER"]);
                            Prg.Type = Convert.ToByte(row["TYPE"]);
                            Prg.Panel = Convert.ToByte(row["PANEL"]);
                            Prg.Label = Convert.ToString(row["LABEL"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Bacnet_bi.Add(Prg);
                        } 
                    }
                }
                da = null;
                miaCommand1 = null;
                ds = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }


            /// <summary>
            /// Replaces the REMOTELANACTION rows of one node with 100 rows, one for each entry of
            /// Lan.LanActionPrg. Each row runs its own INSERT. The CODICEEVENTO text is passed as
            /// an OleDb parameter, while every other value is joined into the SQL as text.
            /// </summary>
            public static Boolean SaveREMOTELANACTION(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCommand1;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            String SQL;
            Boolean Trovato = false;

            try
            {
                SQL = "";
                SQL += "SELECT * FROM REMOTELANACTION ";
                SQL += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                miaCommand1 = new OleDbCommand(SQL, miaConn);
                da = new OleDbDataAdapter(miaCommand1);
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count == 0)
                    Trovato = false;
                else
                    Trovato = true;
                miaCommand1 = null;
                da = null;

                // Existing rows for this node are removed so that the 100 inserts below do not add
                // to them.
                if (Trovato)
                {
                    SQL = "";
                    SQL += "DELETE * FROM REMOTELANACTION ";
                    SQL += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miaCommand1 = new OleDbCommand(SQL, miaConn);
                    miaCommand1.ExecuteNonQuery();
                }

               // All 100 entries are written whatever their content, so after a successful save
               // the node always has exactly 100 rows, numbered 0 to 99.
               for (int kk = 0; kk < 100;kk++)
                    {
                        SQL = "";
                        SQL += "INSERT INTO [REMOTELANACTION] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_REMOTELANACTION], [ID_LAN], [MASKIP], [FROMZONE],[TOZONE],[FROMEVENT],[TOEVENT],[FROMPOINT],[TOPOINT],[BLOCK],[CLUSTER],[PANEL],[CODICEEVENTO],[CAMERA],[PRESET1],[PRESET2],[ATTACH],[BODYIDX],[FLAGS]) ";
                        SQL += "values (";
                        SQL += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        SQL += ID_CLUSTER.ToString() + ",";
                        SQL += ID_NODO.ToString() + ",";
                        // ID_REMOTELANACTION is the array index kk.
                        SQL += kk.ToString() + ",";
                        // The ID_LAN column receives ID_NODO, so it always equals the ID_NODO
                        // column in these rows.
                        SQL += ID_NODO.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[kk].MaskIP.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[kk].BodyAction.FromZone.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[kk].BodyAction.ToZone.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[kk].BodyAction.FromEvent.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[kk].BodyAction.ToEvent.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[kk].BodyAction.FromPoint.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[kk].BodyAction.ToPoint.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[kk].BodyAction.Block.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[kk].BodyAction.Cluster.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[kk].BodyAction.Panel.ToString() + ",";
                        String Testo = "";
                        // LeggiStringa is called on the CodiceEvento field with the arguments 0
                        // and 4 and fills Testo through its ref parameter.
                        LeggiStringa(ref Testo, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[kk].BodyAction.CodiceEvento, 0, 4);
                        // The ? is a positional placeholder. OleDb binds parameters by their order
                        // rather than by name, so the single parameter added below fills this
                        // column.
                        SQL += "?,";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[kk].Camera.camera.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[kk].Camera.preset1.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[kk].Camera.preset2.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[kk].Attach.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[kk].BodyIdx.ToString() + ",";
                        // Flags closes the values list; the 22 values up to here match the 22
                        // columns named above in the same order.
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[kk].BodyAction.Flags.ToString() + ")";
                        miaCommand1 = new OleDbCommand(SQL, miaConn);
                        // If Testo is null after the LeggiStringa call, an empty string is passed
                        // instead.
                        miaCommand1.Parameters.AddWithValue("@CODICEEVENTO", Testo ?? "");
                        miaCommand1.ExecuteNonQuery();
                }
                // If an insert throws partway through, the rows already inserted stay in the table
                // and the method returns false.
                miaCommand1 = null;
                ds = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Replaces the ADDRESSBOOK rows of one node with 32 rows, one for each entry of
        /// Lan.AddressBook.Recipient. The address and customer-code texts are passed as positional
        /// OleDb parameters. The key is stored as one text value built from 32 converted entries.
        /// </summary>
        public static Boolean SaveADDRESSBOOK(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCommand1;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            String SQL;
            Boolean Trovato = false;

            try
            {
                SQL = "";
                SQL += "SELECT * FROM ADDRESSBOOK ";
                SQL += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                miaCommand1 = new OleDbCommand(SQL, miaConn);
                da = new OleDbDataAdapter(miaCommand1);
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count == 0)
                    Trovato = false;
                else
                    Trovato = true;
                miaCommand1 = null;
                da = null;

                if (Trovato)
                {
                    SQL = "";
                    SQL += "DELETE * FROM ADDRESSBOOK ";
                    SQL += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miaCommand1 = new OleDbCommand(SQL, miaConn);
                    miaCommand1.ExecuteNonQuery();
                }

                // All 32 recipients are written, so ID_ADDRESSBOOK runs from 0 to 31 for every
                // saved node.
                for (int kk = 0; kk < 32; kk++)
                {
                    SQL = "";
                    SQL += "INSERT INTO [ADDRESSBOOK] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_ADDRESSBOOK], [ID_LAN], [LABEL]	, [TIPO], [ADDRESS], [CODICECLIENTE], [PORT], [ENCRYPTION], [KEY]) ";
                    SQL += "values (";
                    SQL += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    SQL += ID_CLUSTER.ToString() + ",";
                    SQL += ID_NODO.ToString() + ",";
                    SQL += kk.ToString() + ",";
                    // As in REMOTELANACTION, the ID_LAN column receives the node id.
                    SQL += ID_NODO.ToString() + ",";
                    // The label is passed through saveLabel and then wrapped in single quotes to
                    // form a text literal.
                    SQL += "'"+saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.AddressBook.Recipient[kk].Label) + "',";
                    SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.AddressBook.Recipient[kk].Tipo.ToString() + ",";
                    String Testo = "";
                    // The Address field is read with the arguments 0 and 100. The result is kept
                    // in Indirizzo because Testo is reused for the next two fields.
                    LeggiStringa(ref Testo, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.AddressBook.Recipient[kk].Address, 0, 100);
                    String Indirizzo = Testo ?? "";
                    // This first placeholder corresponds to the ADDRESS column.
                    SQL += "?,";
                    Testo = "";
                    // The CodCliente field is read with the arguments 0 and 6 into the reset Testo
                    // variable.
                    LeggiStringa(ref Testo, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.AddressBook.Recipient[kk].CodCliente, 0, 6);
                    String CodiceCliente = Testo ?? "";
                    // This second placeholder corresponds to the CODICECLIENTE column.
                    SQL += "?,";
                    SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.AddressBook.Recipient[kk].Port.ToString() + ",";
                    SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.AddressBook.Recipient[kk].Encryption.ToString() + ",";

                    Testo = "";
                    // Each of the 32 Key entries is passed in decimal text to ConvertAny2Any with
                    // the arguments 10 and 16, and each result is followed by a dash. The finished
                    // string therefore ends with a dash: for example, if the first two results
                    // were 1F and 0, the text would begin with 1F-0-.
                    for (int jj=0;jj < 32;jj++)
                    {
                        Testo += AnchiseFunction.ConvertAny2Any(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.AddressBook.Recipient[kk].Key[jj].ToString(),10,16)+"-";
                    }
                    // The key text is quoted as a literal rather than passed as a parameter, so
                    // only two parameters are bound.
                    SQL += "'" + Testo + "'";

                    SQL += ")";
                    miaCommand1 = new OleDbCommand(SQL, miaConn);
                    // The parameters must be added in the order of the placeholders: ADDRESS
                    // first, then CODICECLIENTE. Swapping these two lines would store each value
                    // in the other column.
                    miaCommand1.Parameters.AddWithValue("@ADDRESS", Indirizzo);
                    miaCommand1.Parameters.AddWithValue("@CODICECLIENTE", CodiceCliente);
                    miaCommand1.ExecuteNonQuery();
                }
                miaCommand1 = null;
                ds = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Replaces the EXTINGUISHMODULE rows of one node with one row for each of the 24 module
        /// slots whose Enrolled flag is 1. A slot that is not enrolled loses its row through the
        /// delete and gets no new one, so it disappears from the table. Returns true even when no
        /// slot is enrolled and nothing is inserted.
        /// </summary>
        public static Boolean SaveEXTINGUISHMODULE(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaCommand1;
            OleDbDataAdapter da;
            DataSet ds = new DataSet();
            String SQL;
            Boolean Trovato = false;

            try
            {
                SQL = "";
                SQL += "SELECT * FROM EXTINGUISHMODULE ";
                SQL += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                miaCommand1 = new OleDbCommand(SQL, miaConn);
                da = new OleDbDataAdapter(miaCommand1);
                da.Fill(ds);

                if (ds.Tables[0].Rows.Count == 0)
                    Trovato = false;
                else
                    Trovato = true;
                miaCommand1 = null;
                da = null;

                if (Trovato)
                {
                    SQL = "";
                    SQL += "DELETE * FROM EXTINGUISHMODULE ";
                    SQL += " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    miaCommand1 = new OleDbCommand(SQL, miaConn);
                    miaCommand1.ExecuteNonQuery();
                }

                // The loop covers the 24 slots of the Extinguish array on the node.
                for (int kk = 0; kk < 24; kk++)
                {
                    // Only Enrolled == 1 qualifies, so the ENROLLED column of every stored row
                    // holds 1.
                    if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].BoardCfg.BoardCfg_Flags.Enrolled == 1)
                    {
                        SQL = "";
                        // The column names below must stay in the same order as the values
                        // appended after them; a new column has to be added at the same position
                        // in both lists.
                        SQL += "INSERT INTO [EXTINGUISHMODULE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_EXTINGUISHMODULE], [SERIALNUMBER], ";
                        SQL += "[SLOT], [POSITION], [ENROLLED], [LABEL], ";
                        SQL += "[GROUPBYEXT], [GROUPPREEXT], [GROUPAUTOEXT], [GROUPMANUALEXT], [GROUPMANUALSTOP], [GROUPEXTERNALSTOP], [GROUPBYFAULT], [GROUPTOEXT], [ACTIONONEXT], [ACTIONONPREEXT], [ACTIONAUTOEXT], [ACTIONONMANUALEXT], ";
                        SQL += "[AUTOPREEXTINGUISHTIME], [MANUALPREEXTINGUISHTIME], [VALVETIME], ";
                        SQL += "[AFTEREXTWAITTIME], [AFTERCHECKWAITTIME], [PRESSOSTATEASFLOWSWITCH], [USECONFIRM], [LOCALSTOPMODE], ";
                        SQL += "[NACPATTERN1], [LENGTH1], [NACPATTERN2], [LENGTH2], [NACPATTERN3], [LENGTH3], [NACPATTERN4], [LENGTH4],";
                        SQL += "[LEVELBYEXT], [LEVELBYPREEXT], [LEVELBYAUTOEXT], [LEVELBYMANUALEXT], [LEVELBYMANUALSTOP], [LEVELBYEXTERNALSTOP], [LEVELBYFAULT], ";
                        SQL += "[MISSCONFTEST], [PRESSOSTATEINPUTNC], [STOPEXTINPUTNC]) ";
                        SQL += "values (";
                        SQL += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        SQL += ID_CLUSTER.ToString() + ",";
                        SQL += ID_NODO.ToString() + ",";
                        // ID_EXTINGUISHMODULE is the slot index, so the stored ids can have gaps
                        // where slots are not enrolled. For example, with only slots 2 and 5
                        // enrolled, the rows get ids 2 and 5.
                        SQL += kk.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].BoardCfg.SerialNumber.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].BoardCfg.SLot.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].BoardCfg.Position.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].BoardCfg.BoardCfg_Flags.Enrolled.ToString() + ",";
                        // The label is passed through saveLabel and quoted, as in ADDRESSBOOK.
                        SQL += "'"+saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].Label) + "',";

                        // These twelve PanelOnly values fill the GROUP... and ACTION... columns in
                        // their listed order, from GROUPBYEXT through ACTIONONMANUALEXT.
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].PanelOnly.GroupByExt.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].PanelOnly.GroupByPreExt.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].PanelOnly.GroupByAutoExt.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].PanelOnly.GroupByManualExt.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].PanelOnly.GroupByManualStop.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].PanelOnly.GroupByExternalStop.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].PanelOnly.GroupByFault.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].PanelOnly.GroupToExt.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].PanelOnly.ActionOnExt.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].PanelOnly.ActionOnPreExt.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].PanelOnly.ActionOnAutoExt.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].PanelOnly.ActionOnManualExt.ToString() + ",";
                        
                        // The three times from ModuleOnly fill AUTOPREEXTINGUISHTIME,
                        // MANUALPREEXTINGUISHTIME and VALVETIME.
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].ModuleOnly.AutoPreExtinguishTime.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].ModuleOnly.ManualPreExtinguishTime.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].ModuleOnly.ValveTime.ToString() + ",";

                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].ModuleOnly.AfterExtWaitTime.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].ModuleOnly.AfterCheckWaitTime.ToString() + ",";
                        // Three of the ModuleOnly.Flag fields are written here. PressostateInputNC
                        // and StopExtInputNC come at the end of the list, matching the last two
                        // columns.
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].ModuleOnly.Flag.PressostateAsFlowswitch.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].ModuleOnly.Flag.UseConfirm.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].ModuleOnly.Flag.LocalStopMode.ToString() + ",";

                        // OutPattern[0] through OutPattern[3] map to NACPATTERN1/LENGTH1 through
                        // NACPATTERN4/LENGTH4, two values each, so the array index is one less
                        // than the column suffix.
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].ModuleOnly.OutPattern[0].NacPattern.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].ModuleOnly.OutPattern[0].Length.ToString() + ",";

                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].ModuleOnly.OutPattern[1].NacPattern.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].ModuleOnly.OutPattern[1].Length.ToString() + ",";

                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].ModuleOnly.OutPattern[2].NacPattern.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].ModuleOnly.OutPattern[2].Length.ToString() + ",";

                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].ModuleOnly.OutPattern[3].NacPattern.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].ModuleOnly.OutPattern[3].Length.ToString() + ",";

                        // The seven LevelBy values come after the patterns, matching the
                        // LEVELBY... columns, which are also listed after LENGTH4.
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].PanelOnly.LevelByExt.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].PanelOnly.LevelByPreExt.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].PanelOnly.LevelByAutoExt.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].PanelOnly.LevelByManualExt.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].PanelOnly.LevelByManualStop.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].PanelOnly.LevelByExternalStop.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].PanelOnly.LevelByFault.ToString() + ",";

                        // MissingConfirmationTests fills the MISSCONFTEST column, and the closing
                        // parenthesis ends the values list after StopExtInputNC.
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].ModuleOnly.MissingConfirmationTests.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].ModuleOnly.Flag.PressostateInputNC.ToString() + ",";
                        SQL += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[kk].ModuleOnly.Flag.StopExtInputNC.ToString() + ")";
                        miaCommand1 = new OleDbCommand(SQL, miaConn);
                        miaCommand1.ExecuteNonQuery();
                    }
                }
                // If an insert throws partway through, the modules already inserted stay in the
                // table and the method returns false.
                miaCommand1 = null;
                ds = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
    }
}
