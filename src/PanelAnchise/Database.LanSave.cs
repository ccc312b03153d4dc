/*
 * Persists and restores per-node settings of a panel network in an OLE DB database. Values are
 * read from, or written into, the RamGlobale structure, indexed by cluster and node. Each save
 * method selects the rows matching the solution, cluster and node keys and deletes them when any
 * exist, then inserts fresh rows built as SQL text from the in-memory configuration. The two load
 * methods run the same kind of keyed SELECT and copy each row back into memory. Every method
 * catches any exception, shows its message in a message box and returns false, otherwise true; the
 * save methods need miaConn already open, because BeginTransaction and ExecuteNonQuery do not open
 * it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using Ionic.Zip;
using System.Security.AccessControl;

namespace PanelAnchise
{
    partial class Database
    {
        /// <summary>
        /// Doubles each single quote so a text value can sit inside a quoted SQL literal: it's
        /// becomes it''s. A null input gives an empty string, so the column is stored as ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Replaces the single LAN row for this solution, cluster and node with one built from
        /// RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan. The solution key comes from
        /// RamGlobale.Soluzione, not from a parameter. A cluster or node index out of range throws
        /// inside the try, so the method reports the message and returns false.
        /// </summary>
        public static bool SaveLAN(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet miaDATASET = new DataSet();

            string strSQLString;

            bool ISNEW;
            // Starts as null so the catch can tell whether a transaction was ever begun.
            OleDbTransaction miaTrans = null;

            try
            {
                strSQLString = "";
                // With ID_SOLUZIONE 3, cluster 1 and node 2 the query ends in WHERE ID_SOLUZIONE=3
                // AND ID_CLUSTER=1 AND ID_NODO=2. The keys are integers, so they go in unquoted.
                strSQLString = strSQLString + "SELECT * FROM LAN " +
                " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                // This SELECT runs before BeginTransaction and is not part of it; it only decides
                // whether a DELETE is needed.
                myCommand = new OleDbCommand(strSQLString, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);
                myAdapter.Fill(miaDATASET);

                // Fill creates Tables[0] even when no row matches, so the count is safe to read.
                // ISNEW is true when at least one row already exists, and only then does the
                // DELETE below run.
                if (miaDATASET.Tables[0].Rows.Count == 0)
                    ISNEW = false;
                else
                    ISNEW = true;
                myCommand = null;
                myAdapter = null;

                // A transaction covers these two steps. If the INSERT below throws, the DELETE is
                // rolled back and the method returns false.
                miaTrans = miaConn.BeginTransaction();
                if (ISNEW)
                {
                    strSQLString = "";
                    strSQLString = strSQLString
                    + "DELETE * FROM LAN " +
                    " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                    + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    // The transaction is passed as the third argument; while a local transaction
                    // is pending on the connection, OleDb refuses to execute a command that does
                    // not carry it.
                    myCommand = new OleDbCommand(strSQLString, miaConn, miaTrans);
                    myCommand.ExecuteNonQuery();
                }



                strSQLString = "";

                // The values appended below must follow this column list one for one and in the
                // same order. Each is followed by a comma except the last, SIA_TYPE, after which
                // the closing parenthesis is added. Numeric fields are written bare and text
                // fields inside single quotes.
                strSQLString = strSQLString +
                "INSERT INTO [LAN] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_LAN], [SERILANUMBER], [SLOT], [POSITION], [ENROLLED], [IP], [SUBNETMASK], [GATEWAY], [DNS], [COMPORT], [WEBPORT], [SSLPORT], [REGULATOR], [FLAGS], [MAC1], [MAC2], [MAC3], [MAC4], [MAC5], [MAC6], [USERWEB], [PASSWEB], [SMTPORT], [SMTP], [USERSMTP], [PASSSMTP], [SENDER], [SUBJECT], [SSLMODE], [AUTHMODE], [REFRESHDNS], [DOMINIODNS], [USERDNS], [PASSDNS],[PROTODNS], [REFRESHNTP], [SERVERNTP], [SIAFLAGS], [PERIOD], [TIMEZONE], [MYADDRESS],[PAGEADDRESS],[PORT],[BITRATE],[ISMASTER],[TBD],[DATABIT],[STOP],[HANDSHAKE],[PARITY],[APPENDZONELABEL],[APPENDPANELLABEL], [FUTURE], [DISCARDEVENTLABEL],[DEVICENAME], [DEVICEID], [ENDMSGGROUPS], [BACNETPASS],[REMOTEEVAC_IP], [REMOTEEVAC_PORT], [REMOTEEVAC_TYPE], [REMOTEEVAC_ZONENUMBER],[DUMMY], [SUPERVISIONTYPE], [APPENDPOINTADDRESS], [LANGCODE], [SIA_TYPE])" +
                " values (";
                strSQLString = strSQLString + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                strSQLString = strSQLString + ID_CLUSTER.ToString() + ",";
                strSQLString = strSQLString + ID_NODO.ToString() + ",";
                // The node number is written a second time, as the ID_LAN value.
                strSQLString = strSQLString + ID_NODO.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.BoardCfg.SerialNumber.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.BoardCfg.SLot.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.BoardCfg.Position.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.BoardCfg.BoardCfg_Flags.Enrolled.ToString() + ",";
                // The address fields ip, subnet_mask, gateway and dns are appended unquoted, so
                // their ToString must give text the SQL parser accepts as a number.
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.ip.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.subnet_mask.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.gateway.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.dns.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.com_port.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.web_port.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.ssl_port.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.Regulator.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.Flags.ToString() + ",";
                // The six MAC bytes are read from indexes 0 to 5 and stored as separate decimal
                // numbers in MAC1 to MAC6.
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.MAC[0].ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.MAC[1].ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.MAC[2].ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.MAC[3].ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.MAC[4].ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanConfig.MAC[5].ToString() + ",";

                // strTesto is cleared before each LeggiStringa call and receives the text through
                // ref. The last argument varies by field (50 or 100). The result is escaped and
                // wrapped in quotes.
                string strTesto = "";
                LeggiStringa(ref strTesto, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.auth.user, 0, 50);
                strSQLString = strSQLString + "\'" + EscapeSql(strTesto) + "\',";
                strTesto = "";
                LeggiStringa(ref strTesto, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.auth.pass, 0, 50);
                strSQLString = strSQLString + "\'" + EscapeSql(strTesto) + "\',";

                strTesto = "";
                // SMTPORT is numeric and sits between PASSWEB and SMTP in the column list, so it
                // is appended before the SMTP server text.
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.email.smtp_port.ToString() + ",";
                LeggiStringa(ref strTesto, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.email.smtp, 0, 100);
                strSQLString = strSQLString + "\'" + EscapeSql(strTesto) + "\',";
                strTesto = "";
                LeggiStringa(ref strTesto, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.email.user, 0, 100);
                strSQLString = strSQLString + "\'" + EscapeSql(strTesto) + "\',";
                strTesto = "";
                LeggiStringa(ref strTesto, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.email.pass, 0, 50);
                strSQLString = strSQLString + "\'" + EscapeSql(strTesto) + "\',";
                strTesto = "";
                LeggiStringa(ref strTesto, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.email.sender, 0, 100);
                strSQLString = strSQLString + "\'" + EscapeSql(strTesto) + "\',";
                strTesto = "";
                LeggiStringa(ref strTesto, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.email.subject, 0, 50);
                strSQLString = strSQLString + "\'" + EscapeSql(strTesto) + "\',";
                strTesto = "";
                // The cast to byte makes these values print as digits. Without it, ToString would
                // go through the field's own type, which could produce text the numeric column
                // rejects.
                strSQLString = strSQLString + ((byte)RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.email.ssl).ToString() + ",";
                strSQLString = strSQLString + ((byte)RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.email.auth).ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.ddns.refresh.ToString() + ",";
                // strTesto was already cleared after the subject was written, so this read starts
                // from an empty string even though numeric values came in between.
                LeggiStringa(ref strTesto, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.ddns.domain, 0, 100);
                strSQLString = strSQLString + "\'" + EscapeSql(strTesto) + "\',";
                strTesto = "";
                LeggiStringa(ref strTesto, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.ddns.user, 0, 50);
                strSQLString = strSQLString + "\'" + EscapeSql(strTesto) + "\',";
                strTesto = "";
                LeggiStringa(ref strTesto, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.ddns.pass, 0, 50);
                strSQLString = strSQLString + "\'" + EscapeSql(strTesto) + "\',";
                strSQLString = strSQLString + ((byte)RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.ddns.proto).ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.ntp.refresh.ToString() + ",";
                strTesto = "";
                LeggiStringa(ref strTesto, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.ntp.server, 0, 100);
                strSQLString = strSQLString + "\'" + EscapeSql(strTesto) + "\',";
                // SIAFLAGS and PERIOD come from SIAFlag here. SIA_type from the same structure is
                // written last, to match the end of the column list.
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.SIAFlag.SIAFlags.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.SIAFlag.Period.ToString() + ",";
                strTesto = "";
                LeggiStringa(ref strTesto, RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.TimeZone, 0, 100);
                strSQLString = strSQLString + "\'" + EscapeSql(strTesto) + "\',";

                // These two addresses are copied as they stand rather than through LeggiStringa.
                // Anything from the first NUL character onward is cut off, so ab followed by two
                // NULs is stored as ab, while a string with no NUL is kept whole. A null address
                // throws at Contains and ends in the catch.
                strTesto = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.MyAddress;
                if (strTesto.Contains("\0"))
                    strTesto = strTesto.Substring(0, strTesto.IndexOf('\0'));
                strSQLString = strSQLString + "\'" + EscapeSql(strTesto) + "\',";

                strTesto = RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.PagerAddress;
                if (strTesto.Contains("\0"))
                    strTesto = strTesto.Substring(0, strTesto.IndexOf('\0'));
                strSQLString = strSQLString + "\'" + EscapeSql(strTesto) + "\',";

                // Port, bit rate and the serial-line flags from Espa444 follow as bare numbers, in
                // the column order PORT, BITRATE, ISMASTER, TBD, DATABIT, STOP, HANDSHAKE, PARITY.
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Port.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.BitRate.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Flag.IsMaster.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Flag.TBD.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Flag.DataBit.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Flag.Stop.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Flag.HandShake.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Flag.Parity.ToString() + ",";

                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Option.AppendZoneLabel.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Option.AppendPanelLabel.ToString() + ",";
                // FUTURE lies between APPENDPANELLABEL and DISCARDEVENTLABEL in the column list,
                // so Future is appended between the Option fields.
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Future.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Option.DiscardEventLabel.ToString() + ",";
                // device_name and bacnet_pass are escaped directly, without NUL trimming; a null
                // value becomes ''.
                strSQLString = strSQLString + "\'" + EscapeSql(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.device_name) + "\'" + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.device_id.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.EvacPrg.EndMsgGroups.ToString() + ",";
                strSQLString = strSQLString + "\'" + EscapeSql(RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.bacnet_pass) + "\'" + ",";
                // These four RemoteEvacPrg values fill the REMOTEEVAC_ columns. ZoneNumber here is
                // the same value SaveEVACZONE uses as its row count.
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.RemoteEvacPrg.IP.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.RemoteEvacPrg.Port.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.RemoteEvacPrg.Type.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.RemoteEvacPrg.ZoneNumber.ToString() + ",";
                strSQLString = strSQLString + ((byte)RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.EvacPrg.Dummy).ToString() + ",";

                // These three Option fields follow DUMMY in the column list, which is why they
                // come after the evacuation values rather than with the other Option fields.
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Option.SupervisionType.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Option.AppendPointAddress.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.Espa444.Option.LangCode.ToString() + ",";
                strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.LanServices.SIAFlag.SIA_type.ToString();
                 
                strSQLString= strSQLString + ")";

                myCommand = new OleDbCommand(strSQLString, miaConn, miaTrans);
                myCommand.ExecuteNonQuery();
                // Only here do the deletion and the new row become permanent, together.
                miaTrans.Commit();
                myCommand = null;
                miaDATASET = null;
                return (true);
            }
            catch (Exception ex)
            {
                // miaTrans is still null when the SELECT or BeginTransaction failed, and its
                // Connection becomes null once the transaction has been committed or rolled back.
                // Rollback is therefore called only on a transaction still pending.
                if (miaTrans != null && miaTrans.Connection != null)
                    miaTrans.Rollback();
                MessageBox.Show(ex.Message);
                return (false);
            }
        }

        /// <summary>
        /// Copies each EVACZONE row for the given keys into EvacZonePrg, using the row's
        /// ID_EVACZONE as the array index. Here the solution key is a parameter, not
        /// RamGlobale.Soluzione. Zones without a row keep their current in-memory values, and a
        /// query returning no rows still gives true.
        /// </summary>
        public static bool LoadEVACZONE(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet miaDATASET = new DataSet();
            string strSQLString;

            try
            {
                strSQLString = "";
                strSQLString = strSQLString + "SELECT * FROM EVACZONE" +
                                              " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                              " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                              " AND ID_NODO=" + ID_NODO.ToString();
                myCommand = new OleDbCommand(strSQLString, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);
                myAdapter.Fill(miaDATASET);

                if (miaDATASET.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in miaDATASET.Tables[0].Rows)
                    {
                        int ID_MODBUS;

                        // An ID_EVACZONE outside the bounds of EvacZonePrg throws, and the method
                        // returns false after any earlier rows have already been copied into
                        // memory.
                        ID_MODBUS = Convert.ToInt32(dr["ID_EVACZONE"]);


                        // Convert.ToUInt16 and Convert.ToByte throw on DBNull and on values beyond
                        // their range; either case ends the load with false.
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.EvacPrg.EvacZonePrg[ID_MODBUS].EvacGroups = Convert.ToUInt16(dr["EVACGROUPS"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.EvacPrg.EvacZonePrg[ID_MODBUS].Message.MsgForStdby = Convert.ToByte(dr["MSGFORSTDBY"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.EvacPrg.EvacZonePrg[ID_MODBUS].Message.MsgForAlert = Convert.ToByte(dr["MSGFORALERT"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.EvacPrg.EvacZonePrg[ID_MODBUS].Message.MsgForPreActive = Convert.ToByte(dr["MSGFORPREACTIVE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.EvacPrg.EvacZonePrg[ID_MODBUS].Message.MsgForActive = Convert.ToByte(dr["MSGFORACTIVE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.EvacPrg.EvacZonePrg[ID_MODBUS].Flag.Silenceble = Convert.ToByte(dr["SILENCEBLE"]);
                        RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.EvacPrg.EvacZonePrg[ID_MODBUS].Flag.ByByte = Convert.ToByte(dr["BYBYTE"]);
                    }
                }
                myAdapter = null;
                myCommand = null;
                myCommand = null;
                miaDATASET = null;
                return (true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return (false);
            }
        }

        /// <summary>
        /// Replaces the EVACZONE rows for this node with one row per zone index, from 0 up to
        /// RemoteEvacPrg.ZoneNumber minus 1. As in the other save methods, the solution key comes
        /// from RamGlobale.Soluzione.
        /// </summary>
        public static bool SaveEVACZONE(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet miaDATASET = new DataSet();
            string strSQLString;

            bool ISNEW;
            try
            {
                strSQLString = "";

                strSQLString = strSQLString + "SELECT * FROM EVACZONE " +
                " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                myCommand = new OleDbCommand(strSQLString, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);
                myAdapter.Fill(miaDATASET);

                // ISNEW is true when rows already exist for this node, and only then is the DELETE
                // sent.
                if (miaDATASET.Tables[0].Rows.Count == 0)
                    ISNEW = false;
                else
                    ISNEW = true;
                myCommand = null;
                myAdapter = null;


                if (ISNEW)
                {
                    strSQLString = "";
                    strSQLString = strSQLString
                    + "DELETE * FROM EVACZONE " +
                    " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                    + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    myCommand = new OleDbCommand(strSQLString, miaConn);
                    myCommand.ExecuteNonQuery();

                }

                // With ZoneNumber 3, rows with ID_EVACZONE 0, 1 and 2 are written from
                // EvacZonePrg[0] to EvacZonePrg[2]. With ZoneNumber 0, no row is inserted, so the
                // node has none left after the delete. A ZoneNumber larger than EvacZonePrg throws
                // and the method returns false.
                for (int i = 0; i < RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.RemoteEvacPrg.ZoneNumber; i++)
                {
                    strSQLString = "";

                    strSQLString = strSQLString +
                    "INSERT INTO [EVACZONE] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_EVACZONE], [EVACGROUPS], [MSGFORSTDBY], [MSGFORALERT], [MSGFORPREACTIVE], [MSGFORACTIVE], [SILENCEBLE], [BYBYTE])" +
                    " values (";
                    strSQLString = strSQLString + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                    strSQLString = strSQLString + ID_CLUSTER.ToString() + ",";
                    strSQLString = strSQLString + ID_NODO.ToString() + ",";
                    // The loop index is stored as ID_EVACZONE, which LoadEVACZONE uses as the
                    // array index when it reads the row back.
                    strSQLString = strSQLString + i.ToString() + ",";
                    strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.EvacPrg.EvacZonePrg[i].EvacGroups.ToString() + ",";
                    strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.EvacPrg.EvacZonePrg[i].Message.MsgForStdby.ToString() + ",";
                    strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.EvacPrg.EvacZonePrg[i].Message.MsgForAlert.ToString() + ",";
                    strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.EvacPrg.EvacZonePrg[i].Message.MsgForPreActive.ToString() + ",";
                    strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.EvacPrg.EvacZonePrg[i].Message.MsgForActive.ToString() + ",";
                    strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.EvacPrg.EvacZonePrg[i].Flag.Silenceble.ToString() + ",";
                    strSQLString = strSQLString + RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Lan.EvacPrg.EvacZonePrg[i].Flag.ByByte.ToString() + ")";
                    
                    // Each zone is sent as its own INSERT statement, one ExecuteNonQuery per row.
                    myCommand = new OleDbCommand(strSQLString, miaConn);
                    myCommand.ExecuteNonQuery();
                    myCommand = null;
                }
                
                miaDATASET = null;
                return (true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return (false);
            }
        }

        /// <summary>
        /// Replaces the BACNET rows for this node with one row for each entry in the node's four
        /// lists Bacnet_lsp, Bacnet_lsz, Bacnet_bo and Bacnet_bi. All four lists share one table
        /// and are told apart by the TIPO_BACNET value 1, 2, 3 or 4. An empty list adds no rows.
        /// </summary>
        public static bool SaveBACNET(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {
            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet miaDATASET = new DataSet();
            string strSQLString;

            bool ISNEW;
            try
            {
                strSQLString = "";

                strSQLString = strSQLString + "SELECT * FROM BACNET " +
                " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();

                myCommand = new OleDbCommand(strSQLString, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);
                myAdapter.Fill(miaDATASET);

                if (miaDATASET.Tables[0].Rows.Count == 0)
                    ISNEW = false;
                else
                    ISNEW = true;
                myCommand = null;
                myAdapter = null;

                // The delete runs only when the earlier SELECT found rows; the four loops below
                // then write the current lists in full.
                if (ISNEW)
                {
                    strSQLString = "";
                    strSQLString = strSQLString
                    + "DELETE * FROM BACNET " +
                    " WHERE ID_SOLUZIONE=" + RamGlobale.Soluzione.ID_SOLUZIONE.ToString()
                    + " AND ID_CLUSTER=" + ID_CLUSTER.ToString() + " AND ID_NODO=" + ID_NODO.ToString();
                    myCommand = new OleDbCommand(strSQLString, miaConn);
                    myCommand.ExecuteNonQuery();
                }


                // Entries from this list get TIPO_BACNET 1 and a ZONA of 0, since they carry a
                // type and counter but no zone.
                foreach (AnchiseGeneral.T_Bacnet_lsp item in RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Bacnet_lsp)
                {

                        strSQLString = "";

                        strSQLString = strSQLString +
                        "INSERT INTO [BACNET] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_LAN], [TIPO_BACNET], [INDEX], [TYPE], [COUNTER], [PANEL], [ZONA], [LABEL])" +
                        " values (";
                        strSQLString = strSQLString + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        strSQLString = strSQLString + ID_CLUSTER.ToString() + ",";
                        strSQLString = strSQLString + ID_NODO.ToString() + ",";
                        // As in SaveLAN, the node number also fills ID_LAN.
                        strSQLString = strSQLString + ID_NODO.ToString() + ",";
                        strSQLString = strSQLString + "1,";
                        strSQLString = strSQLString + item.index.ToString() + ",";
                        strSQLString = strSQLString + item.Type.ToString() + ",";
                        strSQLString = strSQLString + item.Counter.ToString() + ",";
                        strSQLString = strSQLString + item.Panel.ToString() + ",";
                        strSQLString = strSQLString + "0,";
                        // The text returned by saveLabel is placed between quotes as the final
                        // value and followed by the closing parenthesis.
                        strSQLString = strSQLString + "\'" + saveLabel(item.Label) + "\')";

                        myCommand = new OleDbCommand(strSQLString, miaConn);
                        myCommand.ExecuteNonQuery();
                        myCommand = null;
                }

                // Entries from this list get TIPO_BACNET 2. They carry a zone but no type or
                // counter, so TYPE and COUNTER are written as 0 and ZONA takes item.Zona.
                foreach (AnchiseGeneral.T_Bacnet_lsz item in RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Bacnet_lsz)
                {
                        strSQLString = "";

                        strSQLString = strSQLString +
                        "INSERT INTO [BACNET] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_LAN], [TIPO_BACNET], [INDEX], [TYPE], [COUNTER], [PANEL], [ZONA], [LABEL])" +
                        " values (";
                        strSQLString = strSQLString + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        strSQLString = strSQLString + ID_CLUSTER.ToString() + ",";
                        strSQLString = strSQLString + ID_NODO.ToString() + ",";
                        strSQLString = strSQLString + ID_NODO.ToString() + ",";
                        strSQLString = strSQLString + "2,";
                        strSQLString = strSQLString + item.index.ToString() + ",";
                        strSQLString = strSQLString + "0,";
                        strSQLString = strSQLString + "0,";
                        strSQLString = strSQLString + item.Panel.ToString() + ",";
                        strSQLString = strSQLString + item.Zona.ToString() + ",";
                        strSQLString = strSQLString + "\'" + saveLabel(item.Label) + "\')";

                        myCommand = new OleDbCommand(strSQLString, miaConn);
                        myCommand.ExecuteNonQuery();
                        myCommand = null;
                }

                // Entries from this list get TIPO_BACNET 3 and use the same columns as the first
                // list, with ZONA fixed at 0.
                foreach (AnchiseGeneral.T_Bacnet_bo item in RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Bacnet_bo)
                {
                        strSQLString = "";

                        strSQLString = strSQLString +
                        "INSERT INTO [BACNET] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_LAN], [TIPO_BACNET], [INDEX], [TYPE], [COUNTER], [PANEL], [ZONA], [LABEL])" +
                        " values (";
                        strSQLString = strSQLString + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        strSQLString = strSQLString + ID_CLUSTER.ToString() + ",";
                        strSQLString = strSQLString + ID_NODO.ToString() + ",";
                        strSQLString = strSQLString + ID_NODO.ToString() + ",";
                        strSQLString = strSQLString + "3,";
                        strSQLString = strSQLString + item.index.ToString() + ",";
                        strSQLString = strSQLString + item.Type.ToString() + ",";
                        strSQLString = strSQLString + item.Counter.ToString() + ",";
                        strSQLString = strSQLString + item.Panel.ToString() + ",";
                        strSQLString = strSQLString + "0,";
                        strSQLString = strSQLString + "\'" + saveLabel(item.Label) + "\')";

                        myCommand = new OleDbCommand(strSQLString, miaConn);
                        myCommand.ExecuteNonQuery();
                        myCommand = null;
                }

                // Entries from this list get TIPO_BACNET 4, again with type, counter and panel
                // from the item and ZONA fixed at 0.
                foreach (AnchiseGeneral.T_Bacnet_bi item in RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].Bacnet_bi)
                {
                        strSQLString = "";

                        strSQLString = strSQLString +
                        "INSERT INTO [BACNET] ([ID_SOLUZIONE], [ID_CLUSTER], [ID_NODO], [ID_LAN], [TIPO_BACNET], [INDEX], [TYPE], [COUNTER], [PANEL], [ZONA], [LABEL])" +
                        " values (";
                        strSQLString = strSQLString + RamGlobale.Soluzione.ID_SOLUZIONE.ToString() + ",";
                        strSQLString = strSQLString + ID_CLUSTER.ToString() + ",";
                        strSQLString = strSQLString + ID_NODO.ToString() + ",";
                        strSQLString = strSQLString + ID_NODO.ToString() + ",";
                        strSQLString = strSQLString + "4,";
                        strSQLString = strSQLString + item.index.ToString() + ",";
                        strSQLString = strSQLString + item.Type.ToString() + ",";
                        strSQLString = strSQLString + item.Counter.ToString() + ",";
                        strSQLString = strSQLString + item.Panel.ToString() + ",";
                        strSQLString = strSQLString + "0,";
                        strSQLString = strSQLString + "\'" + saveLabel(item.Label) + "\')";

                        myCommand = new OleDbCommand(strSQLString, miaConn);
                        myCommand.ExecuteNonQuery();
                        myCommand = null;
                }
                miaDATASET = null;
                return (true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return (false);
            }

        }

        /// <summary>
        /// Reads the MODBUSADD rows for the given keys and copies columns ADD1 to ADD48 into
        /// BmsPrg[0] to BmsPrg[47] of the node. When several rows match, each overwrites the
        /// previous one, so the last row read wins. When none match, BmsPrg is left unchanged and
        /// true is returned.
        /// </summary>
        public static bool LoadMODBUSADD(ref AnchiseGeneral.Tag_RAM_Globale RamGlobale, int ID_SOLUZIONE, int ID_CLUSTER, int ID_NODO, OleDbConnection miaConn)
        {

            OleDbCommand myCommand;
            OleDbDataAdapter myAdapter;
            DataSet miaDATASET = new DataSet();

            string strSQLString;

            try
            {
                strSQLString = "";
                strSQLString = strSQLString + "SELECT * FROM MODBUSADD" +
                                              " WHERE ID_SOLUZIONE=" + ID_SOLUZIONE.ToString() +
                                              " AND ID_CLUSTER=" + ID_CLUSTER.ToString() +
                                              " AND ID_NODO=" + ID_NODO.ToString();
                myCommand = new OleDbCommand(strSQLString, miaConn);
                myAdapter = new OleDbDataAdapter(myCommand);
                myAdapter.Fill(miaDATASET);


                if (miaDATASET.Tables[0].Rows.Count > 0)
                {

                        foreach (DataRow dr in miaDATASET.Tables[0].Rows)
                        {
                            // Column names are one-based and array indexes zero-based: a = 0 reads
                            // ADD1 and a = 47 reads ADD48. BmsPrg needs at least 48 entries, or
                            // the loop throws and the method returns false.
                            for (int a = 0; a < 48; a++)
                            {
                                int i;
                                i = a + 1;
                                // Convert.ToByte throws for DBNull or for a stored value above
                                // 255, which ends the load with false, possibly after earlier
                                // bytes were already written.
                                RamGlobale.LanCluster[ID_CLUSTER].Nodo[ID_NODO].BmsPrg[a] = Convert.ToByte(dr["ADD" + (i).ToString()]);
                            }
                        }
                }
                myAdapter = null;
                myCommand = null;
                miaDATASET = null;
                return (true);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return (false);
            }
        }

    }
}
