/*
 * Builds SQL text and runs it through OleDbCommand, either to create tables or to add columns to
 * existing tables in the database behind the connection passed in. Each CreateTable_ method joins
 * one CREATE TABLE statement from string pieces and runs it once with ExecuteNonQuery. Any
 * exception becomes a false return. Each Update method runs an ALTER TABLE and, in all but one
 * case, an UPDATE that writes 0 into the new columns of rows already present. No state is kept
 * between calls: every method takes a connection that must already be open, and leaves closing it
 * to the caller. Every created table starts with LONG ID_SOLUZIONE, ID_CLUSTER and ID_NODO
 * columns, and none declares a key, index or foreign key, so the tables can be created in any
 * order.
 */
using System;
using System.Windows;
using System.Data.OleDb;

namespace PanelAnchise
{
    partial class Database
    {
        /// <summary>
        /// Creates EXPANSIONPRG with the three shared id columns, its own ID_EXPANSIONPRG and a
        /// BYTE TYPE. Returns true only when ExecuteNonQuery returns without throwing. A table that
        /// already exists, a closed connection or a syntax error all end in the empty catch and
        /// give false, so a false result does not tell the caller which of these happened.
        /// </summary>
        private static bool CreateTable_EXPANSIONPRG(OleDbConnection myConn)
        {
            OleDbCommand myCommand = null;
            bool ret = false;

            try
            {
                string myStr = "";
                // Every column is declared with DEFAULT 0, so an INSERT that omits a column stores
                // 0 there rather than NULL.
                myStr = "CREATE TABLE [EXPANSIONPRG] (";
                myStr += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                myStr += " [ID_CLUSTER] LONG DEFAULT 0,";
                myStr += " [ID_NODO] LONG DEFAULT 0,";
                myStr += " [ID_EXPANSIONPRG] LONG DEFAULT 0,";
                // BYTE in this SQL dialect is an unsigned 8-bit integer, so TYPE accepts 0 to 255;
                // writing 256 makes the provider raise an error instead of wrapping to 0.
                myStr += " [TYPE] BYTE DEFAULT 0)";
                // ExecuteNonQuery sends the whole statement at once; its row count is not used,
                // since a CREATE TABLE affects no rows.
                myCommand = new OleDbCommand(myStr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                // ret becomes true only after ExecuteNonQuery has returned, so an exception thrown
                // by it skips this line and leaves the false set above.
                ret = true;
            }
            catch (Exception ex) { }

            return ret;
        }

        /// <summary>
        /// Adds a BYTE DOORHOLDER column to GROUP and then sets it to 0 in every existing row. ADD
        /// COLUMN with no DEFAULT leaves NULL in rows already present, and the UPDATE replaces
        /// those NULLs with 0. If the column already exists, the ALTER throws, the UPDATE is
        /// skipped and false is returned, so a second call yields false even though the table
        /// already has the column.
        /// </summary>
        public static bool UpdateGROUP_DoorHolder(OleDbConnection _miaConn)
        {
            // The same connection object serves both commands, so they run on one session in the
            // order written.
            OleDbConnection myConn = _miaConn;
            try
            {
                //AGGIUNGO UN CAMPO ALLA tabella GROUP
                String mystr = "";
                OleDbCommand myCommand;
                mystr = "";
                // GROUP is bracketed because it is an SQL keyword; unquoted, the provider would
                // read it as part of a GROUP BY clause and reject the statement.
                mystr += "ALTER TABLE [GROUP] ADD COLUMN [DOORHOLDER] BYTE";
                myCommand = new OleDbCommand(mystr, myConn);
                // No transaction wraps the two statements: if this ALTER succeeds and the UPDATE
                // below throws, the column stays added with NULL in old rows while the method
                // returns false.
                myCommand.ExecuteNonQuery();
                myCommand = null;

                mystr = "";
                // With no WHERE clause every row is set; on an empty table it changes nothing and
                // still succeeds, giving true.
                mystr += "UPDATE [GROUP] SET [DOORHOLDER]=0";
                myCommand = new OleDbCommand(mystr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                return (true);
            }
            catch
            {
                // Every exception type is caught here, so a failure reaches the caller only as
                // this false value and the exception's message is not kept.
                return (false);
            }
        }

        /// <summary>
        /// Adds two BYTE columns, APPENDPOINTADDRESS and LANGCODE, to CCCOMMODULEPRG and fills both
        /// with 0 in existing rows. It follows the same ALTER-then-UPDATE sequence as
        /// UpdateGROUP_DoorHolder and returns true only when both statements succeed.
        /// </summary>
        public static bool UpdateCCCOMMODULEPRG_AppendPointAddress(OleDbConnection _miaConn)
        {
            OleDbConnection myConn = _miaConn;
            try
            {
                //AGGIUNGO UN CAMPO ALLA tabella CCCOMMODULEPRG
                String mystr = "";
                OleDbCommand myCommand;
                mystr = "";
                // Both columns are added by one ALTER TABLE statement, so if either name already
                // exists the statement throws and the method returns false without running the
                // UPDATE.
                mystr += "ALTER TABLE [CCCOMMODULEPRG] ADD COLUMN [APPENDPOINTADDRESS] BYTE, [LANGCODE] BYTE";
                myCommand = new OleDbCommand(mystr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                mystr = "";
                // One UPDATE sets both new columns, so each existing row gets APPENDPOINTADDRESS =
                // 0 and LANGCODE = 0 together.
                mystr += "UPDATE [CCCOMMODULEPRG] SET [APPENDPOINTADDRESS]=0, [LANGCODE]=0";
                myCommand = new OleDbCommand(mystr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                return (true);
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Adds an INTEGER TYPEPANEL column to LANMAP_OBJECT. Unlike the other Update methods here,
        /// it runs no UPDATE afterwards. Rows present before the call therefore keep NULL in
        /// TYPEPANEL, and a reader of that column must handle DBNull for them. Later rows that do
        /// not set the column are NULL too.
        /// </summary>
        public static bool UpdateLANMAP_OBJECT_TYPEPANEL(OleDbConnection _miaConn)
        {
            OleDbConnection myConn = _miaConn;
            try
            {
                //AGGIUNGO UN CAMPO ALLA tabella LANMAP_OBJECT
                String mystr = "";
                OleDbCommand myCommand;
                // INTEGER in this dialect is a 32-bit signed integer, like LONG, so TYPEPANEL
                // holds values far above the 255 limit of the BYTE columns the other Update
                // methods add.
                mystr += "ALTER TABLE [LANMAP_OBJECT] ADD COLUMN [TYPEPANEL] INTEGER";
                myCommand = new OleDbCommand(mystr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                mystr = "";

                return (true);
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Adds APPENDPOINTADDRESS and LANGCODE as BYTE columns to LAN and zeroes them in existing
        /// rows: the same two columns and steps that UpdateCCCOMMODULEPRG_AppendPointAddress
        /// applies to CCCOMMODULEPRG. The two methods touch different tables and share nothing, so
        /// they may run in either order, and each returns false on its own if its table already has
        /// the columns.
        /// </summary>
        public static bool UpdateLAN_AppendPointAddress(OleDbConnection _miaConn)
        {
            OleDbConnection myConn = _miaConn;
            try
            {
                //AGGIUNGO UN CAMPO ALLA tabella LAN
                String mystr = "";
                OleDbCommand myCommand;
                mystr = "";
                mystr += "ALTER TABLE [LAN] ADD COLUMN [APPENDPOINTADDRESS] BYTE, [LANGCODE] BYTE";
                myCommand = new OleDbCommand(mystr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                mystr = "";
                // Runs only after the ALTER has returned without throwing, so both columns it
                // names exist at this point.
                mystr += "UPDATE [LAN] SET [APPENDPOINTADDRESS]=0, [LANGCODE]=0";
                myCommand = new OleDbCommand(mystr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                return (true);
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Adds a BYTE REARMEVENTMANAGED column to PANELPRG and then writes 0 into it for every
        /// existing row. The result is true only when both the ALTER and the UPDATE complete
        /// without throwing.
        /// </summary>
        public static bool UpdatePANELPRG_RearmEventManaged(OleDbConnection _miaConn)
        {
            OleDbConnection myConn = _miaConn;
            try
            {
                //AGGIUNGO UN CAMPO ALLA tabella PANELPRG
                String mystr = "";
                OleDbCommand myCommand;
                mystr += "ALTER TABLE [PANELPRG] ADD COLUMN [REARMEVENTMANAGED] BYTE";
                myCommand = new OleDbCommand(mystr, myConn);
                myCommand.ExecuteNonQuery();


                mystr = "";
                // After a true return, no PANELPRG row that existed before the call holds NULL in
                // the new column; later values must fit the BYTE range 0 to 255.
                mystr += "UPDATE [PANELPRG] SET [REARMEVENTMANAGED]=0";
                myCommand = new OleDbCommand(mystr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                return (true);
            }
            catch
            {
                return (false);
            }
        }

        /// <summary>
        /// Creates TERMINALICFG with the same five columns, in the same order and types, as
        /// EXPANSIONPRG: the three shared ids, ID_TERMINALICFG and a BYTE TYPE, all defaulting to
        /// 0. The outcome follows the same rule: true after a successful ExecuteNonQuery, false on
        /// any exception.
        /// </summary>
        private static bool CreateTable_TERMINALICFG(OleDbConnection myConn)
        {
            OleDbCommand myCommand = null;
            bool ret = false;

            try
            {
                string myStr = "";
                myStr = "CREATE TABLE [TERMINALICFG] (";
                myStr += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                myStr += " [ID_CLUSTER] LONG DEFAULT 0,";
                myStr += " [ID_NODO] LONG DEFAULT 0,";
                myStr += " [ID_TERMINALICFG] LONG DEFAULT 0,";
                myStr += " [TYPE] BYTE DEFAULT 0)";
                myCommand = new OleDbCommand(myStr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                ret = true;
            }
            catch (Exception ex) { }

            return ret;
        }

        /// <summary>
        /// Creates NEWIOPRG, the widest table here, from one concatenated statement. Every numeric
        /// column defaults to 0. TERMINALMASK is the only text column and has no default, so it is
        /// NULL in a row that does not set it. Because the whole definition is a single statement,
        /// a mistake in any appended piece, such as a missing comma, makes the provider reject the
        /// entire CREATE TABLE and the method return false with no table created.
        /// </summary>
        private static bool CreateTable_NEWIOPRG(OleDbConnection myConn)
        {
            OleDbCommand myCommand = null;
            bool ret = false;

            try
            {
                string myStr = "";
                myStr = "CREATE TABLE [NEWIOPRG] (";
                myStr += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                myStr += " [ID_CLUSTER] LONG DEFAULT 0,";
                myStr += " [ID_NODO] LONG DEFAULT 0,";
                myStr += " [ID_NEWIOPRG] LONG DEFAULT 0,";
                // LONG columns are 32-bit signed integers, so RESETTIME, DELAYCO and the other
                // LONG values range from -2,147,483,648 to 2,147,483,647.
                myStr += " [RESETTIME] LONG DEFAULT 0,";
                myStr += " [DELAYCO] LONG DEFAULT 0,";
                myStr += " [MODESCO] BYTE DEFAULT 0,";
                myStr += " [GASTYPE] BYTE DEFAULT 0,";
                myStr += " [DETECTMISSING] BYTE DEFAULT 0,";
                myStr += " [DETECTCALLPOINT] BYTE DEFAULT 0,";
                myStr += " [SHORTASACTIVE] BYTE DEFAULT 0,";
                myStr += " [SWAPALARMQUITRANGE] BYTE DEFAULT 0,";
                myStr += " [UNLATCHINGPREALARM] BYTE DEFAULT 0,";
                myStr += " [STANDRDOXYGEN] BYTE DEFAULT 0,";
                myStr += " [RESETMONITOR] BYTE DEFAULT 0,";
                myStr += " [CLEANAIRCURRENT] LONG DEFAULT 0,";
                myStr += " [FULLSCALECURRENT] LONG DEFAULT 0,";
                myStr += " [MAXVALUE] LONG DEFAULT 0,";
                myStr += " [MINVALUE] LONG DEFAULT 0,";
                myStr += " [UNIT] BYTE DEFAULT 0,";
                // The five columns for window 1 (TIMEWINDOW1, RANGETYPE1, TWAMODE1, CLEARONRESET1,
                // TIMER1) repeat below with suffixes 2 and 3, so all three sets sit side by side
                // in one row rather than in a child table.
                myStr += " [TIMEWINDOW1] LONG DEFAULT 0,";
                myStr += " [RANGETYPE1] BYTE DEFAULT 0,";
                myStr += " [TWAMODE1] BYTE DEFAULT 0,";
                myStr += " [CLEARONRESET1] BYTE DEFAULT 0,";
                myStr += " [TIMER1] BYTE DEFAULT 0,";

                myStr += " [TIMEWINDOW2] LONG DEFAULT 0,";
                myStr += " [RANGETYPE2] BYTE DEFAULT 0,";
                myStr += " [TWAMODE2] BYTE DEFAULT 0,";
                myStr += " [CLEARONRESET2] BYTE DEFAULT 0,";
                myStr += " [TIMER2] BYTE DEFAULT 0,";

                myStr += " [TIMEWINDOW3] LONG DEFAULT 0,";
                myStr += " [RANGETYPE3] BYTE DEFAULT 0,";
                myStr += " [TWAMODE3] BYTE DEFAULT 0,";
                myStr += " [CLEARONRESET3] BYTE DEFAULT 0,";
                myStr += " [TIMER3] BYTE DEFAULT 0,";

                myStr += " [TERMINALCOMMANDS] BYTE DEFAULT 0,";
                myStr += " [TERMINALCOMMANDSMODE] BYTE DEFAULT 0,";

                // From ALARM to RELE there are fourteen single BYTE columns, each defaulting to 0
                // and each limited to 0 to 255.
                myStr += " [ALARM] BYTE DEFAULT 0,";
                myStr += " [PREALARM] BYTE DEFAULT 0,";
                myStr += " [EARLYWARNING] BYTE DEFAULT 0,";
                myStr += " [FAULT] BYTE DEFAULT 0,";
                myStr += " [DISABLED] BYTE DEFAULT 0,";
                myStr += " [DAY] BYTE DEFAULT 0,";
                myStr += " [MONITOR] BYTE DEFAULT 0,";
                myStr += " [SUPERVISION] BYTE DEFAULT 0,";
                myStr += " [GASALARM] BYTE DEFAULT 0,";
                myStr += " [MAINS] BYTE DEFAULT 0,";
                myStr += " [SOUNDER] BYTE DEFAULT 0,";
                myStr += " [DIALLER] BYTE DEFAULT 0,";
                myStr += " [FAULTDIALLER] BYTE DEFAULT 0,";
                myStr += " [RELE] BYTE DEFAULT 0,";
                // Text(72) caps TERMINALMASK at 72 characters; a longer value written later is
                // refused by the provider.
                myStr += " [TERMINALMASK] Text(72),";

                myStr += " [PREALARMTIME] LONG DEFAULT 0,";
                myStr += " [RECOGNAIZETIME] LONG DEFAULT 0,";

                myStr += " [CORRELATIONTYPEB] BYTE DEFAULT 0,";
                // PATTERN1 to PATTERN4 are LONG and their companions LENGTH1 to LENGTH4 are BYTE:
                // four numbered pairs stored as separate columns of the same row.
                myStr += " [PATTERN1] LONG DEFAULT 0,";
                myStr += " [LENGTH1] BYTE DEFAULT 0,";

                myStr += " [PATTERN2] LONG DEFAULT 0,";
                myStr += " [LENGTH2] BYTE DEFAULT 0,";

                myStr += " [PATTERN3] LONG DEFAULT 0,";
                myStr += " [LENGTH3] BYTE DEFAULT 0,";

                myStr += " [PATTERN4] LONG DEFAULT 0,";
                // Only this last piece closes the column list with a parenthesis, so a column
                // appended after it must take the closing parenthesis along, and the piece before
                // it must end with a comma.
                myStr += " [LENGTH4] BYTE DEFAULT 0)";

                myCommand = new OleDbCommand(myStr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                ret = true;
            }
            catch (Exception ex) { }

            return ret;
        }

        /// <summary>
        /// Creates FIRMAROM_IAS. Its fourth column is ID_REPEATER, unlike the other tables here,
        /// whose fourth column carries the table's own name. After it come a Text(50)
        /// FIRMAHARDWARE, BYTE BRAND and LOOPSAVAILABLE, and five LONG columns defaulting to 0.
        /// </summary>
        private static bool CreateTable_FIRMAROM_IAS(OleDbConnection myConn)
        {
            OleDbCommand myCommand = null;
            bool ret = false;

            try
            {
                string myStr = "";
                myStr = "CREATE TABLE [FIRMAROM_IAS] (";
                myStr += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                myStr += " [ID_CLUSTER] LONG DEFAULT 0,";
                myStr += " [ID_NODO] LONG DEFAULT 0,";
                myStr += " [ID_REPEATER] LONG DEFAULT 0,";
                // FIRMAHARDWARE has no DEFAULT, so it is NULL in any row that leaves it out, while
                // every other column starts at 0.
                myStr += " [FIRMAHARDWARE] Text(50),";
                myStr += " [LANGUAGEAVILABLE] LONG DEFAULT 0,";
                myStr += " [BRAND] BYTE DEFAULT 0,";
                myStr += " [LOOPSAVAILABLE] BYTE DEFAULT 0,";
                myStr += " [PRGMAPVERSION] LONG DEFAULT 0,";
                myStr += " [STRUCTVERSION] LONG DEFAULT 0,";
                myStr += " [CMDVERSION] LONG DEFAULT 0,";
                myStr += " [RTMAPVERSION] LONG DEFAULT 0)";
                myCommand = new OleDbCommand(myStr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                ret = true;
            }
            catch (Exception ex) { }

            return ret;
        }

        /// <summary>
        /// Creates INIMEVACPRG. It is the only table here with nonzero defaults. MSGFORSTDBY
        /// defaults to 0, MSGFORALERT to 3, MSGFORPREACTIVE to 1 and MSGFORACTIVE to 2, so an
        /// INSERT that omits them stores those numbers rather than all zeros.
        /// </summary>
        private static bool CreateTable_INIMEVACPRG(OleDbConnection myConn)
        {
            OleDbCommand myCommand = null;
            bool ret = false;

            try
            {
                string myStr = "";
                myStr = "CREATE TABLE [INIMEVACPRG] (";
                myStr += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                myStr += " [ID_CLUSTER] LONG DEFAULT 0,";
                myStr += " [ID_NODO] LONG DEFAULT 0,";
                myStr += " [ID_INIMEVACPRG] LONG DEFAULT 0,";
                // SERILANUMBER is FLOAT, an 8-byte double. It holds whole numbers exactly up to
                // 2^53 (9,007,199,254,740,992), far beyond the 2,147,483,647 maximum of the LONG
                // columns.
                myStr += " [SERILANUMBER] FLOAT DEFAULT 0,";
                myStr += " [ENROLLED] BYTE DEFAULT 0,";
                myStr += " [EVALUATE] BYTE DEFAULT 0,";
                myStr += " [ACCEPTREARM] BYTE DEFAULT 0,";
                myStr += " [ACCEPTSILENCE] BYTE DEFAULT 0,";
                myStr += " [EVACGROUPS] LONG DEFAULT 0,";
                myStr += " [MSGFORSTDBY] BYTE DEFAULT 0,";
                myStr += " [MSGFORALERT] BYTE DEFAULT 3,";
                myStr += " [MSGFORPREACTIVE] BYTE DEFAULT 1,";
                myStr += " [MSGFORACTIVE] BYTE DEFAULT 2,";
                myStr += " [SILENCEBLE] BYTE DEFAULT 0)";

                myCommand = new OleDbCommand(myStr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                ret = true;
            }
            catch (Exception ex) { }

            return ret;
        }

        /// <summary>
        /// Creates MYGROUPLIST_IAS with the three shared ids, its own ID_MYGROUPLIST_IAS and a LONG
        /// GROUPID. MYGROUPLIST_ITEM_IAS carries a column of the same name and type, but no foreign
        /// key ties the two, so neither table needs the other to exist first.
        /// </summary>
        private static bool CreateTable_MYGROUPLIST_IAS(OleDbConnection myConn)
        {
            OleDbCommand myCommand = null;
            bool ret = false;

            try
            {
                string myStr = "";
                myStr = "CREATE TABLE [MYGROUPLIST_IAS] (";
                myStr += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                myStr += " [ID_CLUSTER] LONG DEFAULT 0,";
                myStr += " [ID_NODO] LONG DEFAULT 0,";
                myStr += " [ID_MYGROUPLIST_IAS] LONG DEFAULT 0,";
                myStr += " [GROUPID] LONG DEFAULT 0)";

                myCommand = new OleDbCommand(myStr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                ret = true;
            }
            catch (Exception ex) { }

            return ret;
        }

        /// <summary>
        /// Creates MYGROUPLIST_ITEM_IAS. It holds ID_MYGROUPLIST_IAS, the same LONG as the id
        /// column of MYGROUPLIST_IAS, plus eight BYTE columns from TYPEIO to COMMONTYPE. Since all
        /// eight are BYTE, each value written to them must fit 0 to 255. Nothing in the schema
        /// stops many items from sharing one ID_MYGROUPLIST_IAS.
        /// </summary>
        private static bool CreateTable_MYGROUPLIST_ITEM_IAS(OleDbConnection myConn)
        {
            OleDbCommand myCommand = null;
            bool ret = false;

            try
            {
                string myStr = "";
                myStr = "CREATE TABLE [MYGROUPLIST_ITEM_IAS] (";
                myStr += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                myStr += " [ID_CLUSTER] LONG DEFAULT 0,";
                myStr += " [ID_NODO] LONG DEFAULT 0,";
                myStr += " [ID_MYGROUPLIST_ITEM_IAS] LONG DEFAULT 0,";
                myStr += " [ID_MYGROUPLIST_IAS] LONG DEFAULT 0,";
                myStr += " [TYPEIO] BYTE DEFAULT 0,";
                myStr += " [PANEL] BYTE DEFAULT 0,";
                myStr += " [TIPO] BYTE DEFAULT 0,";
                myStr += " [MODULO] BYTE DEFAULT 0,";
                myStr += " [LOOP] BYTE DEFAULT 0,";
                myStr += " [INDICE] BYTE DEFAULT 0,";
                myStr += " [PROTOCOLLO] BYTE DEFAULT 0,";
                myStr += " [COMMONTYPE] BYTE DEFAULT 0)";

                myCommand = new OleDbCommand(myStr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                ret = true;
            }
            catch (Exception ex) { }

            return ret;
        }

        /// <summary>
        /// Creates ACTION_IAS. LABEL is Text(50) with no default, so it is NULL in a new row that
        /// omits it. AUDIO_ZONEMASK is plain TEXT with an explicit DEFAULT, so the provider fills
        /// it in when an INSERT leaves it out.
        /// </summary>
        private static bool CreateTable_ACTION_IAS(OleDbConnection myConn)
        {
            OleDbCommand myCommand = null;
            bool ret = false;

            try
            {
                string myStr = "";
                myStr = "CREATE TABLE [ACTION_IAS] (";
                myStr += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                myStr += " [ID_CLUSTER] LONG DEFAULT 0,";
                myStr += " [ID_NODO] LONG DEFAULT 0,";
                myStr += " [ID_ACTION_IAS] LONG DEFAULT 0,";
                myStr += " [LABEL] Text(50),";
                myStr += " [HOW] LONG DEFAULT 0,";
                myStr += " [WHAT] BYTE DEFAULT 0,";
                myStr += " [CLUSTER] BYTE DEFAULT 0,";
                myStr += " [PANEL] BYTE DEFAULT 0,";
                myStr += " [IDX] LONG DEFAULT 0,";
                myStr += " [BLOCK] BYTE DEFAULT 0,";
                myStr += " [FOR] LONG DEFAULT 0,";
                // HOW, IDX, FOR and NEXTACTION are LONG, while WHAT, CLUSTER, PANEL and BLOCK are
                // BYTE, so only the LONG columns accept values above 255.
                myStr += " [NEXTACTION] LONG DEFAULT 0,";
                myStr += " [AUDIO_ZONEMASK] TEXT DEFAULT '')";

                myCommand = new OleDbCommand(myStr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                ret = true;
            }
            catch (Exception ex) { }

            return ret;
        }

        /// <summary>
        /// Creates CODE_IAS with the three shared ids, ID_CODE_IAS, two Text(50) columns (LABEL and
        /// DIGIT) and a BYTE LEVEL. DIGIT is text rather than a number, so a stored value keeps any
        /// leading zeros exactly as written.
        /// </summary>
        private static bool CreateTable_CODE_IAS(OleDbConnection myConn)
        {
            OleDbCommand myCommand = null;
            bool ret = false;

            try
            {
                string myStr = "";
                myStr = "CREATE TABLE [CODE_IAS] (";
                myStr += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                myStr += " [ID_CLUSTER] LONG DEFAULT 0,";
                myStr += " [ID_NODO] LONG DEFAULT 0,";
                myStr += " [ID_CODE_IAS] LONG DEFAULT 0,";
                myStr += " [LABEL] Text(50),";
                myStr += " [DIGIT] Text(50),";
                myStr += " [LEVEL] BYTE DEFAULT 0)";
                myCommand = new OleDbCommand(myStr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;
                ret = true;
            }
            catch (Exception ex) { }

            return ret;
        }

        /// <summary>
        /// Creates LOGGERELEMENT_IAS. Its rows keep three Text(50) labels (PANEL_LABEL, ZONE_LABEL,
        /// POINT_LABEL) next to the numeric PANEL, ZONA and POINT columns, so each row holds its
        /// label text itself rather than only the numbers.
        /// </summary>
        private static bool CreateTable_LOGGERELEMENT_IAS(OleDbConnection myConn)
        {
            OleDbCommand myCommand = null;
            bool ret = false;

            try
            {
                string myStr = "";
                myStr = "CREATE TABLE [LOGGERELEMENT_IAS] (";
                myStr += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                myStr += " [ID_CLUSTER] LONG DEFAULT 0,";
                myStr += " [ID_NODO] LONG DEFAULT 0,";
                myStr += " [ID_LOGGERELEMENT_IAS] LONG DEFAULT 0,";
                myStr += " [ID_EVENT] LONG DEFAULT 0,";
                myStr += " [PANEL] BYTE DEFAULT 0,";
                myStr += " [CLUSTER] BYTE DEFAULT 0,";
                myStr += " [POINT] LONG DEFAULT 0,";
                myStr += " [BLOCK] BYTE DEFAULT 0,";
                myStr += " [ZONA] LONG DEFAULT 0,";
                myStr += " [PANEL_LABEL] Text(50),";
                myStr += " [ZONE_LABEL] Text(50),";
                myStr += " [POINT_LABEL] Text(50),";
                // TIMEDATE is a FLOAT, an 8-byte double; nothing in this statement fixes how a
                // date or time is encoded in it.
                myStr += " [TIMEDATE] FLOAT DEFAULT 0,";
                // RESTORED, ACKED, EMPTY and SEQUENCE are BYTE columns defaulting to 0, so a new
                // row that omits them reads 0 in each.
                myStr += " [RESTORED] BYTE DEFAULT 0,";
                myStr += " [ACKED] BYTE DEFAULT 0,";
                myStr += " [EMPTY] BYTE DEFAULT 0,";
                myStr += " [SEQUENCE] BYTE DEFAULT 0,";
                myStr += " [AUDIO_ZONEMASK] TEXT DEFAULT '')";
                myCommand = new OleDbCommand(myStr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                ret = true;
            }
            catch (Exception ex) { }

            return ret;
        }

        /// <summary>
        /// Creates AUDIO_SECTOR, the smallest of the audio tables: the shared ids, ID_AUDIO_SECTOR,
        /// a Text(50) LABEL and an AUDIO_ZONEMASK declared exactly as in ACTION_IAS and
        /// LOGGERELEMENT_IAS.
        /// </summary>
        private static bool CreateTable_AUDIO_SECTOR(OleDbConnection myConn)
        {
            OleDbCommand myCommand = null;
            bool ret = false;

            try
            {
                string myStr = "";
                myStr = "CREATE TABLE [AUDIO_SECTOR] (";
                myStr += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                myStr += " [ID_CLUSTER] LONG DEFAULT 0,";
                myStr += " [ID_NODO] LONG DEFAULT 0,";
                myStr += " [ID_AUDIO_SECTOR] LONG DEFAULT 0,";
                myStr += " [LABEL] Text(50),";
                myStr += " [AUDIO_ZONEMASK] TEXT DEFAULT '')";
                myCommand = new OleDbCommand(myStr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                ret = true;
            }
            catch (Exception ex) { }

            return ret;
        }

        /// <summary>
        /// Creates IMGPANEL_IAS. It stores binary content in the OLEOBJECT column FILE next to the
        /// FLOAT columns ADDR_INIZIO and LENIMG and a Text(50) EXT. FILE defaults to NULL, so a row
        /// inserted without it has no binary content.
        /// </summary>
        private static bool CreateTable_IMGPANEL_IAS(OleDbConnection myConn)
        {
            OleDbCommand myCommand = null;
            bool ret = false;

            try
            {
                string myStr = "";
                myStr = "CREATE TABLE [IMGPANEL_IAS] (";
                myStr += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                myStr += " [ID_CLUSTER] LONG DEFAULT 0,";
                myStr += " [ID_NODO] LONG DEFAULT 0,";
                myStr += " [ID_IMGPANEL_IAS] LONG DEFAULT 0,";
                myStr += " [ADDR_INIZIO] FLOAT DEFAULT 0,";
                myStr += " [LENIMG] FLOAT DEFAULT 0,";
                myStr += " [EXT] Text(50),";
                // OLEOBJECT is a long binary type, read back through OleDb as a byte array. With
                // DEFAULT NULL, a row can be inserted first and its content written by a later
                // UPDATE.
                myStr += " [FILE] OLEOBJECT DEFAULT NULL)";
                myCommand = new OleDbCommand(myStr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                ret = true;
            }
            catch (Exception ex) { }

            return ret;
        }

        /// <summary>
        /// Creates AUDIO_FILE with a Text(50) LABEL, FLOAT STARTADDRESS and LENGTH, a BYTE TYPE and
        /// an OLEOBJECT BODY that starts as NULL. CreateTable_SD_AUDIO_FILE builds the same column
        /// list under another table name and id column, so the two layouts stay identical only if
        /// both statements are edited together.
        /// </summary>
        private static bool CreateTable_AUDIO_FILE(OleDbConnection myConn)
        {
            OleDbCommand myCommand = null;
            bool ret = false;

            try
            {
                string myStr = "";
                myStr = "CREATE TABLE [AUDIO_FILE] (";
                myStr += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                myStr += " [ID_CLUSTER] LONG DEFAULT 0,";
                myStr += " [ID_NODO] LONG DEFAULT 0,";
                myStr += " [ID_AUDIO_FILE] LONG DEFAULT 0,";
                myStr += " [LABEL] Text(50),";
                // FLOAT stores integers exactly up to 2^53, so STARTADDRESS and LENGTH can exceed
                // the 2,147,483,647 limit of a LONG; for example, 4,294,967,296 fits without
                // rounding.
                myStr += " [STARTADDRESS] FLOAT DEFAULT 0,";
                myStr += " [LENGTH] FLOAT DEFAULT 0,";
                myStr += " [TYPE] BYTE DEFAULT 0,";
                myStr += " [BODY] OLEOBJECT DEFAULT NULL)";
                myCommand = new OleDbCommand(myStr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                ret = true;
            }
            catch (Exception ex) { }

            return ret;
        }

        /// <summary>
        /// Creates SD_AUDIO_FILE with the same columns and types as AUDIO_FILE. It differs only in
        /// the table name and in its id column, ID_SD_AUDIO_FILE, so the two tables coexist and
        /// each CREATE TABLE fails or succeeds on its own.
        /// </summary>
        private static bool CreateTable_SD_AUDIO_FILE(OleDbConnection myConn)
        {
            OleDbCommand myCommand = null;
            bool ret = false;

            try
            {
                string myStr = "";
                myStr = "CREATE TABLE [SD_AUDIO_FILE] (";
                myStr += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                myStr += " [ID_CLUSTER] LONG DEFAULT 0,";
                myStr += " [ID_NODO] LONG DEFAULT 0,";
                myStr += " [ID_SD_AUDIO_FILE] LONG DEFAULT 0,";
                myStr += " [LABEL] Text(50),";
                myStr += " [STARTADDRESS] FLOAT DEFAULT 0,";
                myStr += " [LENGTH] FLOAT DEFAULT 0,";
                myStr += " [TYPE] BYTE DEFAULT 0,";
                myStr += " [BODY] OLEOBJECT DEFAULT NULL)";
                myCommand = new OleDbCommand(myStr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                ret = true;
            }
            catch (Exception ex) { }

            return ret;
        }

        /// <summary>
        /// Creates AUDIO_ZONE with a Text(50) LABEL and twenty-four BYTE columns, all defaulting to
        /// 0. The columns follow one grid: AS1 to AS4, each with E, A and S, and each of those with
        /// a PANEL and a MSG column, giving 4 × 3 × 2 = 24. The grid is spelled out column by
        /// column, so extending it means appending each new name by hand.
        /// </summary>
        private static bool CreateTable_AUDIO_ZONE(OleDbConnection myConn)
        {
            OleDbCommand myCommand = null;
            bool ret = false;

            try
            {
                string myStr = "";
                myStr = "CREATE TABLE [AUDIO_ZONE] (";
                myStr += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                myStr += " [ID_CLUSTER] LONG DEFAULT 0,";
                myStr += " [ID_NODO] LONG DEFAULT 0,";
                myStr += " [ID_AUDIO_ZONE] LONG DEFAULT 0,";
                myStr += " [LABEL] Text(50),";
                myStr += " [AS1_E_PANEL] BYTE DEFAULT 0,";
                myStr += " [AS1_E_MSG] BYTE DEFAULT 0,";
                myStr += " [AS1_A_PANEL] BYTE DEFAULT 0,";
                myStr += " [AS1_A_MSG] BYTE DEFAULT 0,";
                myStr += " [AS1_S_PANEL] BYTE DEFAULT 0,";
                myStr += " [AS1_S_MSG] BYTE DEFAULT 0,";
                myStr += " [AS2_E_PANEL] BYTE DEFAULT 0,";
                myStr += " [AS2_E_MSG] BYTE DEFAULT 0,";
                myStr += " [AS2_A_PANEL] BYTE DEFAULT 0,";
                myStr += " [AS2_A_MSG] BYTE DEFAULT 0,";
                myStr += " [AS2_S_PANEL] BYTE DEFAULT 0,";
                myStr += " [AS2_S_MSG] BYTE DEFAULT 0,";
                myStr += " [AS3_E_PANEL] BYTE DEFAULT 0,";
                myStr += " [AS3_E_MSG] BYTE DEFAULT 0,";
                myStr += " [AS3_A_PANEL] BYTE DEFAULT 0,";
                myStr += " [AS3_A_MSG] BYTE DEFAULT 0,";
                myStr += " [AS3_S_PANEL] BYTE DEFAULT 0,";
                myStr += " [AS3_S_MSG] BYTE DEFAULT 0,";
                myStr += " [AS4_E_PANEL] BYTE DEFAULT 0,";
                myStr += " [AS4_E_MSG] BYTE DEFAULT 0,";
                myStr += " [AS4_A_PANEL] BYTE DEFAULT 0,";
                myStr += " [AS4_A_MSG] BYTE DEFAULT 0,";
                myStr += " [AS4_S_PANEL] BYTE DEFAULT 0,";
                myStr += " [AS4_S_MSG] BYTE DEFAULT 0)";
                myCommand = new OleDbCommand(myStr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                ret = true;
            }
            catch (Exception ex) { }

            return ret;
        }

        /// <summary>
        /// Creates CANSTATUS_IAS with a LONG FLAGS and four BYTE columns (DOUBLEADDRESS,
        /// INVALIDADDRESS, NOTCONFIGUREADDRESS and MISSINGMODULE), all defaulting to 0, so a new
        /// row without values reads as all zeros.
        /// </summary>
        private static bool CreateTable_CANSTATUS_IAS(OleDbConnection myConn)
        {
            OleDbCommand myCommand = null;
            bool ret = false;

            try
            {
                string myStr = "";
                myStr = "CREATE TABLE [CANSTATUS_IAS] (";
                myStr += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                myStr += " [ID_CLUSTER] LONG DEFAULT 0,";
                myStr += " [ID_NODO] LONG DEFAULT 0,";
                myStr += " [ID_CANSTATUS_IAS] LONG DEFAULT 0,";
                myStr += " [FLAGS] LONG DEFAULT 0,";
                myStr += " [DOUBLEADDRESS] BYTE DEFAULT 0,";
                myStr += " [INVALIDADDRESS] BYTE DEFAULT 0,";
                myStr += " [NOTCONFIGUREADDRESS] BYTE DEFAULT 0,";
                myStr += " [MISSINGMODULE] BYTE DEFAULT 0)";
                myCommand = new OleDbCommand(myStr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                ret = true;
            }
            catch (Exception ex) { }

            return ret;
        }

        /// <summary>
        /// Creates GRUPPO_IAS with a Text(50) LABEL, three LONG columns (ACTIVATIONTIME,
        /// DEACTIVATIONTIME and AUTOALARMDELAY) and ten BYTE columns from HORNETGROUP to PROTECTED.
        /// Every numeric column defaults to 0, so only LABEL is NULL in a row inserted with no
        /// values.
        /// </summary>
        private static bool CreateTable_GRUPPO_IAS(OleDbConnection myConn)
        {
            OleDbCommand myCommand = null;
            bool ret = false;

            try
            {
                string myStr = "";
                myStr = "CREATE TABLE [GRUPPO_IAS] (";
                myStr += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                myStr += " [ID_CLUSTER] LONG DEFAULT 0,";
                myStr += " [ID_NODO] LONG DEFAULT 0,";
                myStr += " [ID_GRUPPO_IAS] LONG DEFAULT 0,";
                myStr += " [LABEL] Text(50),";
                myStr += " [ACTIVATIONTIME] LONG DEFAULT 0,";
                myStr += " [DEACTIVATIONTIME] LONG DEFAULT 0,";
                myStr += " [AUTOALARMDELAY] LONG DEFAULT 0,";
                myStr += " [HORNETGROUP] BYTE DEFAULT 0,";
                myStr += " [CLUSTERGROUP] BYTE DEFAULT 0,";
                myStr += " [ENABLED]BYTE DEFAULT 0,";
                myStr += " [FORCE_DEACTIVATION] BYTE DEFAULT 0,";
                myStr += " [LAMPFUNCTEST] BYTE DEFAULT 0,";
                myStr += " [LAMPBATTTEST] BYTE DEFAULT 0,";
                myStr += " [LAMPRESTMODE] BYTE DEFAULT 0,";
                myStr += " [LAMPDIMMER] BYTE DEFAULT 0,";
                myStr += " [DIMMING] BYTE DEFAULT 0,";
                myStr += " [PROTECTED] BYTE DEFAULT 0)";
                myCommand = new OleDbCommand(myStr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                ret = true;
            }
            catch (Exception ex) { }

            return ret;
        }

        /// <summary>
        /// Creates GROUPLIST_IAS with the shared ids, ID_GROUPLIST_IAS and two LONG columns,
        /// GROUPID and NEXTGROUP, both 0 by default. Only the types are fixed here: no constraint
        /// links GROUPID or NEXTGROUP to another row or table, so any 32-bit value is accepted.
        /// </summary>
        private static bool CreateTable_GROUPLIST_IAS(OleDbConnection myConn)
        {
            OleDbCommand myCommand = null;
            bool ret = false;

            try
            {
                string myStr = "";
                myStr = "CREATE TABLE [GROUPLIST_IAS] (";
                myStr += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                myStr += " [ID_CLUSTER] LONG DEFAULT 0,";
                myStr += " [ID_NODO] LONG DEFAULT 0,";
                myStr += " [ID_GROUPLIST_IAS] LONG DEFAULT 0,";
                myStr += " [GROUPID] LONG DEFAULT 0,";
                myStr += " [NEXTGROUP] LONG DEFAULT 0)";
                myCommand = new OleDbCommand(myStr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                ret = true;
            }
            catch (Exception ex) { }

            return ret;
        }

        /// <summary>
        /// Creates EQUATION_IAS with a Text(50) LABEL, five LONG columns and a BYTE STATUSGROUP.
        /// ONACTIONID and OFFACTIONID share the LONG type of ID_ACTION_IAS in ACTION_IAS, but no
        /// foreign key is declared, so the provider accepts any value in them whatever ACTION_IAS
        /// holds.
        /// </summary>
        private static bool CreateTable_EQUATION_IAS(OleDbConnection myConn)
        {
            OleDbCommand myCommand = null;
            bool ret = false;

            try
            {
                string myStr = "";
                myStr = "CREATE TABLE [EQUATION_IAS] (";
                myStr += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                myStr += " [ID_CLUSTER] LONG DEFAULT 0,";
                myStr += " [ID_NODO] LONG DEFAULT 0,";
                myStr += " [ID_EQUATION_IAS] LONG DEFAULT 0,";
                myStr += " [LABEL] Text(50),";
                myStr += " [INPUTGROUPS] LONG DEFAULT 0,";
                myStr += " [ONACTIONID] LONG DEFAULT 0,";
                myStr += " [OFFACTIONID] LONG DEFAULT 0,";
                myStr += " [VALIDATIONTIME] LONG DEFAULT 0,";
                myStr += " [SUSTAINTIME] LONG DEFAULT 0,";
                myStr += " [STATUSGROUP] BYTE DEFAULT 0)";
                myCommand = new OleDbCommand(myStr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                ret = true;
            }
            catch (Exception ex) { }

            return ret;
        }

        /// <summary>
        /// Creates EQUATIONITEM_IAS, whose ID_EQUATION_IAS column has the same name and LONG type
        /// as the id column of EQUATION_IAS, plus a BYTE ITYPE and a LONG IVALUE. As with the other
        /// table pairs here, no key is declared, so many item rows may share one ID_EQUATION_IAS,
        /// and an item may name an equation id that no row has.
        /// </summary>
        private static bool CreateTable_EQUATIONITEM_IAS(OleDbConnection myConn)
        {
            OleDbCommand myCommand = null;
            bool ret = false;

            try
            {
                string myStr = "";
                myStr = "CREATE TABLE [EQUATIONITEM_IAS] (";
                myStr += " [ID_SOLUZIONE] LONG DEFAULT 0,";
                myStr += " [ID_CLUSTER] LONG DEFAULT 0,";
                myStr += " [ID_NODO] LONG DEFAULT 0,";
                myStr += " [ID_EQUATIONITEM_IAS] LONG DEFAULT 0,";
                myStr += " [ID_EQUATION_IAS] LONG DEFAULT 0,";
                myStr += " [ITYPE] BYTE DEFAULT 0,";
                myStr += " [IVALUE] LONG DEFAULT 0)";
                myCommand = new OleDbCommand(myStr, myConn);
                myCommand.ExecuteNonQuery();
                myCommand = null;

                ret = true;
            }
            catch (Exception ex) { }

            return ret;
        }
    }
}
