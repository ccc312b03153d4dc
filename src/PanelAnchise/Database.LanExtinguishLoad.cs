/*
 * Loads one node's LAN board settings, remote LAN actions, address book and extinguishing-module
 * mappings from an OLE DB database into the shared RamGlobale tree. Each method builds a SELECT on
 * one table, filtered by solution, cluster and node plus a LAN or module id, and fills a DataSet
 * through the caller's connection. It then copies each row's columns into the slot addressed by
 * ID_CLUSTER and ID_NODO and, for list tables, by the row's own id column. The methods share only
 * RamGlobale and the connection. An error inside one shows a message box and returns false, and
 * rows already copied stay in place.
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
        /// <summary>
        /// Copies every REMOTELANACTION row for one LAN into the node's LanActionPrg table, one
        /// entry per row. RamGlobale is passed by ref so the writes reach the caller's variable
        /// even if Tag_RAM_Globale is a value type. Returns true when the query and every row
        /// conversion succeed, and false after showing the exception message.
        /// </summary>
        public static bool LoadREMOTELANACTION(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_LAN, System.Data.OleDb.OleDbConnection miaConn)
        {
            try
            {
                string sql = "";
                sql = sql + " SELECT * FROM REMOTELANACTION  ";
                // The integer ids are concatenated as text. For example, ids 1, 2, 3 and 4 give
                // "WHERE ID_SOLUZIONE=1 AND ID_CLUSTER=2 AND ID_NODO=3 AND ID_LAN=4". ID_SOLUZIONE
                // and ID_LAN only filter rows; the target in RamGlobale is chosen by ID_CLUSTER
                // and ID_NODO alone.
                sql = sql + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE + " AND ID_CLUSTER=" + ID_CLUSTER + " AND ID_NODO=" + ID_NODO + " AND ID_LAN=" + ID_LAN;

                OleDbCommand cmd = new OleDbCommand(sql, miaConn);
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                DataSet ds = new DataSet();
                // Fill opens the connection itself if it is closed and closes it again afterwards;
                // an already open connection is left open. The results land in the DataSet's first
                // table, read below as Tables[0].
                da.Fill(ds);
                // When no row matches, RamGlobale is left untouched and the method still returns
                // true.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        // The row's own id is used directly as the LanActionPrg index. An id
                        // outside the array bounds throws, the outer catch reports it, and entries
                        // written from earlier rows remain.
                        int idrl =Convert.ToInt32(r["ID_REMOTELANACTION"]);
                        // Convert.ToUInt32 and the narrower Convert calls below throw on DBNull,
                        // on negative values and on values too large for the target type. Any of
                        // these ends the whole load with false.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[idrl].MaskIP = Convert.ToUInt32(r["MASKIP"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[idrl].BodyAction.FromZone = Convert.ToUInt16(r["FROMZONE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[idrl].BodyAction.ToZone = Convert.ToUInt16(r["TOZONE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[idrl].BodyAction.FromEvent = Convert.ToByte(r["FROMEVENT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[idrl].BodyAction.ToEvent = Convert.ToByte(r["TOEVENT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[idrl].BodyAction.FromPoint = Convert.ToByte(r["FROMPOINT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[idrl].BodyAction.ToPoint = Convert.ToByte(r["TOPOINT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[idrl].BodyAction.Block = Convert.ToByte(r["BLOCK"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[idrl].BodyAction.Cluster = Convert.ToByte(r["CLUSTER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[idrl].BodyAction.Panel = Convert.ToByte(r["PANEL"]);
                        // The ref overload is called with a length of 4 and a trailing 0, the same
                        // pattern used for every fixed-size text field in this file.
                        ScriviStringa(r["CODICEEVENTO"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[idrl].BodyAction.CodiceEvento, 4, 0);

                        // This assignment runs after the ref call above. The value left in
                        // CodiceEvento is therefore the one returned by this two-argument
                        // overload.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[idrl].BodyAction.CodiceEvento = ScriviStringa(r["CODICEEVENTO"].ToString(),4);

                        // The camera number and its two presets come from their own columns,
                        // separate from BodyAction.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[idrl].Camera.camera = Convert.ToByte(r["CAMERA"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[idrl].Camera.preset1 = Convert.ToByte(r["PRESET1"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[idrl].Camera.preset2 = Convert.ToByte(r["PRESET2"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[idrl].Attach = Convert.ToByte(r["ATTACH"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[idrl].BodyIdx = Convert.ToByte(r["BODYIDX"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanActionPrg[idrl].BodyAction.Flags = Convert.ToByte(r["FLAGS"]);
                    }
                }

                cmd = null;
                da = null;
                cmd = null;
                ds = null;
                return true;
            }
            catch (Exception ex)
            {
                // The exception is not rethrown. The caller learns of the failure only through the
                // false return value, after the user dismisses the message box.
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies the LAN board configuration, network settings, service settings (web auth,
        /// e-mail, dynamic DNS, NTP, SIA) and the serial paging, evacuation and remote-evacuation
        /// fields for one node. It writes them into the node's single Lan structure. Same return
        /// and error rules as LoadREMOTELANACTION.
        /// </summary>
        public static bool LoadLAN(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_LAN, System.Data.OleDb.OleDbConnection miaConn)
        {
            try
            {
                string sql = "";
                sql = sql + " SELECT * FROM LAN ";
                sql = sql + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE + " AND ID_CLUSTER=" + ID_CLUSTER + " AND ID_NODO=" + ID_NODO+" AND ID_LAN="+ ID_LAN;

                OleDbCommand cmd = new OleDbCommand(sql, miaConn);
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                DataSet ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {

                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        int idl=Convert.ToInt32(r["ID_LAN"]);
                        // Every row writes the same Lan fields, with no per-row index. If more
                        // than one row matches, the values of the last row read are the ones kept.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.BoardCfg.SerialNumber = Convert.ToUInt32(r["SERILANUMBER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.BoardCfg.SLot = Convert.ToByte(r["SLOT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.BoardCfg.Position = Convert.ToByte(r["POSITION"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.BoardCfg.BoardCfg_Flags.Enrolled = Convert.ToByte(r["ENROLLED"]);
                        //********** LanConfigStruct
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.ip = Convert.ToUInt32(r["IP"]);
                        // The address fields are read as unsigned 32-bit numbers, so each column
                        // must hold a non-negative integer no larger than uint.MaxValue.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.subnet_mask = Convert.ToUInt32(r["SUBNETMASK"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.gateway = Convert.ToUInt32(r["GATEWAY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.dns = Convert.ToUInt32(r["DNS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.com_port = Convert.ToUInt16(r["COMPORT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.web_port = Convert.ToUInt16(r["WEBPORT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.ssl_port = Convert.ToUInt16(r["SSLPORT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.Regulator = Convert.ToByte(r["REGULATOR"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.Flags = Convert.ToByte(r["FLAGS"]);
                        // Columns MAC1 to MAC6 fill MAC indices 0 to 5 in order. Each must fit in
                        // a byte, from 0 to 255.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.MAC[0] = Convert.ToByte(r["MAC1"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.MAC[1] = Convert.ToByte(r["MAC2"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.MAC[2] = Convert.ToByte(r["MAC3"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.MAC[3] = Convert.ToByte(r["MAC4"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.MAC[4] = Convert.ToByte(r["MAC5"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.MAC[5] = Convert.ToByte(r["MAC6"]);
                        //********** LanServiceStruct
                        //auth
                        ScriviStringa(r["USERWEB"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.auth.user,50, 0);
                        ScriviStringa(r["PASSWEB"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.auth.pass, 50, 0);
                        //email
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.email.smtp_port = Convert.ToUInt16(r["SMTPORT"]);
                        // The length passed to each ScriviStringa call differs by field: 100 for
                        // SMTP host, user and sender, and 50 for password and subject.
                        ScriviStringa(r["SMTP"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.email.smtp, 100, 0);
                        ScriviStringa(r["USERSMTP"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.email.user, 100, 0);
                        ScriviStringa(r["PASSSMTP"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.email.pass, 50, 0);
                        ScriviStringa(r["SENDER"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.email.sender, 100, 0);
                        ScriviStringa(r["SUBJECT"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.email.subject, 50, 0);

                        // This is an unboxing cast from the cell object, not a Convert call. It
                        // throws InvalidCastException unless the boxed column value has exactly
                        // the enum's underlying type, and DBNull always fails it.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.email.ssl = (T_SSL_Mode)r["SSLMODE"];
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.email.auth = (AnchiseGeneral.T_AutenticationMode)r["AUTHMODE"];
                        //ddns
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.ddns.refresh = Convert.ToUInt16(r["REFRESHDNS"]);
                        ScriviStringa(r["DOMINIODNS"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.ddns.domain, 100, 0);
                        ScriviStringa(r["USERDNS"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.ddns.user, 50, 0);
                        ScriviStringa(r["PASSDNS"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.ddns.pass, 50, 0);
                        // The same exact-type unboxing rule applies to the DNS protocol column.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.ddns.proto = (ddns_proto_t)r["PROTODNS"];
                        //ntp
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.ntp.refresh = Convert.ToUInt32(r["REFRESHNTP"]);
                        // All 100 server entries are set to zero before the string is written. No
                        // earlier content is left in entries that the call below does not reach.
                        for (int i = 0; i < 100; i++)  RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.ntp.server[i] = 0;

                        ScriviStringa(r["SERVERNTP"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.ntp.server, 100, 0);
                        //alarmsia
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.SIAFlag.SIAFlags = Convert.ToByte(r["SIAFLAGS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.SIAFlag.Period = Convert.ToUInt16(r["PERIOD"]);
                        //timezone
                        ScriviStringa(r["TIMEZONE"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.TimeZone, 100, 0);
                        //********** End of LanServiceStruct

                        //********** LANEspa444Struct
                        //indirizzo IP
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.MyAddress = Convert.ToString(r["MYADDRESS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.PagerAddress = Convert.ToString(r["PAGEADDRESS"]);
                        // Port and bit rate are stored as single bytes, so the columns must hold
                        // values from 0 to 255.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Port = Convert.ToByte(r["PORT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.BitRate = Convert.ToByte(r["BITRATE"]);
                        //bit dei flag
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Flag.IsMaster = Convert.ToByte(r["ISMASTER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Flag.TBD = Convert.ToByte(r["TBD"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Flag.DataBit = Convert.ToByte(r["DATABIT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Flag.Stop = Convert.ToByte(r["STOP"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Flag.HandShake = Convert.ToByte(r["HANDSHAKE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Flag.Parity = Convert.ToByte(r["PARITY"]);
                        //opzioni
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Option.AppendZoneLabel = Convert.ToByte(r["APPENDZONELABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Option.AppendPanelLabel = Convert.ToByte(r["APPENDPANELLABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Future = Convert.ToUInt16(r["FUTURE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Option.DiscardEventLabel = Convert.ToByte(r["DISCARDEVENTLABEL"]);
                        //********** End of LANEspa444Struct

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.device_name = Convert.ToString(r["DEVICENAME"]);
                        // DEVICEID is the only value in this block read as a signed 32-bit
                        // integer.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.device_id = Convert.ToInt32(r["DEVICEID"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.EvacPrg.EndMsgGroups = Convert.ToUInt16(r["ENDMSGGROUPS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.bacnet_pass = Convert.ToString(r["BACNETPASS"]);
                        //remote evac
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.RemoteEvacPrg.IP = Convert.ToUInt32(r["REMOTEEVAC_IP"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.RemoteEvacPrg.Port = Convert.ToUInt16(r["REMOTEEVAC_PORT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.RemoteEvacPrg.Type = Convert.ToByte(r["REMOTEEVAC_TYPE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.RemoteEvacPrg.ZoneNumber = Convert.ToByte(r["REMOTEEVAC_ZONENUMBER"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.EvacPrg.Dummy = Convert.ToUInt16(r["DUMMY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Option.SupervisionType = Convert.ToByte(r["SUPERVISIONTYPE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Option.AppendPointAddress = Convert.ToByte(r["APPENDPOINTADDRESS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Option.LangCode = Convert.ToByte(r["LANGCODE"]);
                        // SIA_type is set here, after the unrelated fields above, but it lands in
                        // the same SIAFlag structure filled earlier with SIAFLAGS and PERIOD.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.SIAFlag.SIA_type = Convert.ToByte(r["SIA_TYPE"]);

                    }
                }

                cmd = null;
                da = null;
                cmd = null;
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
        /// Copies every ADDRESSBOOK row for one LAN into the node's Recipient table, indexed by
        /// ID_ADDRESSBOOK. Each row carries label, type, address, client code, port, encryption and
        /// a key that is parsed from a dash-separated text column. Same return and error rules as
        /// the other loaders, except that key parsing errors are absorbed per row.
        /// </summary>
        public static bool LoadADDRESSBOOK(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_LAN, System.Data.OleDb.OleDbConnection miaConn)
        {
            try
            {
                string sql = "";
                sql = sql + " SELECT * FROM ADDRESSBOOK ";
                sql = sql + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE + " AND ID_CLUSTER=" + ID_CLUSTER + " AND ID_NODO=" + ID_NODO + " AND ID_LAN=" + ID_LAN;

                OleDbCommand cmd = new OleDbCommand(sql, miaConn);
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                DataSet ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {

                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        // As in the other loaders, an id beyond the Recipient array ends the whole
                        // load with false. Recipients written before it stay filled.
                        int ida = Convert.ToInt32(r["ID_ADDRESSBOOK"]);

                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.AddressBook.Recipient[ida].Label = Convert.ToString(r["LABEL"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.AddressBook.Recipient[ida].Tipo = Convert.ToByte(r["TIPO"]);
                        // The address is written with a length of 100 and the client code with a
                        // length of 6.
                        ScriviStringa(r["ADDRESS"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.AddressBook.Recipient[ida].Address,100, 0);

                        ScriviStringa(r["CODICECLIENTE"].ToString(), ref RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.AddressBook.Recipient[ida].CodCliente,6, 0);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.AddressBook.Recipient[ida].Port = Convert.ToUInt16(r["PORT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.AddressBook.Recipient[ida].Encryption = Convert.ToByte(r["ENCRYPTION"]);

                        // All 32 key bytes are cleared first. A shorter or empty KEY column then
                        // leaves the remaining bytes at zero instead of keeping values from a
                        // previous load.
                        for (int j = 0; j < 32; j++)
                        {
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.AddressBook.Recipient[ida].Key[j] = 0;
                        }

                        // This inner try confines key parsing errors to this row's key. The rest
                        // of the recipient and later rows still load, and the method can still
                        // return true.
                        try
                        {
                            string[] elencobyte;
                            // The KEY text is split on '-'. For example, "0A-1F" gives the parts
                            // "0A" and "1F", written to Key[0] and Key[1]. An empty cell gives a
                            // single empty part and writes nothing.
                            elencobyte = r["KEY"].ToString().Split('-');
                            for (int j = 0; j < elencobyte.Length; j++)
                            {
                                // Empty parts are skipped, but j still advances, so byte positions
                                // keep their place. For example, "0A--1F" writes Key[0] and Key[2]
                                // and leaves Key[1] at zero.
                                if (elencobyte[j] != "")
                                {
                                    // Each part goes through ConvertAny2Any with the arguments 16
                                    // and 10, then through Convert.ToByte. A failure here stops
                                    // the key at this byte: earlier bytes keep their values and
                                    // later ones stay zero.
                                    RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.AddressBook.Recipient[ida].Key[j] = Convert.ToByte(AnchiseFunction.ConvertAny2Any(elencobyte[j], 16, 10));
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                    }
                }

                cmd = null;
                da = null;
                cmd = null;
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
        /// Copies the ZONETOEXT rows of one extinguishing module, setting a number and a zone for
        /// each row's index. The node's MODELLO decides which of two structures receives them. Same
        /// return and error rules as the other loaders.
        /// </summary>
        public static bool LoadZONETOEXT(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_EXTINGUISHMODULE, System.Data.OleDb.OleDbConnection miaConn)
        {
            try
            {
                string sql = "";
                sql = sql + " SELECT * FROM ZONETOEXT  ";
                sql = sql + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE + " AND ID_CLUSTER=" + ID_CLUSTER + " AND ID_NODO=" + ID_NODO + " AND ID_EXTINGUISHMODULE=" + ID_EXTINGUISHMODULE;

                OleDbCommand cmd = new OleDbCommand(sql, miaConn);
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                DataSet ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {                 
                    // The string comparison is exact and case-sensitive. Only these two model
                    // strings select the per-module Extinguish array; any other value, including
                    // null, takes the else branch.
                    if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO =="PRAESIDIA" || RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        foreach (DataRow r in ds.Tables[0].Rows)
                        {
                            int idz = Convert.ToInt32(r["ID_ZONETOEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelModule.ZoneToExt[idz].Number=Convert.ToByte(r["NUMBER"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelModule.ZoneToExt[idz].Zona=  Convert.ToUInt16(r["ZONA"]);
                        }
                    }
                    else
                    {
                        // In this branch the rows go to the node's single ExtinguishCompact
                        // structure. ID_EXTINGUISHMODULE still filters the query but does not
                        // choose the target.
                        foreach (DataRow r in ds.Tables[0].Rows)
                        {
                            int idz = Convert.ToInt32(r["ID_ZONETOEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelModule.ZoneToExt[idz].Number  = Convert.ToByte(r["NUMBER"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelModule.ZoneToExt[idz].Zona = Convert.ToUInt16(r["ZONA"]);
                        }
                    }
                }

                cmd = null;
                da = null;
                cmd = null;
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
        /// Copies the POINTTOEXT rows of one extinguishing module, setting block, point and
        /// function for each row's index. It uses the same MODELLO branching as LoadZONETOEXT and
        /// the same return and error rules.
        /// </summary>
        public static bool LoadPOINTTOEXT(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_EXTINGUISHMODULE, System.Data.OleDb.OleDbConnection miaConn)
        {
            try
            {
                string sql = "";
                sql = sql + " SELECT * FROM POINTTOEXT  ";
                sql = sql + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE + " AND ID_CLUSTER=" + ID_CLUSTER + " AND ID_NODO=" + ID_NODO + " AND ID_EXTINGUISHMODULE=" + ID_EXTINGUISHMODULE;

                OleDbCommand cmd = new OleDbCommand(sql, miaConn);
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                DataSet ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // This is the same exact match on the two model strings as in LoadZONETOEXT. A
                    // node whose MODELLO differs gets its rows in ExtinguishCompact.
                    if (RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA" || RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].MODELLO == "PRAESIDIA-ULTRA")
                    {
                        foreach (DataRow r in ds.Tables[0].Rows)
                        {
                            int idp = Convert.ToInt32(r["ID_POINTTOEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelModule.PointToExt[idp].Block = Convert.ToByte(r["BLOCK"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelModule.PointToExt[idp].Point = Convert.ToByte(r["POINT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].PanelModule.PointToExt[idp].Function = Convert.ToByte(r["FUNCTION"]);
                        }
                    }
                    else
                    {
                        foreach (DataRow r in ds.Tables[0].Rows)
                        {
                            // The compact target is shared by the whole node. Rows loaded for
                            // different module ids with the same ID_POINTTOEXT therefore land in
                            // the same entry, and the later load's values are kept.
                            int idp = Convert.ToInt32(r["ID_POINTTOEXT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelModule.PointToExt[idp].Block = Convert.ToByte(r["BLOCK"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelModule.PointToExt[idp].Point = Convert.ToByte(r["POINT"]);
                            RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].ExtinguishCompact.PanelModule.PointToExt[idp].Function = Convert.ToByte(r["FUNCTION"]);
                        }
                    }
                }

                cmd = null;
                da = null;
                cmd = null;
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
        /// Copies the POINTTOZONEEXT rows of one extinguishing module into that module's ModuleOnly
        /// table, setting block, point and zone for each row's index. Unlike the two loaders above,
        /// this method has no model check: the rows always go to the Extinguish entry selected by
        /// ID_EXTINGUISHMODULE.
        /// </summary>
        public static bool LoadPOINTTOZONEEXT(ref Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, int ID_EXTINGUISHMODULE, System.Data.OleDb.OleDbConnection miaConn)
        {
            try
            {
                string sql = "";
                sql = sql + " SELECT * FROM POINTTOZONEEXT  ";
                sql = sql + " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE + " AND ID_CLUSTER=" + ID_CLUSTER + " AND ID_NODO=" + ID_NODO + " AND ID_EXTINGUISHMODULE=" + ID_EXTINGUISHMODULE;

                OleDbCommand cmd = new OleDbCommand(sql, miaConn);
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                DataSet ds = new DataSet();
                da.Fill(ds);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow r in ds.Tables[0].Rows)
                    {
                        int idpz = Convert.ToInt32(r["ID_POINTTOZONEEXT"]);
                        // ID_EXTINGUISHMODULE and the row id are both used as array indexes. If
                        // either is outside its array, the load ends with false, and entries from
                        // earlier rows stay written.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PointToZoneExt[idpz].Block = Convert.ToByte(r["BLOCK"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PointToZoneExt[idpz].Point = Convert.ToByte(r["POINT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Extinguish[ID_EXTINGUISHMODULE].ModuleOnly.PointToZoneExt[idpz].Zona = Convert.ToUInt16(r["ZONA"]);
                    }
                }

                cmd = null;
                da = null;
                cmd = null;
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
