/*
 * Copies the communication-module settings of one node between the in-memory RamGlobale tree and
 * three tables of an OLE DB database: CCCOMMODULEPRG, CCCOMLOCALPRG and EVACZONE. Rows are keyed
 * by solution, cluster and node IDs. Each Save method reads the table for that key, deletes any
 * rows it found, then inserts fresh rows built from
 * RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom. Each Load method reads the rows for the
 * key and converts the columns back into the same fields. Save methods take the solution ID from
 * RamGlobale.Soluzione, while Load methods receive it as an argument. Any exception is shown in a
 * MessageBox and reported as a false return.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using static PanelAnchise.AnchiseGeneral;

namespace PanelAnchise
{
    partial class Database
    {
        #region CCCOM PRESENCE
        /// <summary>
        /// Replaces the CCCOMMODULEPRG row of node ID_NODO in cluster ID_CLUSTER of the current
        /// solution with the values held in that node's CCCom.ComServices. Returns true once the
        /// insert has run. Returns false after showing the error text when any step throws,
        /// including an out-of-range cluster or node index or a null ESPA address string.
        /// </summary>
        public static bool SaveCCOM_MODULE(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand miaQuery;
            OleDbDataAdapter miaAdapter;
            // Filled only by the presence check below; the insert does not use it.
            DataSet miaDataSet = new DataSet();
            bool CheckPresenza = false;
            string queryString;
            try
            {
                
                
                queryString = "";
                // Key filter shared by this SELECT and the DELETE below; the three IDs are
                // integers, so ToString yields plain digits that need no quoting.
                queryString +=  "SELECT * FROM CCCOMMODULEPRG " + 
                                " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                                " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + 
                                " AND ID_NODO=" + ID_NODO.ToString();
                // The adapter runs this command as its select command; Fill opens the connection
                // if it is closed and closes it again afterwards, but the later ExecuteNonQuery
                // calls need it open.
                miaQuery = new OleDbCommand(queryString, miaConn);
                miaAdapter = new OleDbDataAdapter(miaQuery);
                // Fill places the result in Tables[0], and a result with no rows still creates
                // that table, so Rows.Count can be read directly.
                miaAdapter.Fill(miaDataSet);                                              
                // Any row count above zero counts as present, not just exactly one; the DELETE
                // then removes all of them.
                if (miaDataSet.Tables[0].Rows.Count == 0) CheckPresenza = false; else CheckPresenza = true;
                miaQuery = null;
                miaAdapter = null;

                // When no row exists the DELETE is skipped and the method goes straight to the
                // INSERT.
                if (CheckPresenza)
                {
                    queryString = "";
                    // DELETE * FROM is the Access/Jet form of the statement; it removes every row
                    // matching the three-part key, so after the insert the table holds only the
                    // new row for this node.
                    queryString += "DELETE * FROM CCCOMMODULEPRG " +
                                    " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                                    " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                    " AND ID_NODO=" + ID_NODO.ToString();
                   
                    miaQuery = new OleDbCommand(queryString, miaConn);
                    // Runs before the INSERT; swapping the two would delete the row just written.
                    miaQuery.ExecuteNonQuery();
                }

                queryString = "";
                // Thirty-nine columns are listed, and the values below are appended in exactly
                // this order, two of them as ? placeholders, so adding or moving a column means
                // changing both lists together.
                queryString = queryString + "INSERT INTO [CCCOMMODULEPRG] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_CCCOMMODULEPRG], [SERVICE1], [SERVICE2], [SERVICE3], [SERVICE4], [IP_EVAC], [RACK], [DUMMY], [PORT], [TYPE], [ZONENUMBER], [MYADDRESS], [PAGEADDRESS], [BITRATE], [ISMASTER], [TBD], [DATABIT], [STOP], [HANDSHAKE], [PARITY], [APPENDZONELABEL], [APPENDPANELLABEL], [DISCARDEVENTLABEL],[WWO_DUMMY], [FORMAT], [RTS], [ADDRESSMASK], [IP], [NETMASK], [GATEWAY], [DNS], [COMMPORT], [WESERVERPORT], [SUPERVISIONTYPE], [APPENDPOINTADDRESS], [LANGCODE]) values (";
                queryString = queryString + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                queryString = queryString + ID_CLUSTER.ToString() + ",";
                queryString = queryString + ID_NODO.ToString() + ",";
                // ID_CCCOMMODULEPRG also receives the node ID, so node 5, for example, is stored
                // with ID_NODO=5 and ID_CCCOMMODULEPRG=5.
                queryString = queryString + ID_NODO.ToString() + ",";
                // Service[0] through Service[3] map to SERVICE1 through SERVICE4; the array needs
                // at least four elements, or the IndexOutOfRangeException ends in the catch block.
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Service[0].ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Service[1].ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Service[2].ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Service[3].ToString() + ",";
                // Numeric values are appended unquoted through ToString. On the integer types the
                // Load method reads back (byte, ushort, uint), this gives plain digits, for
                // example 200.
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EvacPrg.Address.IP.ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EvacPrg.Address.Rack.ToString() + ",";
                // Only the first element of Address.Dummy is stored; other elements are neither
                // saved here nor restored by LoadCCOM_MODULE.
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EvacPrg.Address.Dummy[0].ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EvacPrg.Port.ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EvacPrg.Type.ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EvacPrg.ZoneNumber.ToString() + ",";

                string Temp = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.MyAddress;
                // Cuts the string at its first NUL character, so "1234\0\0" is stored as "1234". A
                // string with no NUL is kept whole, and a null string makes Contains throw, which
                // ends in the catch block.
                if (Temp.Contains("\0")) Temp = Temp.Substring(0, Temp.IndexOf('\0'));
                string MyAddressValue = Temp;
                // The text value is not concatenated into the SQL; it goes through a ? placeholder
                // bound below by AddWithValue.
                queryString = queryString + "?,";
                
                Temp = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.PagerAddress;
                if (Temp.Contains("\0")) Temp = Temp.Substring(0, Temp.IndexOf('\0'));
                string PagerAddressValue = Temp;
                // Second placeholder. OLE DB binds ? markers by position, so PagerAddressValue
                // must be added after MyAddressValue whatever names the parameters carry.
                queryString = queryString + "?,";

                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.BitRate.ToString() + ",";
                // Each Flag field is written to its own column. LoadCCOM_MODULE reads them back
                // with Convert.ToByte, so a stored value outside 0 to 255 fails there.
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Flag.IsMaster.ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Flag.TBD.ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Flag.DataBit.ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Flag.Stop.ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Flag.HandShake.ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Flag.Parity.ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Option.AppendZoneLabel.ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Option.AppendPanelLabel.ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Option.DiscardEventLabel.ToString() + ",";
                // WWO_DUMMY, FORMAT, RTS and ADDRESSMASK come from three different service records
                // (WWO_Prg, LogService_Prg and Smart485InPrg) but share this one row.
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.WWO_Prg.Dummy.ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.LogService_Prg.Format.ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.LogService_Prg.Rts.ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Smart485InPrg.AddressMask.ToString() + ",";

                // The Ethernet settings follow in the order IP, NETMASK, GATEWAY, DNS, COMMPORT,
                // WESERVERPORT. The Load method restores the first four as UInt32 and both ports
                // as UInt16.
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EthernetPrg.ip.ToString() + ",";

                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EthernetPrg.netmask.ToString() + ",";

                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EthernetPrg.gateway.ToString() + ",";

                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EthernetPrg.dns.ToString() + ",";

                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EthernetPrg.com_port.ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EthernetPrg.web_port.ToString() + ",";


                // These three Espa444.Option fields are the last columns of the list, apart from
                // the other Option fields, so their place here follows the column list and not the
                // grouping of the fields.
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Option.SupervisionType.ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Option.AppendPointAddress.ToString() + ",";
                // The last value has no trailing comma; a comma here would leave an empty value
                // before the closing parenthesis and the statement would fail.
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Option.LangCode.ToString();
                queryString = queryString + ")";                
                // A new command is built for the INSERT; the parameters are attached to this one,
                // not to the DELETE command created earlier.
                miaQuery = new OleDbCommand(queryString, miaConn);
                // The names given here play no part in matching: the first added parameter fills
                // the first ?, the second fills the second.
                miaQuery.Parameters.AddWithValue("@MYADDRESS", MyAddressValue);
                miaQuery.Parameters.AddWithValue("@PAGEADDRESS", PagerAddressValue);
                // Executes the single-row insert; the affected-row count is not checked.
                miaQuery.ExecuteNonQuery();

                miaQuery = null;               
                miaDataSet = null;
                return true;
            }
            catch (Exception miaErr)
            {
                // The error is reported to the user directly; the caller sees only the false
                // result, not the exception.
                MessageBox.Show(miaErr.Message);
                return false;
            }
        }
        /// <summary>
        /// Fills node ID_NODO of cluster ID_CLUSTER in RamGlobale from the CCCOMMODULEPRG row whose
        /// key matches the three arguments. With no matching row nothing is written and true is
        /// still returned, so the node keeps the values it held before the call.
        /// </summary>
        public static bool LoadCCOM_MODULE(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
           
            OleDbCommand miaQuery;
            OleDbDataAdapter miaAdapter;
            DataSet miaDataSet = new DataSet();
            try
            {
                string queryString = "";
                // The key values come from the arguments, not from RamGlobale.Soluzione, so the
                // solution read can differ from the current one.
                queryString = queryString + "SELECT * FROM [CCCOMMODULEPRG] " +
                                            " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                            " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                            " AND ID_NODO=" + ID_NODO.ToString();
            
                miaQuery = new OleDbCommand(queryString, miaConn);
                miaAdapter = new OleDbDataAdapter(miaQuery);
                miaAdapter.Fill(miaDataSet);
                // Zero rows skips every assignment below.
                if (miaDataSet.Tables[0].Rows.Count > 0)
                {
                    // Each matching row overwrites the same node fields, so with several rows for
                    // one key the last row read would win; SaveCCOM_MODULE writes only one per
                    // key.
                    foreach (DataRow miaRiga in miaDataSet.Tables[0].Rows)
                    {
                        // Convert.ToByte throws on DBNull or on a value above 255. The catch block
                        // then returns false, and the fields assigned before that point stay
                        // changed.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Service[0] = System.Convert.ToByte(miaRiga["SERVICE1"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Service[1] = System.Convert.ToByte(miaRiga["SERVICE2"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Service[2] = System.Convert.ToByte(miaRiga["SERVICE3"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Service[3] = System.Convert.ToByte(miaRiga["SERVICE4"]);
                        // Addresses are read as UInt32 and ports as UInt16, matching the plain
                        // numbers the save method writes.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EvacPrg.Address.IP = System.Convert.ToUInt32(miaRiga["IP_EVAC"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EvacPrg.Address.Rack = System.Convert.ToByte(miaRiga["RACK"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EvacPrg.Address.Dummy[0] = System.Convert.ToByte(miaRiga["DUMMY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EvacPrg.Port = System.Convert.ToUInt16(miaRiga["PORT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EvacPrg.Type = System.Convert.ToByte(miaRiga["TYPE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EvacPrg.ZoneNumber = System.Convert.ToByte(miaRiga["ZONENUMBER"]);

                        // The strings come back as stored, without the NUL characters
                        // SaveCCOM_MODULE cut off, and a DBNull value converts to an empty string
                        // instead of throwing.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.MyAddress = System.Convert.ToString(miaRiga["MYADDRESS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.PagerAddress = System.Convert.ToString(miaRiga["PAGEADDRESS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.BitRate = System.Convert.ToByte(miaRiga["BITRATE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Flag.IsMaster = System.Convert.ToByte(miaRiga["ISMASTER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Flag.TBD = System.Convert.ToByte(miaRiga["TBD"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Flag.DataBit = System.Convert.ToByte(miaRiga["DATABIT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Flag.Stop = System.Convert.ToByte(miaRiga["STOP"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Flag.HandShake = System.Convert.ToByte(miaRiga["HANDSHAKE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Flag.Parity = System.Convert.ToByte(miaRiga["PARITY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Option.AppendZoneLabel = System.Convert.ToByte(miaRiga["APPENDZONELABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Option.AppendPanelLabel = System.Convert.ToByte(miaRiga["APPENDPANELLABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Option.DiscardEventLabel = System.Convert.ToByte(miaRiga["DISCARDEVENTLABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.WWO_Prg.Dummy = System.Convert.ToByte(miaRiga["WWO_DUMMY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.LogService_Prg.Format = System.Convert.ToByte(miaRiga["FORMAT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.LogService_Prg.Rts = System.Convert.ToByte(miaRiga["RTS"]);
                        // ADDRESSMASK is read as UInt16, so a stored value above 65535 raises an
                        // OverflowException.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Smart485InPrg.AddressMask = System.Convert.ToUInt16(miaRiga["ADDRESSMASK"]);
                       
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EthernetPrg.ip  = System.Convert.ToUInt32(miaRiga["IP"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EthernetPrg.netmask  =  System.Convert.ToUInt32(miaRiga["NETMASK"]);
                        
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EthernetPrg.gateway = System.Convert.ToUInt32(miaRiga["GATEWAY"]);
                       
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EthernetPrg.dns = System.Convert.ToUInt32(miaRiga["DNS"]);
                        
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EthernetPrg.com_port = System.Convert.ToUInt16(miaRiga["COMMPORT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.EthernetPrg.web_port = System.Convert.ToUInt16(miaRiga["WESERVERPORT"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Option.SupervisionType = System.Convert.ToByte(miaRiga["SUPERVISIONTYPE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Option.AppendPointAddress = System.Convert.ToByte(miaRiga["APPENDPOINTADDRESS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.ComServices.Espa444.Option.LangCode = System.Convert.ToByte(miaRiga["LANGCODE"]);
                    }

                }
                miaQuery = null;
                miaAdapter = null;                

                miaQuery = null;              
                miaDataSet = null;
                // Returns true whether or not a row was found, so the result does not tell the
                // caller that the node was left unchanged.
                return true;
            }
            catch (Exception miaErr)
            {
                MessageBox.Show(miaErr.Message);
                return false;
            }
        }

        //CCCOMLOCALPRG
        public static bool SaveCCCOMLOCALPRG(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO,  OleDbConnection miaConn)
        {
            OleDbCommand miaQuery;
            OleDbDataAdapter miaAdapter;
            DataSet miaDataSet = new DataSet();
            bool CheckPresenza=false;
            string queryString;
            try
            {                
                queryString = "";
                queryString += "SELECT * FROM CCCOMLOCALPRG " +
                                " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                                " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                " AND ID_NODO=" + ID_NODO.ToString();

                miaQuery = new OleDbCommand(queryString, miaConn);
                miaAdapter = new OleDbDataAdapter(miaQuery);
                miaAdapter.Fill(miaDataSet);

                // Whether the DELETE runs depends only on the row count of this SELECT.
                if (miaDataSet.Tables[0].Rows.Count == 0) CheckPresenza = false; else CheckPresenza = true;
                miaQuery = null;
                miaAdapter = null;

                if (CheckPresenza)
                {
                    queryString = "";
                    // Removes every row for the key, so the single insert below leaves exactly one
                    // row for the node.
                    queryString += "DELETE * FROM CCCOMLOCALPRG " +
                                    " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                                    " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                    " AND ID_NODO=" + ID_NODO.ToString();
                   
                    miaQuery = new OleDbCommand(queryString, miaConn);
                    miaQuery.ExecuteNonQuery();
                }

                queryString = "";
                // Eight columns, every value numeric, so unlike the module table no placeholders
                // or parameters are needed.
                queryString = queryString + "INSERT INTO [CCCOMLOCALPRG] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_CCCOMLOCALPRG], [PRESENCE], [DUMMY], [ENDMSGGROUPS], [DUMMY_EVAC]) values (";
                queryString = queryString + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                queryString = queryString + ID_CLUSTER.ToString() + ",";
                queryString = queryString + ID_NODO.ToString() + ",";
                // As in the module table, the row's own ID column repeats the node ID.
                queryString = queryString + ID_NODO.ToString() + ",";
                // LoadCCCOMLOCALPRG restores PRESENCE from this column and falls back to 0 when no
                // row exists.
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.Presence.ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.Dummy.ToString() + ",";
               
                // EndMsgGroups and the evacuation Dummy are read back as UInt16, while PRESENCE
                // and DUMMY are read back as bytes.
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups.ToString() + ",";
                queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalEvacPrg.Dummy.ToString();
                queryString = queryString + ")";
               
                miaQuery = new OleDbCommand(queryString, miaConn);
                miaQuery.ExecuteNonQuery();
                
                miaQuery = null;               
                miaDataSet = null;
                return true;
            }
            catch (Exception miaErr)
            {
                MessageBox.Show(miaErr.Message);
                return false;
            }
        }
        /// <summary>
        /// Fills CCOMLocalPrg of the node from the CCCOMLOCALPRG row for the given key. Only
        /// Presence is reset before reading; Dummy, EndMsgGroups and the evacuation Dummy keep
        /// their previous values when no row matches.
        /// </summary>
        public static bool LoadCCCOMLOCALPRG(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO,  OleDbConnection miaConn)
        {
           
            OleDbCommand miaQuery;
            OleDbDataAdapter miaAdapter;
            DataSet miaDataSet = new DataSet();
            try
            {
                //PER SICUREZZA SE MANCA NEL DATABASE (IL PRESENCE RIMANE A 0)
                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.Presence = 0;
                string queryString = "";
                queryString = queryString + "SELECT * FROM CCCOMLOCALPRG " +
                                            " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                            " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                            " AND ID_NODO=" + ID_NODO.ToString();
               
                miaQuery = new OleDbCommand(queryString, miaConn);
                miaAdapter = new OleDbDataAdapter(miaQuery);
                miaAdapter.Fill(miaDataSet);                
                // With no row, Presence stays at the 0 set above and the method still returns
                // true.
                if (miaDataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow miaRiga in miaDataSet.Tables[0].Rows)
                    {
                        // A stored row overrides the 0 set above; with several rows the last one
                        // wins.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.Presence = System.Convert.ToByte(miaRiga["PRESENCE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.Dummy = System.Convert.ToByte(miaRiga["DUMMY"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalEvacPrg.EndMsgGroups = System.Convert.ToUInt16(miaRiga["ENDMSGGROUPS"]);
                        // DUMMY_EVAC holds LocalEvacPrg.Dummy, kept apart from DUMMY, which holds
                        // CCOMLocalPrg.Dummy.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalEvacPrg.Dummy = System.Convert.ToUInt16(miaRiga["DUMMY_EVAC"]);
                    }

                }
                miaQuery = null;
                miaAdapter = null;

                miaQuery = null;               
                miaDataSet = null;
                return true;
            }
            catch (Exception miaErr)
            {
                MessageBox.Show(miaErr.Message);
                return false;
            }
        }       

        /// <summary>
        /// Replaces all EVACZONE rows of the node with one row per element of
        /// LocalEvacPrg.EvacZonePrg, each keyed by its array index. The number of rows written
        /// equals the array length, so an empty array leaves the node with no zone rows after the
        /// delete.
        /// </summary>
        public static bool SaveEVACZONE_CCCOM(ref Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO,  OleDbConnection miaConn)
        {
            OleDbCommand miaQuery;
            OleDbDataAdapter miaAdapter;
            DataSet miaDataSet = new DataSet();
            bool CheckPresenza=false;
            string queryString;
            try
            {
                queryString = "";
                // Same check, delete and insert order as the other two Save methods, here over the
                // zone table.
                queryString = queryString + "SELECT * FROM EVACZONE " +
                        " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                        " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                        " AND ID_NODO=" + ID_NODO.ToString();

                miaQuery = new OleDbCommand(queryString, miaConn);
                miaAdapter = new OleDbDataAdapter(miaQuery);
                miaAdapter.Fill(miaDataSet);
                
                if (miaDataSet.Tables[0].Rows.Count == 0) CheckPresenza = false; else CheckPresenza = true;
                miaQuery = null;
                miaAdapter = null;

                if (CheckPresenza)
                {
                    queryString = "";
                    // All zone rows of the node go at once, including any whose index is at or
                    // above the current array length.
                    queryString += "DELETE * FROM EVACZONE " +
                                    " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() +
                                    " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                    " AND ID_NODO=" + ID_NODO.ToString();
                   
                    miaQuery = new OleDbCommand(queryString, miaConn);
                    miaQuery.ExecuteNonQuery();
                }

                // k is both the loop index and the stored ID_EVACZONE: for an array of 3 zones,
                // rows with ID_EVACZONE 0, 1 and 2 are inserted, and LoadEVACZONE_CCCOM uses that
                // value to find the element again.
                for (int k = 0; k < RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg.Length; k++)
                {
                    queryString = "";
                    // Eleven columns, matched in order by the values appended below.
                    queryString +=  "INSERT INTO [EVACZONE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_EVACZONE], [EVACGROUPS], [MSGFORSTDBY], [MSGFORALERT], [MSGFORPREACTIVE], [MSGFORACTIVE], [SILENCEBLE], [BYBYTE]) values (";
                    queryString = queryString + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    queryString = queryString + ID_CLUSTER.ToString() + ",";
                    queryString = queryString + ID_NODO.ToString() + ",";
                    queryString = queryString + k.ToString() + ",";
                    queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[k].EvacGroups.ToString() + ",";
               
                    queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[k].Message.MsgForStdby.ToString() + ",";
                    queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[k].Message.MsgForAlert.ToString() + ",";
                    queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[k].Message.MsgForPreActive.ToString() + ",";
                    queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[k].Message.MsgForActive.ToString() + ",";                
                
                    queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[k].Flag.Silenceble.ToString() + ",";
                    // Last value, without a trailing comma, before the closing parenthesis.
                    queryString = queryString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[k].Flag.ByByte.ToString();
               
                    queryString = queryString + ")";                
                    miaQuery = new OleDbCommand(queryString, miaConn);
                    // One INSERT runs per zone. If one fails, the loop stops, the zones already
                    // inserted stay written, and the method returns false.
                    miaQuery.ExecuteNonQuery();
                    miaQuery = null;
                }
                              
                miaDataSet = null;
                return true;
            }
            catch (Exception miaErr)
            {
                MessageBox.Show(miaErr.Message);
                return false;
            }
        }
        /// <summary>
        /// Writes each EVACZONE row for the key into the EvacZonePrg element whose index equals the
        /// row's ID_EVACZONE. Elements with no matching row keep their current values, and an empty
        /// result returns true with no change.
        /// </summary>
        public static bool LoadEVACZONE_CCCOM(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
                                  
            OleDbCommand miaQuery;
            OleDbDataAdapter miaAdapter;
            DataSet miaDataSet = new DataSet();
            try
            {
                string queryString = "";
                // No space is needed after EVACZONE because the WHERE fragment begins with one.
                queryString = queryString + "SELECT * FROM EVACZONE" +
                                            " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                            " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                            " AND ID_NODO=" + ID_NODO.ToString();
                
                miaQuery = new OleDbCommand(queryString, miaConn);
                miaAdapter = new OleDbDataAdapter(miaQuery);
                miaAdapter.Fill(miaDataSet);               
                if (miaDataSet.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow miaRiga in miaDataSet.Tables[0].Rows)
                    {
                        // The stored ID_EVACZONE selects the array element. A negative value, or
                        // one at or above EvacZonePrg.Length, throws IndexOutOfRangeException,
                        // which is caught below after earlier rows have already been applied.
                        int k = System.Convert.ToInt32(miaRiga["ID_EVACZONE"]);

                        // EVACGROUPS is read as UInt16; the message and flag columns are read as
                        // bytes.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[k].EvacGroups = System.Convert.ToUInt16(miaRiga["EVACGROUPS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[k].Message.MsgForStdby = System.Convert.ToByte(miaRiga["MSGFORSTDBY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[k].Message.MsgForAlert = System.Convert.ToByte(miaRiga["MSGFORALERT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[k].Message.MsgForPreActive = System.Convert.ToByte(miaRiga["MSGFORPREACTIVE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[k].Message.MsgForActive = System.Convert.ToByte(miaRiga["MSGFORACTIVE"]);                        
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[k].Flag.Silenceble = System.Convert.ToByte(miaRiga["SILENCEBLE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].CCCom.CCOMLocalPrg.LocalEvacPrg.EvacZonePrg[k].Flag.ByByte = System.Convert.ToByte(miaRiga["BYBYTE"]);
                    }

                }
                miaQuery = null;
                miaAdapter = null;

                miaQuery = null;               
                miaDataSet = null;
                // True means the query ran, not that any zone was found.
                return true;
            }
            catch (Exception miaErr)
            {
                MessageBox.Show(miaErr.Message);
                return false;
            }
        }
        #endregion
    }
}
