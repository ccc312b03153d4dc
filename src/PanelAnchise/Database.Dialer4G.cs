/*
 * Moves the 4G dialer settings of one node between an OLE DB database and the in-memory RamGlobale
 * tree, indexed as LanCluster[ID_CLUSTER].Nodo[ID_NODO]. Each loader runs a SELECT filtered by
 * solution, cluster and node, fills a DataSet and copies the columns into fixed-size fields and
 * byte buffers through ScriviStringa. SaveCONTACT_4G goes the other way: it deletes the node's
 * contact rows and inserts one row per slot. LoadDialer_4G must set BoardCfg_Flags.Enrolled before
 * it calls LoadCONTACT_4G, because both contact methods read that flag to choose how phone numbers
 * are encoded. Every method reports exceptions in a message box and returns false.
 */
using MetroFramework.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
namespace PanelAnchise
{
    partial class Database
    {
        /// <summary>
        /// Fills the Dialer4G.NumTel slots of one node from DIALER_CONTACT rows. RamGlobale is
        /// passed by ref, so the writes reach the caller's variable even if it is a value type.
        /// Slots with no matching row keep whatever they already held.
        /// </summary>
        public static bool LoadCONTACT_4G(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand comando;
            OleDbDataAdapter adattatore;
            DataSet dataset = new();
            try
            {
                string query = "";
                query += "SELECT * FROM DIALER_CONTACT WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " ";
                comando = new(query, miaConn);
                adattatore = new(comando);
                adattatore.Fill(dataset);
                bool b = true;
                // b is true only when Enrolled is 2 or more. It selects the number decoding below.
                // Enrolled has to be loaded already, which LoadDialer_4G does before calling this
                // method.
                if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.BoardCfg.BoardCfg_Flags.Enrolled > 1) b = true; else b = false;
                if (dataset.Tables[0].Rows.Count > 0)
                {

                    // ID_DIALER_CONTACT is used directly as the NumTel index. An id outside the
                    // array throws, and the outer catch then returns false, leaving the rows
                    // before it already copied.
                    foreach (DataRow r in dataset.Tables[0].Rows)
                    {
                        int I_DIALER_CONTACT = Convert.ToInt32(r["ID_DIALER_CONTACT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Label = Convert.ToString(r["LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].SupervisionTime = Convert.ToUInt16(r["SUPERVISIONTIME"]);
                        // Writes the client code into the CodCliente buffer with a length of 6 and
                        // an offset of 0, the same span that SaveCONTACT_4G reads back.
                        if (b) ScriviStringa(r["CODICECLIENTE"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].CodCliente, 6, 0);
                        else ScriviStringa(r["CODICECLIENTE"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].CodCliente, 6, 0);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Tipo = Convert.ToByte(r["TIPO"]);
                        // Enrolled boards take the number as a plain string; the others go through
                        // ScriviStringaNumeriTel. SaveCONTACT_4G makes the same choice when
                        // reading the buffer back, so a number round-trips through the matching
                        // pair of helpers.
                        if (b) ScriviStringa(r["NUMERO"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Numero, 100, 0);
                        else ScriviStringaNumeriTel(r["NUMERO"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Numero, 100, 0);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].ActionOnRecognized = Convert.ToByte(r["ACTIONONRECOGNIZED"]);

                        // The CHANNEL, BACKUPSMS and IP columns fill SIA_ModeAes, SIA_Type and
                        // canale. SaveCONTACT_4G writes those three fields back to the same
                        // columns in the same order, so the mapping stays consistent as long as
                        // both sides change together.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Opzioni.SIA_ModeAes = Convert.ToByte(r["CHANNEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Opzioni.SIA_Type = Convert.ToByte(r["BACKUPSMS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Opzioni.canale = Convert.ToByte(r["IP"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Port = Convert.ToUInt16(r["PORT"]);


                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Encryption = Convert.ToByte(r["ENCRYPTION"]);

                        // Clears all 32 key bytes first, so a short, empty or unparsable KEY value
                        // leaves zeros rather than the previous key's bytes.
                        for (int j = 0; j < 32; j++)
                        {
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Key[j] = 0;
                        }

                        // The inner catch keeps a bad KEY from aborting the whole load. Bytes
                        // parsed before the failure stay set, the remaining ones stay zero, and
                        // the row carries on with SIAFLAGS.
                        try
                        {
                            // KEY is stored as hex fields each followed by '-', as SaveCONTACT_4G
                            // writes it. With 32 fields, Split returns 33 elements, and the last
                            // one is empty.
                            string[] KeyVal = r["KEY"].ToString().Split('-');
                            for (int i = 0; i < KeyVal.Length; i++)
                            {
                                // Skips empty elements, such as the one after the trailing '-', so
                                // they never reach the conversion.
                                if (KeyVal[i] != "")
                                {
                                    // ConvertAny2Any turns the hex text into decimal text, and
                                    // Convert.ToByte parses that. A field above FF overflows a
                                    // byte and throws into the inner catch.
                                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Key[i] = Convert.ToByte(AnchiseFunction.ConvertAny2Any(KeyVal[i], 16, 10));
                                }
                            }
                        }
                        catch (Exception)
                        {

                        }
                        // SIAFLAGS packs the seven SIA options into bits 0 to 6 of one byte.
                        byte SiaFlag = Convert.ToByte(r["SIAFLAGS"]);

                        // All seven options are reset to 0 first, because the tests below only
                        // ever set them.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Opzioni.SIA_ZoneSet = 0;
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Opzioni.SIA_PointSet = 0;
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Opzioni.SIA_BlockSet = 0;
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Opzioni.SIA_EventLabel = 0;
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Opzioni.SIA_PointLabel = 0;
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Opzioni.SIA_ZoneLabel = 0;
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Opzioni.SIA_PanelLabel = 0;

                        // A set bit n stores 2 to the power n, not 1. For example, SiaFlag 0x05
                        // gives SIA_ZoneSet = 1 and SIA_BlockSet = 4, with the others 0.
                        // SaveCONTACT_4G tests each field at its own bit position, which turns
                        // these values back into the same byte.
                        if (AnchiseFunction.IsBitSet(SiaFlag, 0)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Opzioni.SIA_ZoneSet = 1;
                        if (AnchiseFunction.IsBitSet(SiaFlag, 1)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Opzioni.SIA_PointSet = 2;
                        if (AnchiseFunction.IsBitSet(SiaFlag, 2)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Opzioni.SIA_BlockSet = 4;
                        if (AnchiseFunction.IsBitSet(SiaFlag, 3)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Opzioni.SIA_EventLabel = 8;
                        if (AnchiseFunction.IsBitSet(SiaFlag, 4)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Opzioni.SIA_PointLabel = 16;
                        if (AnchiseFunction.IsBitSet(SiaFlag, 5)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Opzioni.SIA_ZoneLabel = 32;
                        if (AnchiseFunction.IsBitSet(SiaFlag, 6)) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[I_DIALER_CONTACT].Opzioni.SIA_PanelLabel = 64;
                    }
                }
                comando = null;
                adattatore = null;
                comando = null;
                dataset = null;
                // Returns true even when the node has no contact rows.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, from the query or from a conversion of a null or out-of-range
                // column, ends up here. Slots already written remain in RamGlobale.
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Replaces all DIALER_CONTACT rows of one node with the current NumTel slots. The solution
        /// id comes from RamGlobale.Soluzione rather than from a parameter.
        /// </summary>
        public static bool SaveCONTACT_4G(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand comando;
            OleDbDataAdapter adattatore;
            DataSet dataset = new();
            string query;
            bool DatiEsistenti = false;
            try
            {
                query = "";
                // Checks whether the node already has rows, so the DELETE below runs only when
                // there is something to remove.
                query += "SELECT * FROM DIALER_CONTACT  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                comando = new(query, miaConn);
                adattatore = new(comando);
                adattatore.Fill(dataset);
                if (dataset.Tables[0].Rows.Count == 0) DatiEsistenti = false; else DatiEsistenti = true;
                comando = null;
                adattatore = null;

                if (DatiEsistenti)
                {
                    query = "";
                    // DELETE * FROM is Access/Jet syntax. It removes every contact row of this
                    // solution, cluster and node before the fresh inserts.
                    query += "DELETE * FROM DIALER_CONTACT  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    comando = new OleDbCommand(query, miaConn);
                    comando.ExecuteNonQuery();
                }
                bool b = true;
                // Same rule as in LoadCONTACT_4G: Enrolled of 2 or more selects the plain-string
                // number encoding.
                if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.BoardCfg.BoardCfg_Flags.Enrolled > 1) b = true; else b = false;

                // Writes exactly 15 rows, with ID_DIALER_CONTACT set to 0 through 14, whatever the
                // slots hold.
                for (int j = 0; j < 15; j++)
                {
                    query = "";
                    query += "INSERT INTO [DIALER_CONTACT] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_DIALER_CONTACT], [LABEL], [SUPERVISIONTIME], [CODICECLIENTE], [TIPO], [NUMERO], [ACTIONONRECOGNIZED], [CHANNEL], [BACKUPSMS], [IP], [PORT], [ENCRYPTION], [KEY], [SIAFLAGS]) values (";
                    query += RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    query += ID_CLUSTER.ToString() + ",";
                    query += ID_NODO.ToString() + ",";
                    query += j.ToString() + ",";
                    // The label is the only text column built into the SQL; saveLabel prepares it
                    // before the single quotes wrap it.
                    query += "'" + saveLabel(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[j].Label) + "',";
                    query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[j].SupervisionTime.ToString() + ",";
                    string sTemp = "";
                    // Reads 6 bytes from offset 0 of CodCliente. The ?? guard makes sure the
                    // parameter never receives null.
                    LeggiStringa(ref sTemp, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[j].CodCliente, 0, 6);
                    string CodiceCliente = sTemp ?? "";
                    // A positional OLE DB placeholder. Its value is bound after the string is
                    // built, so CodiceCliente and NumeroTel must be added in the same order as the
                    // two question marks appear.
                    query += "?,";
                    query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[j].Tipo.ToString() + ",";

                    sTemp = "";
                    if (b)
                    {

                        // For enrolled boards, keeps only bytes that are digits or punctuation, so
                        // zero padding and spaces are dropped. For example, the bytes of "055
                        // 1234" followed by zeros become "0551234".
                        List<byte> Numerostampabile = new();
                        foreach (byte v in RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[j].Numero)
                        {
                            try
                            {
                                char c = Convert.ToChar(v);
                                if (char.IsDigit(c) || char.IsPunctuation(c)) Numerostampabile.Add(v);
                            }
                            catch (Exception)
                            {

                            }
                        }
                        byte[] ArrayNumeri = new byte[Numerostampabile.Count];
                        for (int i = 0; i < Numerostampabile.Count; i++) ArrayNumeri[i] = Numerostampabile[i];

                        LeggiStringa(ref sTemp, ArrayNumeri, 0, ArrayNumeri.Length);
                    }
                    else
                    {
                        sTemp = "";
                        // Non-enrolled boards decode all 100 bytes of Numero with
                        // LeggiStringaNumeriTel, which pairs with ScriviStringaNumeriTel on load.
                        LeggiStringaNumeriTel(ref sTemp, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[j].Numero, 0, 100);
                    }


                    string NumeroTel = sTemp ?? "";
                    query += "?,";





                    sTemp = "";
                    query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[j].ActionOnRecognized.ToString() + ",";

                    query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[j].Opzioni.SIA_ModeAes.ToString() + ",";
                    query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[j].Opzioni.SIA_Type.ToString() + ",";
                    query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[j].Opzioni.canale.ToString() + ",";
                    query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[j].Port.ToString() + ",";
                    query += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[j].Encryption.ToString() + ",";
                    sTemp = "";
                    // Builds the KEY text from all 32 bytes as hex fields, each followed by '-'.
                    // This is the format LoadCONTACT_4G splits, and it skips the trailing empty
                    // field.
                    for (byte i = 0; i < 32; i++)
                    {
                        sTemp += AnchiseFunction.ConvertAny2Any(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[j].Key[i].ToString(), 10, 16) + "-";
                    }
                    query += "'" + sTemp + "',";



                    // Rebuilds SIAFLAGS by testing each field at its own bit. SIA_BlockSet = 4 has
                    // bit 2 set, so it sets bit 2, which reverses the load mapping. A field stored
                    // as 1 instead of its power of two would be lost for every option except
                    // SIA_ZoneSet.
                    byte SiaFlag = 0;
                    if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[j].Opzioni.SIA_ZoneSet, 0)) SiaFlag = AnchiseFunction.SetBit(SiaFlag, 0, true);
                    if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[j].Opzioni.SIA_PointSet, 1)) SiaFlag = AnchiseFunction.SetBit(SiaFlag, 1, true);
                    if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[j].Opzioni.SIA_BlockSet, 2)) SiaFlag = AnchiseFunction.SetBit(SiaFlag, 2, true);
                    if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[j].Opzioni.SIA_EventLabel, 3)) SiaFlag = AnchiseFunction.SetBit(SiaFlag, 3, true);
                    if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[j].Opzioni.SIA_PointLabel, 4)) SiaFlag = AnchiseFunction.SetBit(SiaFlag, 4, true);
                    if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[j].Opzioni.SIA_ZoneLabel, 5)) SiaFlag = AnchiseFunction.SetBit(SiaFlag, 5, true);
                    if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.NumTel[j].Opzioni.SIA_PanelLabel, 6)) SiaFlag = AnchiseFunction.SetBit(SiaFlag, 6, true);

                    query += SiaFlag.ToString();



                    query += ")";
                    // OleDb ignores the parameter names and binds by position, so this order of
                    // AddWithValue calls is what matches the placeholders for CODICECLIENTE and
                    // NUMERO.
                    comando = new(query, miaConn);
                    comando.Parameters.AddWithValue("@CODICECLIENTE", CodiceCliente);
                    comando.Parameters.AddWithValue("@NUMERO", NumeroTel);
                    // Each row is inserted with its own command. If slot j fails, the old rows are
                    // already deleted and slots 0 to j-1 are already inserted when the catch
                    // reports the error.
                    comando.ExecuteNonQuery();
                }
                comando = null;
                dataset = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Loads the DIALER row of one node into Dialer4G (board, options, GPRS, GSM and
        /// credit-check settings), then loads the node's SMS commands, remote-call actions and
        /// contacts. If the node has no DIALER row, none of the three sub-loads run.
        /// </summary>
        public static bool LoadDialer_4G(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand comando;
            OleDbDataAdapter adattatore;
            DataSet dataset = new();
            try
            {
                string query = "";
                query += "SELECT * FROM DIALER  WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                comando = new(query, miaConn);
                adattatore = new(comando);
                adattatore.Fill(dataset);
                if (dataset.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow r in dataset.Tables[0].Rows)
                    {
                        // The column name SERILANUMBER is used as it stands in the table.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.BoardCfg.SerialNumber = Convert.ToUInt32(r["SERILANUMBER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.BoardCfg.SLot = Convert.ToByte(r["SLOT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.BoardCfg.Position = Convert.ToByte(r["POSITION"]);
                        // Enrolled must be set before LoadCONTACT_4G runs below, because that call
                        // reads it to choose how contact numbers are decoded.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.BoardCfg.BoardCfg_Flags.Enrolled = Convert.ToByte(r["ENROLLED"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Options.DelayMissingPSTN = Convert.ToUInt16(r["DELAYMISSINGPSTN"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Options.CallAttempts = Convert.ToByte(r["CALLATTEMPTS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Options.RepeatMessage = Convert.ToByte(r["REPEATMESSAGE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Options.VolumeVoce = Convert.ToByte(r["VOLUMEVOCE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Options.VolumeDTMF = Convert.ToByte(r["VOLUMEDTMF"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Options.VolumeToniIngPSTN = Convert.ToByte(r["VOLUMETONIINGPSTN"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Options.Flags = Convert.ToUInt16(r["OPTIONFLAGS"]);
                        // Each string is written into its buffer with a fixed length (30, 6, 100,
                        // 16, 220, 32) from offset 0. These lengths have to match the buffer sizes
                        // in Dialer4G.
                        ScriviStringa(r["APNNAME"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.GPRS.APN_Name, 30, 0);
                        ScriviStringa(r["USERAPN"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.GPRS.User_APN, 30, 0);
                        ScriviStringa(r["PASSAPN"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.GPRS.Pass_APN, 30, 0);
                        ScriviStringa(r["GREETING"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.GPRS.Greeting, 30, 0);
                        // PORT is kept here as text in a 6-byte buffer, unlike the numeric Port of
                        // the contact slots.
                        ScriviStringa(r["PORT"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.GPRS.Port, 6, 0);
                        ScriviStringa(r["DOMAINNAME"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.GPRS.DomainName, 100, 0);
                        ScriviStringa(r["USERNAME"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.GPRS.UserName, 16, 0);
                        ScriviStringa(r["URLS_CLOUD"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.GPRS.URLs_Cloud, 220, 0);
                        ScriviStringa(r["SIAKEY"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.GPRS.SIA_Key, 32, 0);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.GPRS.SIA_ModeAES = Convert.ToByte(r["SIA_MODEAES"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Gsm.VolumeIn = Convert.ToByte(r["VOLUMEIN"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Gsm.VolumeOut = Convert.ToByte(r["VOLUMEOUT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Gsm.VolumeBalance = Convert.ToByte(r["VOLUMEBALANCE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Gsm.NumSmsRedirect = Convert.ToByte(r["NUMSMSREDIRECT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Gsm.CreditThreshold = Convert.ToByte(r["CREDITTHRESHOLD"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Gsm.CreditCheckPeriod = Convert.ToByte(r["CREDITCHECKPERIOD"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.CreditCheck.Flags = Convert.ToByte(r["CREDITCHECKFLAG"]);
                        ScriviStringa(r["NUMMESSRICHIESTA"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.CreditCheck.NumMessRichiesta, 50, 0);
                        ScriviStringa(r["NUMRISPOSTA"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.CreditCheck.NumRisposta, 20, 0);
                        // DelayFaultGsm is parsed from the text of the MESSRISPOSTA column. An
                        // empty or null value gives an empty string, which makes Convert.ToUInt16
                        // throw, so the whole method returns false.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer4G.Options.DelayFaultGsm = Convert.ToUInt16(r["MESSRISPOSTA"].ToString());



                        // The three sub-loads run once per DIALER row, and their return values are
                        // not checked. LoadCONTACT_4G reports its own errors and still lets this
                        // method return true.
                        LoadCMDSMS(ref RamGlobale, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, ID_NODO, miaConn);
                        LoadREMOTECALLACTION(ref RamGlobale, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, ID_NODO, miaConn);
                        LoadCONTACT_4G(ref RamGlobale, ID_SOLUZIONE, ID_CLUSTER, ID_NODO, miaConn);
                    }
                }
                comando = null;
                adattatore = null;
                comando = null;
                dataset = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Copies the label and text of each DIALERSMS row into the SMS table of the node's dialer.
        /// </summary>
        public static bool LoadDialerSms(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand comando;
            OleDbDataAdapter adattatore;
            DataSet dataset = new();
            try
            {
                string query = "";
                query += "SELECT * FROM DIALERSMS  WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                comando = new(query, miaConn);
                adattatore = new(comando);
                adattatore.Fill(dataset);
                if (dataset.Tables[0].Rows.Count > 0)
                {
                    // The model string selects the target structure with an exact, case-sensitive
                    // match: PRAESIDIA and PRAESIDIA-ULTRA use Dialer, and any other value uses
                    // DialerCompact.
                    if ((RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA") || (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA-ULTRA"))
                    {
                        foreach (DataRow r in dataset.Tables[0].Rows)
                        {

                            // ID_SMS indexes the Sms array directly. An id outside its bounds
                            // throws into the catch, and the rows before it stay copied.
                            int Id_Sms = Convert.ToInt32(r["ID_SMS"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Sms[Id_Sms].Label = Convert.ToString(r["LABEL"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Sms[Id_Sms].body = Convert.ToString(r["TESTO"]);

                        }
                    }
                    else
                    {
                        foreach (DataRow r in dataset.Tables[0].Rows)
                        {

                            int Id_Sms = Convert.ToInt32(r["ID_SMS"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Sms[Id_Sms].Label = Convert.ToString(r["LABEL"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Sms[Id_Sms].body = Convert.ToString(r["TESTO"]);

                        }
                    }
                }
                comando = null;
                adattatore = null;
                comando = null;
                dataset = null;
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Loads the voice message headers (label, start and end address, coding) and audio bodies
        /// from DIALERVOICEMSG into Dialer or DialerCompact, chosen by the same model test as
        /// LoadDialerSms.
        /// </summary>
        public static bool LoadDialerVoiceMsg(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand comando;
            OleDbDataAdapter adattatore;
            DataSet dataset = new();
            try
            {
                string query = "";
                query += "SELECT * FROM DIALERVOICEMSG  WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                comando = new(query, miaConn);
                adattatore = new(comando);
                adattatore.Fill(dataset);
                if (dataset.Tables[0].Rows.Count > 0)
                {
                    if ((RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA") || (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA-ULTRA"))
                    {
                        foreach (DataRow r in dataset.Tables[0].Rows)
                        {

                            int Id_VoiceMsg = Convert.ToInt32(r["ID_MSG"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Message_Head[Id_VoiceMsg].Label = Convert.ToString(r["LABEL"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Message_Head[Id_VoiceMsg].addr_inizio = Convert.ToUInt32(r["ADDR_INIZIO"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Message_Head[Id_VoiceMsg].addr_fine = Convert.ToUInt32(r["ADDR_FINE"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Message_Head[Id_VoiceMsg].codifica = Convert.ToUInt16(r["CODIFICA"]);
                            // A DBNull MSG is skipped, so the body already in memory is kept
                            // rather than cleared.
                            if (!Convert.IsDBNull(r["MSG"])) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Message_Body[Id_VoiceMsg].body = (byte[])r["MSG"];
                            // A stored body of exactly 1 byte is treated as no audio and set to
                            // null. The ?. operator keeps a body that is still null from throwing.
                            if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Message_Body[Id_VoiceMsg].body?.Length == 1) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Dialer.Message_Body[Id_VoiceMsg].body = null;
                        }
                    }
                    else
                    {
                        foreach (DataRow r in dataset.Tables[0].Rows)
                        {

                            int Id_VoiceMsg = Convert.ToInt32(r["ID_MSG"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Message_Head[Id_VoiceMsg].Label = Convert.ToString(r["LABEL"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Message_Head[Id_VoiceMsg].addr_inizio = Convert.ToUInt32(r["ADDR_INIZIO"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Message_Head[Id_VoiceMsg].addr_fine = Convert.ToUInt32(r["ADDR_FINE"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Message_Head[Id_VoiceMsg].codifica = Convert.ToUInt16(r["CODIFICA"]);
                            // Same DBNull rule as for Dialer: a missing blob leaves the existing
                            // DialerCompact body unchanged.
                            if (!Convert.IsDBNull(r["MSG"])) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Message_Body[Id_VoiceMsg].body = (byte[])r["MSG"];
                            // Same 1-byte rule for DialerCompact: such a body becomes null.
                            if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Message_Body[Id_VoiceMsg].body?.Length == 1) RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].DialerCompact.Message_Body[Id_VoiceMsg].body = null;
                        }
                    }
                }
                comando = null;
                adattatore = null;
                comando = null;
                dataset = null;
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
