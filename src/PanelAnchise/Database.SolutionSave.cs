/*
 * Copies the in-memory solution held in Tag_RAM_Globale into an OLE DB database: the SOLUZIONI
 * header, one CLUSTER row, and per-node NETWORKPRG, CANALENODO, FIRMAROM_IAS, ACTION_IAS and
 * INIMEVACPRG rows. Each save method follows the same replace pattern. It selects the rows with
 * the target key, deletes them when any exist, then inserts fresh rows built from
 * RamGlobale.LanCluster[ID_CLUSTER] data. Numeric fields are concatenated into the SQL text, while
 * text fields go through positional '?' parameters. Every key starts with
 * RamGlobale.Soluzione.ID_SOLUZIONE, which SalvaSOLUZIONI may assign, so that method has to run
 * before the others while the ID is still -1.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using NLog;
using System.Xml.XPath;
using static PanelAnchise.AnchiseGeneral;
using System.Data.OleDb;

namespace PanelAnchise

{
    partial class Database
    {


        /// <summary>
        /// Replaces the ACTION_IAS rows of one node. Rows keyed by solution, cluster and node are
        /// removed, then entries 0 to 99 of LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionIAS are
        /// inserted, with ID_ACTION_IAS equal to the array index. Returns true only when every
        /// statement ran. Any exception, including an index outside the ActionIAS, Nodo or
        /// LanCluster arrays, shows its message and returns false.
        /// </summary>
        static public bool Save_Action_IAS(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            OleDbCommand olecmd;
            OleDbDataAdapter Adapter;
            DataSet ds = new DataSet();
            string sql;
            Boolean esisteRecord = false;

            try
            {

                sql = "";
                // The SELECT only decides whether a DELETE is needed; its rows are never read.
                // With solution 3, cluster 1 and node 2, the text ends in WHERE ID_SOLUZIONE=3 AND
                // ID_CLUSTER=1 AND ID_NODO=2.
                sql = sql + "SELECT * FROM [ACTION_IAS] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                olecmd = new OleDbCommand(sql, miaConn);
                Adapter = new OleDbDataAdapter(olecmd);
                Adapter.Fill(ds);
                if (ds.Tables[0].Rows.Count == 0) esisteRecord = false; else esisteRecord = true;
                // Clearing these references only drops them; the connection itself remains owned
                // by the caller.
                olecmd = null;
                Adapter = null;

                if (esisteRecord)
                {
                    sql = "";
                    // The delete uses exactly the same filter as the SELECT, so every row counted
                    // there is removed and the new rows do not sit beside older ones with the same
                    // key.
                    sql = sql + "DELETE * FROM [ACTION_IAS] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    olecmd = new OleDbCommand(sql, miaConn);
                    // ExecuteNonQuery needs miaConn to be open already; unlike the adapter's Fill,
                    // it does not open the connection on its own.
                    olecmd.ExecuteNonQuery();
                }

                // One INSERT is built and executed per action. A failure at index i leaves rows 0
                // to i-1 written, while the old rows were already deleted before the loop began.
                for (int i = 0; i < 100; i++)
                {
                    sql = "";
                    sql += "INSERT INTO [ACTION_IAS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_ACTION_IAS], [LABEL], [HOW], [WHAT], [CLUSTER], [PANEL], [IDX], [BLOCK], [FOR], [NEXTACTION], [AUDIO_ZONEMASK]) values (";
                    sql = sql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    sql = sql + ID_CLUSTER.ToString() + ",";
                    sql = sql + ID_NODO.ToString() + ",";
                    sql = sql + i.ToString() + ",";
                    // LABEL is the only parameterised value. OLE DB binds '?' placeholders by
                    // position, so the single AddWithValue below fills it whatever name is given.
                    sql = sql + "?,";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionIAS[i].ActionElement.How.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionIAS[i].ActionElement.What.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionIAS[i].Cluster.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionIAS[i].Panel.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionIAS[i].ActionElement.Where.Idx.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionIAS[i].ActionElement.Where.Block.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionIAS[i].ActionElement.For.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionIAS[i].NextAction.ToString() + ",";
                    // BitConverter.ToString writes the mask bytes as hyphen-separated hex pairs,
                    // so bytes 0x01 and 0xFF become the quoted text '01-FF'. A null ZonesMask
                    // throws here and ends the save with false.
                    sql = sql + "'" + System.BitConverter.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionIAS[i].ActionElement.ZonesMask) + "'";
                    sql += ")";

                    olecmd = new OleDbCommand(sql, miaConn);
                    // Convert.ToString can give null for a null string; the ?? replaces that with
                    // an empty string so the parameter always carries a value.
                    olecmd.Parameters.AddWithValue("@LABEL", Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ActionIAS[i].Label) ?? "");
                    olecmd.ExecuteNonQuery();
                }

                olecmd = null;
                ds = null;
                return true;

            }
            catch (Exception err)
            {
                // Any exception is shown to the user and turned into false. The caller gets no
                // exception object, and statements already executed stay in effect.
                MessageBox.Show(err.Message);
                return false;
            }
        }


        /// <summary>
        /// Replaces the IAS channel row of one node in CANALENODO. Only rows with IAS_CANALE=1 are
        /// selected and deleted, so other rows with the same solution, cluster and node keys stay
        /// untouched. Values come from LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO], plus
        /// FPMCPU_canale from the matching Nodo entry.
        /// </summary>
        public static bool Save_CANALENODO_IAS(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            OleDbCommand olecmd;
            OleDbDataAdapter Adapter;
            DataSet ds = new DataSet();
            string sql;
            Boolean esisteRecord = false;


            try
            {

                sql = "";
                sql = sql + "SELECT * FROM CANALENODO  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND IAS_CANALE=1";
                olecmd = new OleDbCommand(sql, miaConn);
                Adapter = new OleDbDataAdapter(olecmd);
                Adapter.Fill(ds);
                if (ds.Tables[0].Rows.Count == 0) esisteRecord = false; else esisteRecord = true;
                olecmd = null;
                Adapter = null;


                if (esisteRecord)
                {
                    sql = "";
                    sql = sql + "DELETE * FROM CANALENODO  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND IAS_CANALE=1";
                    olecmd = new OleDbCommand(sql, miaConn);
                    olecmd.ExecuteNonQuery();
                }

                sql = "";
                sql += "INSERT INTO [CANALENODO] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_CANALE], [CONVERTITORE], [IPADDRESS], [LENFRAME], [LIVELLO], [MAXTENT], [PASSWORDTCP], [SECURESI], [USERNAMETCP], [TIMEOUT], [TIPOCOMM], [CLUSTER], [PANEL], [FIRMWAREVER], [ALLORSINGLE], [HORNETGATEWAY], [BAUDRATE], [DATABITS], [HANDSHAKE], [NUMPORTA], [PARITY], [STOPBIT], [IAS_CANALE], [FPMCPU_CANALE]) values (";
                sql = sql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                sql = sql + ID_CLUSTER.ToString() + ",";
                sql = sql + ID_NODO.ToString() + ",";
                // ID_CANALE receives the node number, so for node 4 both ID_NODO and ID_CANALE are
                // written as 4.
                sql = sql + ID_NODO.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].Convertitore.ToString() + ",";
                // Five '?' placeholders appear in this order: IPADDRESS, PASSWORDTCP, USERNAMETCP,
                // FIRMWAREVER, NUMPORTA. The AddWithValue calls below follow the same order.
                // Moving a column or a call shifts values into the wrong columns, because OLE DB
                // matches by position.
                sql = sql + "?,";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].LenFrame.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].Livello.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].MaxTent.ToString() + ",";
                sql = sql + "?,";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].SecureSI.ToString() + ",";
                sql = sql + "?,";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].TimeOut.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].TipoComm.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].Cluster.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].Panel.ToString() + ",";
                sql = sql + "?,";
                // Convert.ToInt32 stores these two settings as integers; a Boolean true becomes 1
                // and false becomes 0.
                sql = sql + System.Convert.ToInt32(RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].allOrSignle).ToString() + ",";
                sql = sql + System.Convert.ToInt32(RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].hornetGateway).ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].SerialeLocale.BaudRate.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].SerialeLocale.DataBits.ToString() + ",";
                // HandShake, Parity and StopBit are quoted as text literals, whereas BaudRate and
                // DataBits go in bare as numbers.
                sql = sql + "'" + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].SerialeLocale.HandShake.ToString() + "',";
                sql = sql + "?,";
                sql = sql + "'" + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].SerialeLocale.Parity.ToString() + "',";
                sql = sql + "'" + RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].SerialeLocale.StopBit.ToString() + "'";
                // IAS_CANALE is always written as 1, which keeps the new row inside the filter
                // that the next save selects and deletes by.
                sql += ",1";
                // FPMCPU_CANALE is read from Nodo[ID_NODO], not from CanaleNodoIAS. It closes the
                // 27-value list that matches the 27 columns named above.
                sql = sql + "," + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FPMCPU_canale.ToString();
                sql += ")";

                olecmd = new OleDbCommand(sql, miaConn);
                olecmd.Parameters.AddWithValue("@IPADDRESS", Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].IPAddress) ?? "");
                olecmd.Parameters.AddWithValue("@PASSWORDTCP", Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].PasswordTCP) ?? "");
                olecmd.Parameters.AddWithValue("@USERNAMETCP", Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].UserNameTCP) ?? "");
                olecmd.Parameters.AddWithValue("@FIRMWAREVER", Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].FirmwareVer) ?? "");
                olecmd.Parameters.AddWithValue("@NUMPORTA", Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].CanaleNodoIAS[ID_NODO].SerialeLocale.NumPorta) ?? "");
                olecmd.ExecuteNonQuery();
                olecmd = null;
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
        /// Replaces one FIRMAROM_IAS row keyed by solution, cluster, node and IndexRepeater. All
        /// values come from LanCluster[ID_CLUSTER].Nodo[ID_NODO].FirmaRomIAS, which takes no
        /// repeater index. Calls that differ only in IndexRepeater therefore write the same data
        /// under different ID_REPEATER keys.
        /// </summary>
        public static bool Save_FIRMAROM_IAS(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn, int IndexRepeater)
        {

            OleDbCommand olecmd;
            OleDbDataAdapter Adapter;
            DataSet ds = new DataSet();
            string sql;
            Boolean esisteRecord = false;


            try
            {

                sql = "";
                sql = sql + "SELECT * FROM [FIRMAROM_IAS]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_REPEATER=" + IndexRepeater.ToString();
                olecmd = new OleDbCommand(sql, miaConn);
                Adapter = new OleDbDataAdapter(olecmd);
                Adapter.Fill(ds);
                if (ds.Tables[0].Rows.Count == 0) esisteRecord = false; else esisteRecord = true;
                olecmd = null;
                Adapter = null;


                if (esisteRecord)
                {
                    sql = "";
                    sql = sql + "DELETE * FROM [FIRMAROM_IAS]  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString() + " AND ID_REPEATER=" + IndexRepeater.ToString();
                    olecmd = new OleDbCommand(sql, miaConn);
                    olecmd.ExecuteNonQuery();
                }

                // The command is built empty and given its connection and text separately; the
                // result matches the constructor form used by the other methods.
                olecmd = new OleDbCommand();
                olecmd.Connection = miaConn;

                sql = "";
                sql += "INSERT INTO [FIRMAROM_IAS] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_REPEATER], [FIRMAHARDWARE], [LANGUAGEAVILABLE], [BRAND], [LOOPSAVAILABLE], [PRGMAPVERSION], [STRUCTVERSION], [CMDVERSION], [RTMAPVERSION]) values (";
                sql = sql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                sql = sql + ID_CLUSTER.ToString() + ",";
                sql = sql + ID_NODO.ToString() + ",";
                sql = sql + IndexRepeater.ToString() + ",";
                // FIRMAHARDWARE is the only '?' placeholder. It is filled by the single parameter
                // added once CommandText is set.
                sql = sql + "?,";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FirmaRomIAS.LanguageAvailable.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FirmaRomIAS.Brand.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FirmaRomIAS.LoopsAvailable.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FirmaRomIAS.PrgMapVersion.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FirmaRomIAS.StructVersion.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FirmaRomIAS.CmdVersion.ToString() + ",";
                // RtMapVersion is appended without a trailing comma as the last of the twelve
                // values.
                sql += RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FirmaRomIAS.RtMapVersion.ToString();
                sql += ")";

                olecmd.CommandText = sql;
                olecmd.Parameters.AddWithValue("@FIRMAHARDWARE", Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].FirmaRomIAS.FirmaHardware) ?? "");
                olecmd.ExecuteNonQuery();
                olecmd = null;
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
        /// Replaces the INIMEVACPRG rows of one node with 1000 rows, one per EvacZonePrg entry,
        /// with ID_INIMEVACPRG holding the index 0 to 999. Board-level values (serial number,
        /// Enrolled, Evaluate, AcceptRearm, AcceptSilence) are repeated unchanged in every row;
        /// only the zone columns vary with i. No parameters are used; every value is concatenated.
        /// </summary>
        public static bool Save_INIMEVACPRG(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            OleDbCommand olecmd;
            OleDbDataAdapter Adapter;
            DataSet ds = new DataSet();
            string sql;
            Boolean esisteRecord = false;

            try
            {

                sql = "";
                sql = sql + "SELECT * FROM [INIMEVACPRG] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                olecmd = new OleDbCommand(sql, miaConn);
                Adapter = new OleDbDataAdapter(olecmd);
                Adapter.Fill(ds);
                if (ds.Tables[0].Rows.Count == 0) esisteRecord = false; else esisteRecord = true;
                olecmd = null;
                Adapter = null;

                if (esisteRecord)
                {
                    sql = "";
                    sql = sql + "DELETE * FROM [INIMEVACPRG] WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    olecmd = new OleDbCommand(sql, miaConn);
                    olecmd.ExecuteNonQuery();
                }

                

                // Each iteration executes its own INSERT, so 1000 statements run per node. An
                // exception part-way through leaves the rows already inserted in place and returns
                // false.
                for (int i = 0; i < 1000; i++)
                {

                    sql = "";
                    sql += "INSERT INTO [INIMEVACPRG] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_INIMEVACPRG], [SERILANUMBER], [ENROLLED], [EVALUATE], [ACCEPTREARM], [ACCEPTSILENCE], [EVACGROUPS], [MSGFORSTDBY], [MSGFORALERT], [MSGFORPREACTIVE], [MSGFORACTIVE], [SILENCEBLE]) values (";
                    sql = sql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    sql = sql + ID_CLUSTER.ToString() + ",";
                    sql = sql + ID_NODO.ToString() + ",";
                    sql = sql + i.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.BoardCfg.SerialNumber.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.BoardCfg.BoardCfg_Flags.Enrolled.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.Evaluate.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.AcceptRearm.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.AcceptSilence.ToString() + ",";
                    // EvacZonePrg needs at least 1000 entries; a shorter array throws at the first
                    // missing index.
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[i].EvacGroups.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[i].Message.MsgForStdby.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[i].Message.MsgForAlert.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[i].Message.MsgForPreActive.ToString() + ",";
                    sql = sql + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[i].Message.MsgForActive.ToString() + ",";
                    // mydelay packs two flag sources into the single SILENCEBLE column through
                    // AnchiseFunction.IsBitSet and SetBit. Bit position 0 is taken from
                    // Flag.Silenceble, and positions 4 to 7 from Flag.Delay. Positions 1 to 3 are
                    // never set here, and other bits of Silenceble and Delay are not carried over.
                    byte mydelay = 0;
                    if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[i].Flag.Silenceble, 0)) mydelay = AnchiseFunction.SetBit(mydelay, 0, true);
                    if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[i].Flag.Delay, 4)) mydelay = AnchiseFunction.SetBit(mydelay, 4, true);
                    if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[i].Flag.Delay, 5)) mydelay = AnchiseFunction.SetBit(mydelay, 5, true);
                    if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[i].Flag.Delay, 6)) mydelay = AnchiseFunction.SetBit(mydelay, 6, true);
                    if (AnchiseFunction.IsBitSet(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].InimEvacPrg.EvacZonePrg[i].Flag.Delay, 7)) mydelay = AnchiseFunction.SetBit(mydelay, 7, true);
                    // The packed byte closes the value list with no trailing comma, since
                    // SILENCEBLE is the last column.
                    sql += mydelay.ToString();
                    sql += ")";

                    olecmd = new OleDbCommand(sql, miaConn);
                    olecmd.ExecuteNonQuery();
                }

                olecmd = null;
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
        /// Sets the IAS column of the SOLUZIONI row with the given ID to 1, without reading or
        /// rewriting any other column. If no row has that ID, the UPDATE affects nothing and the
        /// method still returns true, because the affected-row count is not checked.
        /// </summary>
        static public bool AggiornaSOLUZIONE_EVAC(int ID_SOLUZIONE, OleDbConnection miaConn)
        {
            OleDbCommand olecmd;
            OleDbDataAdapter Adapter;
            DataSet ds = new DataSet();
            string sql;
            Boolean esisteRecord = false;

            try
            {
                sql = "";

                sql = "";
                sql += "UPDATE SOLUZIONI set [IAS]=1";
                sql = sql + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString();
                olecmd = new OleDbCommand(sql, miaConn);
                olecmd.ExecuteNonQuery();

                olecmd = null;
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
        /// Replaces the SOLUZIONI header row for RamGlobale.Soluzione. The existing row is deleted
        /// first using the current ID. Only afterwards, when that ID is -1, is a new one taken from
        /// GetMaxID for column ID_SOLUZIONE of SOLUZIONI and stored back into RamGlobale. Because
        /// RamGlobale is passed by ref, the caller and later save calls see the new ID.
        /// </summary>
        public static bool SalvaSOLUZIONI(ref Tag_RAM_Globale RamGlobale, OleDbConnection miaConn)
        {

            OleDbCommand olecmd;
            OleDbDataAdapter Adapter;
            DataSet ds = new DataSet();
            string sql;
            Boolean esisteRecord = false;


            try
            {

                sql = "";
                // While the ID is still -1, this only finds a row stored under -1, if one exists.
                sql = sql + "SELECT * FROM SOLUZIONI  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
                olecmd = new OleDbCommand(sql, miaConn);
                Adapter = new OleDbDataAdapter(olecmd);
                Adapter.Fill(ds);
                if (ds.Tables[0].Rows.Count == 0) esisteRecord = false; else esisteRecord = true;
                olecmd = null;
                Adapter = null;

                if (esisteRecord)
                {
                    sql = "";
                    sql = sql + "DELETE * FROM [SOLUZIONI]  WHERE  [ID_SOLUZIONE]=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString();
                    olecmd = new OleDbCommand(sql, miaConn);
                    olecmd.ExecuteNonQuery();
                }

                // This runs after the delete, so with ID -1 the SELECT and DELETE above targeted
                // -1 rather than the newly assigned value.
                if (RamGlobale.Soluzione.ID_SOLUZIONE == -1) RamGlobale.Soluzione.ID_SOLUZIONE = GetMaxID(miaConn, "SOLUZIONI", "ID_SOLUZIONE");

                sql = "";
                sql += "INSERT INTO SOLUZIONI ([ID_SOLUZIONE], [NUM_SOLUZIONE], [DESCRIZIONE], [BRAND], [EMAIL], [TELEFONO1], [TELEFONO2], [INDIRIZZO], [NOTE], [MANUALNETWORK], [IAS], [NOME_FILE]) values (";
                sql = sql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                // Eight '?' here and one at the end give nine placeholders. The nine AddWithValue
                // calls bind them in order: NUM_SOLUZIONE through NOTE, then NOME_FILE after the
                // two unquoted values.
                sql = sql + "?,";
                sql = sql + "?,";
                sql = sql + "?,";
                sql = sql + "?,";
                sql = sql + "?,";
                sql = sql + "?,";
                sql = sql + "?,";
                sql = sql + "?,";
                // ManualNetwork and IAS are concatenated unquoted from their ToString text, unlike
                // the text columns around them.
                sql = sql + RamGlobale.Soluzione.ManualNetwork.ToString() + ",";
                sql = sql + RamGlobale.Soluzione.IAS.ToString() + ",";
                sql = sql + "?)";
                olecmd = new OleDbCommand(sql, miaConn);
                olecmd.Parameters.AddWithValue("@NUM_SOLUZIONE", Convert.ToString(RamGlobale.Soluzione.NUM_SOLUZIONE) ?? "");
                olecmd.Parameters.AddWithValue("@DESCRIZIONE", Convert.ToString(RamGlobale.Soluzione.DESCRIZIONE) ?? "");
                olecmd.Parameters.AddWithValue("@BRAND", Convert.ToString(RamGlobale.Soluzione.BRAND) ?? "");
                olecmd.Parameters.AddWithValue("@EMAIL", Convert.ToString(RamGlobale.Soluzione.EMAIL) ?? "");
                olecmd.Parameters.AddWithValue("@TELEFONO1", Convert.ToString(RamGlobale.Soluzione.TELEFONO1) ?? "");
                olecmd.Parameters.AddWithValue("@TELEFONO2", Convert.ToString(RamGlobale.Soluzione.TELEFONO2) ?? "");
                olecmd.Parameters.AddWithValue("@INDIRIZZO", Convert.ToString(RamGlobale.Soluzione.INDIRIZZO) ?? "");
                olecmd.Parameters.AddWithValue("@NOTE", Convert.ToString(RamGlobale.Soluzione.NOTE) ?? "");
                olecmd.Parameters.AddWithValue("@NOME_FILE", Convert.ToString(RamGlobale.Soluzione.NOME_FILE) ?? "");
                olecmd.ExecuteNonQuery();
                olecmd = null;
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
        /// Replaces the CLUSTER row for one cluster index of the current solution with the
        /// LanCluster[ID_CLUSTER] entry. The label is the only parameter.
        /// </summary>
        public static bool SalvaCluster(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, OleDbConnection miaConn)
        {

            OleDbCommand olecmd;
            OleDbDataAdapter Adapter;
            DataSet ds = new DataSet();
            string sql;
            Boolean esisteRecord = false;


            try
            {

                sql = "";
                sql = sql + "SELECT * FROM CLUSTER  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                olecmd = new OleDbCommand(sql, miaConn);
                Adapter = new OleDbDataAdapter(olecmd);
                Adapter.Fill(ds);
                if (ds.Tables[0].Rows.Count == 0) esisteRecord = false; else esisteRecord = true;
                olecmd = null;
                Adapter = null;

                if (esisteRecord)
                {
                    sql = "";
                    sql = sql + "DELETE * FROM CLUSTER  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString();
                    olecmd = new OleDbCommand(sql, miaConn);
                    olecmd.ExecuteNonQuery();
                }

                sql = "";
                sql += "INSERT INTO [CLUSTER] ([ID_SOLUZIONE], [ID_CLUSTER], [IS_PRESENTE], [LABEL], [ISREPEATER], [INDEXCANALENODO],[INDEXCANALENODOIAS]) values (";
                sql = sql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                sql = sql + ID_CLUSTER.ToString() + ",";
                // Convert.ToByte turns a Boolean into 0 or 1 and throws OverflowException for a
                // numeric value outside 0 to 255. That exception is caught below after the old row
                // was already deleted, leaving the cluster without a row.
                sql = sql + Convert.ToByte(RamGlobale.LanCluster[ID_CLUSTER].IsPresente).ToString() + ",";
                sql = sql + "?,";
                sql = sql + Convert.ToByte(RamGlobale.LanCluster[ID_CLUSTER].IsRepeater).ToString() + ",";
                sql = sql + Convert.ToByte(RamGlobale.LanCluster[ID_CLUSTER].indexCanaleNodo).ToString() + ",";
                sql = sql + Convert.ToByte(RamGlobale.LanCluster[ID_CLUSTER].indexCanaleNodoIAS).ToString() + ")";
                olecmd = new OleDbCommand(sql, miaConn);
                olecmd.Parameters.AddWithValue("@LABEL", Convert.ToString(RamGlobale.LanCluster[ID_CLUSTER].Label) ?? "");
                olecmd.ExecuteNonQuery();
                olecmd = null;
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
        /// Replaces the NETWORKPRG row of one node with LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].
        /// This array is indexed on the cluster directly, not through Nodo.
        /// </summary>
        public static bool SaveNetworkPrg(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            OleDbCommand olecmd;
            OleDbDataAdapter Adapter;
            DataSet ds = new DataSet();
            string sql;
            Boolean esisteRecord = false;


            try
            {

                sql = "";
                sql = sql + "SELECT * FROM NETWORKPRG  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                olecmd = new OleDbCommand(sql, miaConn);
                Adapter = new OleDbDataAdapter(olecmd);
                Adapter.Fill(ds);
                if (ds.Tables[0].Rows.Count == 0) esisteRecord = false; else esisteRecord = true;
                olecmd = null;
                Adapter = null;

                if (esisteRecord)
                {
                    sql = "";
                    sql = sql + "DELETE * FROM NETWORKPRG  WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    olecmd = new OleDbCommand(sql, miaConn);
                    olecmd.ExecuteNonQuery();
                }

                sql = "";
                sql += "INSERT INTO [NETWORKPRG] ([ID_SOLUZIONE], [ID_NETWORKPRG], [ID_CLUSTER], [ID_NODO], [MYNETMASK], [MYGATEWAY], [MYIP], [MYPORT], [MYCLUSTER], [HORNETGATEWAY], [STATO]) values (";
                sql = sql + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                // ID_NETWORKPRG is the second column and receives the node number. For cluster 2
                // and node 5, the values start (solution, 5, 2, 5, ...).
                sql = sql + ID_NODO.ToString() + ",";
                sql = sql + ID_CLUSTER.ToString() + ",";
                sql = sql + ID_NODO.ToString() + ",";
                // MyNetMask, MyGateway and MyIP are concatenated unquoted from their ToString
                // text, like the remaining fields.
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].MyNetMask.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].MyGateway.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].MyIP.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].MyPort.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].MyCluster.ToString() + ",";
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].HornetGateway.ToString() + ",";
                // Stato closes the list, giving 11 values for the 11 columns named in the INSERT.
                sql = sql + RamGlobale.LanCluster[ID_CLUSTER].NetworkPrg[ID_NODO].Stato.ToString() + ")";

                olecmd = new OleDbCommand(sql, miaConn);
                olecmd.ExecuteNonQuery();
                olecmd = null;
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
