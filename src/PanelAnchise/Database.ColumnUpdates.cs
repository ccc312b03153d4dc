/*
 * Schema migration helpers that bring an existing OLE DB database up to a newer layout by running
 * DDL on a connection the caller supplies. One private method creates a whole table; the public
 * ones either add columns and then fill them in existing rows with a starting value, or change a
 * column's type in place. The methods share no state and never open, close or dispose the
 * connection, so it must already be open. Each method reports success as a bool and swallows every
 * exception. A false result can still leave a column added.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace PanelAnchise
{
    partial class Database
    {
        /// <summary>
        /// Builds one CREATE TABLE statement by concatenating fragments and runs it. The method
        /// returns true only if ExecuteNonQuery returns without throwing. Any failure, such as a
        /// closed connection or a statement the provider rejects, is swallowed and comes back as
        /// false, so the caller can't tell failures apart.
        /// </summary>
        private static bool CreateTable_CUSTOMLABEL_IAS(OleDbConnection myConn)
        {
            OleDbCommand myComm = null;
            // resp is set to true only after the command has run, so an exception thrown at any
            // earlier step leaves it false.
            bool resp = false;

            try
            {
                string cmd = "";

                // Every numeric column has DEFAULT 0, so a later INSERT that omits it stores 0
                // rather than null. LABEL has no default and stays null when omitted.
                cmd = "CREATE TABLE [CUSTOMLABEL_IAS] (";
                cmd += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                cmd += " [ID_CLUSTER] LONG DEFAULT 0,";
                cmd += " [ID_NODO] LONG DEFAULT 0,";
                cmd += " [ID_CUSTOMLABEL_IAS] LONG DEFAULT 0,";
                cmd += " [LABEL] Text(50),";
                cmd += " [XPOS] LONG DEFAULT 0,";
                cmd += " [YPOS] LONG DEFAULT 0,";
                cmd += " [COLOR] FLOAT DEFAULT 0,";
                cmd += " [FONT] LONG DEFAULT 0,";
                cmd += " [ENABLED] BYTE DEFAULT 0,";
                // Only this last fragment closes the parenthesis; every earlier fragment must end
                // with a comma, so a new column goes before this line.
                cmd += " [ISPRESENTE] BYTE DEFAULT 0)";

                myComm = new OleDbCommand(cmd, myConn);
                // ExecuteNonQuery throws if myConn is not open. That exception is caught below and
                // turned into false, so opening the connection is the caller's job.
                myComm.ExecuteNonQuery();
                myComm = null;

                resp = true;
            }
            catch (Exception)
            {

            }
            return resp;
        }

        /// <summary>
        /// Adds a LONG column to COMMONLINE, then sets it to 65535 in every existing row. The ALTER
        /// has to run first because the UPDATE names the new column. If the ALTER throws, the
        /// UPDATE never runs and the result is false. If the ALTER succeeds but the UPDATE throws,
        /// the column stays in place and the result is still false, because nothing is rolled back.
        /// Most public methods below follow this same add-then-fill pattern.
        /// </summary>
        public static bool UpdateCOMMONLINE_AssociatedAudioZone(OleDbConnection _miaConn)
        {
            // conn is only an alias of the caller's connection. Its lifetime and open state belong
            // to the caller.
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD = "";
                // The column is added without a DEFAULT, so existing rows hold null in it until
                // the UPDATE below runs.
                strSqlCMD += "ALTER TABLE [COMMONLINE] ADD [ASSOCIATEAUDIOZONE] LONG";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();
                myComm = null;

                strSqlCMD = "";


                myComm = null;
                strSqlCMD = "";
                // With no WHERE clause every current row gets 65535. Rows inserted later without
                // this column still get null, because the schema itself holds no default.
                strSqlCMD += "UPDATE [COMMONLINE] SET [ASSOCIATEAUDIOZONE]=65535";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                // The affected-row count is ignored. On an empty table the UPDATE changes 0 rows,
                // and the method still returns true.
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds two BYTE columns to CANALENODO in one ALTER statement and fills both with 0. One
        /// catch covers both statements, so a false result doesn't say which column or step failed.
        /// </summary>
        public static bool UpdateCANALENODO_IAS(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD = "";
                // Both new columns are listed in a single ALTER, so one exception makes both the
                // ALTER and the UPDATE count as failed.
                strSqlCMD += "ALTER TABLE [CANALENODO] ADD [IAS_CANALE] BYTE, [FPMCPU_CANALE] BYTE";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();
                myComm = null;

                strSqlCMD = "";

                myComm = null;
                strSqlCMD = "";
                strSqlCMD += "UPDATE [CANALENODO] SET [IAS_CANALE]=0, [FPMCPU_CANALE]=0";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds ARBITRAGGIO to IO16MODULE and fills it with 0, using the same add-then-fill order
        /// and failure rules as the COMMONLINE method.
        /// </summary>
        public static bool Update_IO16MODULE_ARBITRAGGIO(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD = "";
                strSqlCMD += "ALTER TABLE [IO16MODULE] ADD [ARBITRAGGIO] BYTE";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();
                myComm = null;

                strSqlCMD = "";

                myComm = null;
                strSqlCMD = "";
                strSqlCMD += "UPDATE [IO16MODULE] SET [ARBITRAGGIO]=0";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same ARBITRAGGIO column and 0 fill as the IO16MODULE method, applied to LEDMODULE. Each
        /// method touches only its own table, so the caller must invoke each one it needs.
        /// </summary>
        public static bool Update_LEDMODULE_ARBITRAGGIO(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD = "";
                strSqlCMD += "ALTER TABLE [LEDMODULE] ADD [ARBITRAGGIO] BYTE";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();
                myComm = null;

                strSqlCMD = "";

                myComm = null;
                strSqlCMD = "";
                strSqlCMD += "UPDATE [LEDMODULE] SET [ARBITRAGGIO]=0";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the BYTE column IAS to SOLUZIONI and sets it to 0 in every existing row.
        /// </summary>
        public static bool Update_SOLUZIONI_IAS(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD = "";
                strSqlCMD += "ALTER TABLE [SOLUZIONI] ADD [IAS] BYTE";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();
                myComm = null;

                strSqlCMD = "";

                myComm = null;
                strSqlCMD = "";
                strSqlCMD += "UPDATE [SOLUZIONI] SET [IAS]=0";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds ARBITRAGGIO to NACMODULE and fills it with 0. It is independent of the other
        /// ARBITRAGGIO methods, which touch different tables.
        /// </summary>
        public static bool Update_NACMODULE_ARBITRAGGIO(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD = "";
                strSqlCMD += "ALTER TABLE [NACMODULE] ADD [ARBITRAGGIO] BYTE";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();
                myComm = null;

                strSqlCMD = "";

                myComm = null;
                strSqlCMD = "";
                strSqlCMD += "UPDATE [NACMODULE] SET [ARBITRAGGIO]=0";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds three BYTE columns to PSUMODULE in one ALTER, then fills them with different
        /// values. A row that existed before the call reads ARBITRAGGIO 0, FANACTIVATIONTEMPERATURE
        /// 60 and FANRESTORETEMPERATURE 40 afterwards, while rows inserted later without these
        /// columns read null.
        /// </summary>
        public static bool Update_PSUMODULE_ARBITRAGGIO(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD = "";
                strSqlCMD += "ALTER TABLE [PSUMODULE] ADD [ARBITRAGGIO] BYTE, [FANACTIVATIONTEMPERATURE] BYTE, [FANRESTORETEMPERATURE] BYTE";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();
                myComm = null;

                strSqlCMD = "";

                myComm = null;
                strSqlCMD = "";
                // The three assignments are positional partners of the three columns added above,
                // so a column added to the ALTER also needs its own value here.
                strSqlCMD += "UPDATE [PSUMODULE] SET [ARBITRAGGIO]=0, [FANACTIVATIONTEMPERATURE]=60, [FANRESTORETEMPERATURE]=40";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds ARBITRAGGIO to RELEMODULE and fills it with 0, with the same two-step order and the
        /// same false-on-any-exception result.
        /// </summary>
        public static bool Update_RELEMODULE_ARBITRAGGIO(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD = "";
                strSqlCMD += "ALTER TABLE [RELEMODULE] ADD [ARBITRAGGIO] BYTE";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();
                myComm = null;

                strSqlCMD = "";

                myComm = null;
                strSqlCMD = "";
                strSqlCMD += "UPDATE [RELEMODULE] SET [ARBITRAGGIO]=0";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds three LONG mask columns to LED and zeroes them in every existing row, so those rows
        /// start with 0 in each mask.
        /// </summary>
        public static bool UpdateLED_BLINK(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD = "";
                strSqlCMD += "ALTER TABLE [LED] ADD [BLINKREDMASK] LONG, [BLINKGREENMASK] LONG, [BLINKYELLOWMASK] LONG";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();
                myComm = null;

                strSqlCMD = "";

                myComm = null;
                strSqlCMD = "";
                strSqlCMD += "UPDATE [LED] SET [BLINKREDMASK]=0, [BLINKGREENMASK]=0, [BLINKYELLOWMASK]=0";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Adds FPMCPU_PRESENT to PANELPRG and fills it with 1 rather than 0, so rows that existed
        /// before the call read 1. The bare catch below catches everything the catch (Exception)
        /// form does and also non-CLS exceptions.
        /// </summary>
        public static bool UpdatePANELPRG_FPMCPU_present(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD = "";
                strSqlCMD += "ALTER TABLE [PANELPRG] ADD [FPMCPU_PRESENT] BYTE";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();
                myComm = null;

                strSqlCMD = "";

                myComm = null;
                strSqlCMD = "";
                strSqlCMD += "UPDATE [PANELPRG] SET [FPMCPU_PRESENT]=1";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Changes the type of LAN.DNS to FLOAT and runs no UPDATE. True only means the provider
        /// accepted the type change; no value is written explicitly.
        /// </summary>
        public static bool UpdateLAN_DNS(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD = "";
                // ALTER COLUMN changes an existing column, so it fails if DNS is not already in
                // LAN, and the method then returns false.
                strSqlCMD += "ALTER TABLE [LAN] ALTER COLUMN [DNS] FLOAT";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();
                myComm = null;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Changes CUSTOMBUTTON.YSIZE to INTEGER; it is a single statement with no backfill step.
        /// </summary>
        public static bool UpdateCUSTOMBUTTON(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD = "";
                strSqlCMD += "ALTER TABLE [CUSTOMBUTTON] ALTER COLUMN [YSIZE] INTEGER";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();
                myComm = null;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same YSIZE type change as the CUSTOMBUTTON method, applied to CUSTOMBITMAP.
        /// </summary>
        public static bool UpdateCUSTOMBITMAP(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD = "";
                strSqlCMD += "ALTER TABLE [CUSTOMBITMAP] ALTER COLUMN [YSIZE] INTEGER";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();
                myComm = null;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Changes the type of HORNET.SERILANUMBER to FLOAT. The column name is used exactly as
        /// written, so it must match the table's spelling.
        /// </summary>
        public static bool UpdateHORNET_SERILANUMBER(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                
                // strSqlCMD starts as an empty string, so appending here leaves exactly this one
                // statement.
                strSqlCMD += "ALTER TABLE [HORNET] ALTER COLUMN [SERILANUMBER] FLOAT";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();
                myComm = null;
                strSqlCMD = "";
               

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Changes five CCCOMMODULEPRG columns in one statement. A single exception covers all of
        /// them, so false doesn't say which column failed.
        /// </summary>
        public static bool UpdateCCCOMMODULEPRG_IP(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD += "ALTER TABLE [CCCOMMODULEPRG] ALTER COLUMN [IP_EVAC] FLOAT, [IP] FLOAT, [NETMASK] FLOAT, [GETWAY] FLOAT, [DNS] FLOAT";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();
                myComm = null;
                strSqlCMD = "";

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the ADD COLUMN form to add SUPERVISIONTYPE to CCCOMMODULEPRG, then fills it with 0.
        /// myComm is replaced, not reset, between the two commands.
        /// </summary>
        public static bool UpdateCCCOMMODULEPRG_SupervisionType(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                // This ALTER must succeed before the UPDATE below can name SUPERVISIONTYPE; a
                // failure here skips the UPDATE.
                strSqlCMD += "ALTER TABLE [CCCOMMODULEPRG] ADD COLUMN [SUPERVISIONTYPE] INTEGER";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                //Setto i valori a 0
                strSqlCMD = "";
                strSqlCMD += "UPDATE [CCCOMMODULEPRG] SET [SUPERVISIONTYPE]=0";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                myComm = null;
                strSqlCMD = "";

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds SUPERVISIONTYPE to LAN and fills it with 0. LAN is also changed by UpdateLAN_DNS
        /// and UpdateLAN_Period, and each of the three touches a different column.
        /// </summary>
        public static bool UpdateLAN_SupervisionType(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD += "ALTER TABLE [LAN] ADD COLUMN [SUPERVISIONTYPE] INTEGER";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                //Setto i valori a 0
                strSqlCMD = "";
                strSqlCMD += "UPDATE [LAN] SET [SUPERVISIONTYPE]=0";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                myComm = null;
                strSqlCMD = "";

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the INTEGER column LINKMAP to LANMAP_OBJECT and sets it to 0 in existing rows.
        /// </summary>
        public static bool UpdateLANMAP_OBJECT_LINKMAP(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD += "ALTER TABLE [LANMAP_OBJECT] ADD COLUMN [LINKMAP] INTEGER";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                //Setto i valori a 0
                strSqlCMD = "";
                strSqlCMD += "UPDATE [LANMAP_OBJECT] SET [LINKMAP]=0";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                myComm = null;
                strSqlCMD = "";

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds AFTERRESETTIME and STOPPREALARMONSILENCE to PANELPRG in one ALTER and fills both
        /// with 0.
        /// </summary>
        public static bool UpdatePANELPRG_AFTERRESETTIME(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD += "ALTER TABLE [PANELPRG] ADD COLUMN [AFTERRESETTIME] INTEGER, [STOPPREALARMONSILENCE] INTEGER";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                //Setto i valori a 0
                strSqlCMD = "";
                strSqlCMD += "UPDATE [PANELPRG] SET [AFTERRESETTIME]=0, [STOPPREALARMONSILENCE]=0";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                myComm = null;
                strSqlCMD = "";

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds two INTEGER columns to PANELPRG and fills both with 1, so rows that existed before
        /// the call read 1 in MINIMLEVELTOBYPASS and MINIMLEVELTOACTIVATE.
        /// </summary>
        public static bool UpdatePANELPRG_MINIMLEVEL(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD += "ALTER TABLE [PANELPRG] ADD COLUMN [MINIMLEVELTOBYPASS] INTEGER, [MINIMLEVELTOACTIVATE] INTEGER";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                //Setto i valori a 1
                strSqlCMD = "";
                strSqlCMD += "UPDATE [PANELPRG] SET [MINIMLEVELTOBYPASS]=1, [MINIMLEVELTOACTIVATE]=1";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                myComm = null;
                strSqlCMD = "";

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds PREDEFEQ_A and PREDEFEQ_B to IFAMEVAC as BYTE columns and fills both with 0.
        /// </summary>
        public static bool UpdateIFAMEVAC_PredefEq(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD += "ALTER TABLE [IFAMEVAC] ADD COLUMN [PREDEFEQ_A] BYTE, [PREDEFEQ_B] BYTE";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                //Setto i valori a 0
                strSqlCMD = "";
                strSqlCMD += "UPDATE [IFAMEVAC] SET [PREDEFEQ_A]=0, [PREDEFEQ_B]=0";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                myComm = null;
                strSqlCMD = "";

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds EVACSCENARIO and LOGICMODE to GROUP and fills both with 0. The brackets around
        /// GROUP are required because GROUP is an SQL keyword and would not parse as a bare table
        /// name.
        /// </summary>
        public static bool UpdateGROUP_EvacScenario_LogicMode(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD = "";
                strSqlCMD += "ALTER TABLE [GROUP] ADD COLUMN [EVACSCENARIO] BYTE, [LOGICMODE] BYTE";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();
                myComm = null;

                //Setto i valori a 0
                strSqlCMD = "";
                strSqlCMD += "UPDATE [GROUP] SET [EVACSCENARIO]=0, [LOGICMODE]=0";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                myComm = null;
                strSqlCMD = "";

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds two INTEGER columns to EXTINGUISHMODULE and fills both with 0, following the same
        /// ALTER-then-UPDATE order.
        /// </summary>
        public static bool UpdateEXTINGUISHMODULE(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD += "ALTER TABLE [EXTINGUISHMODULE] ADD COLUMN [PRESSOSTATEINPUTNC] INTEGER, [STOPEXTINPUTNC] INTEGER";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                //Setto i valori a 0
                strSqlCMD = "";
                strSqlCMD += "UPDATE [EXTINGUISHMODULE] SET [PRESSOSTATEINPUTNC]=0, [STOPEXTINPUTNC]=0";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                myComm = null;
                strSqlCMD = "";

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds RESISTENCETHRESHOLD2 to LOOPMODULE and sets it to 0 in every existing row.
        /// </summary>
        public static bool UpdateLOOPMODULE(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD += "ALTER TABLE [LOOPMODULE] ADD COLUMN [RESISTENCETHRESHOLD2] INTEGER";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                //Setto i valori a 0
                strSqlCMD = "";
                strSqlCMD += "UPDATE [LOOPMODULE] SET [RESISTENCETHRESHOLD2]=0";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                myComm = null;
                strSqlCMD = "";

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the FLOAT column PERIOD to LAN and fills it with 0. It doesn't depend on the other
        /// LAN methods, so it can run before or after them.
        /// </summary>
        public static bool UpdateLAN_Period(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD += "ALTER TABLE [LAN] ADD COLUMN [PERIOD] FLOAT";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                //Setto i valori a 0
                strSqlCMD = "";
                strSqlCMD += "UPDATE [LAN] SET [PERIOD]=0";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                myComm = null;
                strSqlCMD = "";

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds BACKUPPORT to CLOUD and sets existing rows to 0; rows inserted later without it
        /// read null.
        /// </summary>
        public static bool UpdateCLOUD_BackupPorts(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD += "ALTER TABLE [CLOUD] ADD COLUMN [BACKUPPORT] INTEGER";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                //Setto i valori a 0
                strSqlCMD = "";
                strSqlCMD += "UPDATE [CLOUD] SET [BACKUPPORT]=0";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                myComm = null;
                strSqlCMD = "";

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds PORT to CCCOMMODULEPRG and fills it with 0. This table is also changed by
        /// UpdateCCCOMMODULEPRG_IP and UpdateCCCOMMODULEPRG_SupervisionType, each on other columns.
        /// </summary>
        public static bool UpdateCCCOMMODULEPRG_Port(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD += "ALTER TABLE [CCCOMMODULEPRG] ADD COLUMN [PORT] INTEGER";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                //Setto i valori a 0
                strSqlCMD = "";
                strSqlCMD += "UPDATE [CCCOMMODULEPRG] SET [PORT]=0";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                myComm = null;
                strSqlCMD = "";

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Changes the type of HORNET.BITRATE to FLOAT with no backfill, like the SERILANUMBER
        /// method on the same table.
        /// </summary>
        public static bool UpdateHORNET_BITRATE(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD += "ALTER TABLE [HORNET] ALTER COLUMN [BITRATE] FLOAT";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();


                myComm = null;
                strSqlCMD = "";

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds the BYTE column PRESENCEFILTER to HORNET and sets it to 0 in every existing row.
        /// </summary>
        public static bool UpdateHORNET(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD = "";
                strSqlCMD += "ALTER TABLE [HORNET] ADD [PRESENCEFILTER] BYTE";

                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                //Setto i valori a 0
                strSqlCMD = "";
                strSqlCMD += "UPDATE [HORNET] SET [PRESENCEFILTER] = 0";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                myComm = null;
                strSqlCMD = "";


                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds INDEXCANALENODO to CLUSTER and fills it with 1, so rows that existed before the
        /// call read 1.
        /// </summary>
        public static bool UpdateCLUSTER(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD = "";
                strSqlCMD += "ALTER TABLE [CLUSTER] ADD [INDEXCANALENODO] BYTE";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();


                //Setto i valori a 1
                strSqlCMD = "";
                strSqlCMD += "UPDATE [CLUSTER] SET [INDEXCANALENODO] = 1";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                myComm = null;
                strSqlCMD = "";


                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds INDEXCANALENODOIAS to CLUSTER and fills it with 1. It is independent of
        /// UpdateCLUSTER, since the two add different columns to the same table.
        /// </summary>
        public static bool Update_INDEXCANALENODOIAS(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD = "";
                strSqlCMD += "ALTER TABLE [CLUSTER] ADD [INDEXCANALENODOIAS] BYTE";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();


                //Setto i valori a 1
                strSqlCMD = "";
                strSqlCMD += "UPDATE [CLUSTER] SET [INDEXCANALENODOIAS] = 1";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                myComm = null;
                strSqlCMD = "";


                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Adds a Text(50) LABEL column to REMOTECALLACTION, then sets it to an empty string so
        /// existing rows hold '' rather than null. Rows inserted later without LABEL still get
        /// null.
        /// </summary>
        public static bool UpdateREMOTECALLACTION(OleDbConnection _miaConn)
        {
            OleDbConnection conn = _miaConn;

            try
            {
                OleDbCommand myComm;
                String strSqlCMD = "";

                strSqlCMD = "";
                strSqlCMD += "ALTER TABLE [REMOTECALLACTION] ADD [LABEL] Text(50)";

                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                //Setto i valori a ''
                strSqlCMD = "";
                // The two single quotes form an SQL string literal. The UPDATE has no WHERE
                // clause, so it applies to every existing row.
                strSqlCMD += "UPDATE [REMOTECALLACTION] SET [LABEL] = ''";
                myComm = new OleDbCommand(strSqlCMD, conn);
                myComm.ExecuteNonQuery();

                myComm = null;
                strSqlCMD = "";


                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
