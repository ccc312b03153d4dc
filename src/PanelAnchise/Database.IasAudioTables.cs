/*
 * Creates the IAS audio-related tables of an OLE DB database. There is one private static method
 * per table. Each method builds a CREATE TABLE statement by string concatenation and runs it with
 * ExecuteNonQuery on the connection it is given. Every method follows the same steps: a result
 * flag starts false, the DDL runs inside a try block, the flag turns true only after the command
 * returns, and any exception is caught so the caller gets false instead. The methods share no
 * state and declare no keys or constraints, so they can run in any order. Each one succeeds only
 * on an open connection where its table does not yet exist.
 */
using NLog;
using NLog.Fluent;
using System;
using System.Data.OleDb;


namespace PanelAnchise
{
    partial class Database
    {
		#region Metodi Private

		/// <summary>
		/// Metodo per la creazione della tabella MAN_EMERGPRG
		/// </summary>
		/// <param name="myConn">Oggetto connessione al DB attivo</param>
		private static bool CreateTable_MAN_EMERGPRG(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			// Starting at false means any exception, caught below, reports failure. Only a
			// completed ExecuteNonQuery turns it to true.
			bool iRetVal = false;
			try
			{
				string sql;
				// Every table in this file begins with the same three LONG columns ID_SOLUZIONE,
				// ID_CLUSTER and ID_NODO, then its own ID column. No primary key, index or
				// uniqueness is declared, so the schema accepts duplicate IDs.
				sql = "CREATE TABLE [MAN_EMERGPRG] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				sql += " [ID_MAN_EMERGPRG] LONG DEFAULT 0,";
				// In this DDL BYTE is an unsigned 8-bit type, so values written to it later must
				// fit 0 to 255. A value such as 300 would be rejected when inserted.
				sql += " [FLAGS] BYTE DEFAULT 0,";
				sql += " [EMERGENCYENDMEX] BYTE DEFAULT 0,";
				// The mask columns are TEXT rather than numeric. Whatever mask format callers use
				// is stored as a string, not as bits the database can test.
				sql += " [ALERTZONEMASK] TEXT DEFAULT '',";
				sql += " [EVACZONEMASK] TEXT DEFAULT '',";
				sql += " [PPTZONEMASK] TEXT DEFAULT '',";
				// The last fragment closes the column list. To add a column, give the current last
				// fragment a trailing comma and move the closing parenthesis. Otherwise the
				// statement fails and the method returns false.
				sql += " [EMERGENCYENDZONEMASK] TEXT DEFAULT '')";

				myCommand = new OleDbCommand(sql, myConn);
				// ExecuteNonQuery needs myConn to be open. A closed connection, an existing table
				// of the same name or a syntax error all throw here, which skips the success
				// assignment. Setting myCommand to null only drops the reference.
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			// True means the CREATE TABLE ran. False covers every failure alike, because the
			// caught exception is not passed on.
			return iRetVal;
		}

		/// <summary>
		/// Metodo per la creazione della tabella MODULES_IAS
		/// </summary>
		/// <param name="myConn">Oggetto connessione al DB attivo</param>
		private static bool CreateTable_MODULES_IAS(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				sql = "CREATE TABLE [MODULES_IAS] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				// ID_CANSTATUS_IAS is a plain LONG with no declared reference. Any link it carries
				// to another table is kept only by the code that fills it.
				sql += " [ID_MODULES_IAS] LONG DEFAULT 0,";
				sql += " [ID_CANSTATUS_IAS] LONG DEFAULT 0,";
				// SERILANUMBER is FLOAT, which this DDL stores as a double, so serial values are
				// kept in floating-point form. The same name and type recur in IFAMAMP, IFAMFFT,
				// IFAMIDANET and IFAMEVAC.
				sql += " [SERILANUMBER] FLOAT DEFAULT 0,";
				sql += " [ADDRESS] BYTE DEFAULT 0,";
				sql += " [POSITION] BYTE DEFAULT 0,";
				sql += " [CABINET] BYTE DEFAULT 0,";
				sql += " [TIPO] BYTE DEFAULT 0,";
				sql += " [PRESENCE] BYTE DEFAULT 0,";
				sql += " [IGNORE] BYTE DEFAULT 0,";
				sql += " [CHANNEL] BYTE DEFAULT 0,";
				sql += " [TIMEOUT] BYTE DEFAULT 0,";
				sql += " [ARBITRAGGIO] BYTE DEFAULT 0)";

				myCommand = new OleDbCommand(sql, myConn);
				// Same execution step as in the other creators: an existing MODULES_IAS table or a
				// closed connection makes this throw, and the method returns false.
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			return iRetVal;
		}

		/// <summary>
		/// Metodo per la creazione della tabella PAGER
		/// </summary>
		/// <param name="myConn">Oggetto connessione al DB attivo</param>
		private static bool CreateTable_PAGER(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				sql = "CREATE TABLE [PAGER] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				sql += " [ID_PAGER] LONG DEFAULT 0,";
				sql += " [TIPO_AB] BYTE DEFAULT 0,";
				sql += " [TYPE] BYTE DEFAULT 0,";
				sql += " [VOLUME] BYTE DEFAULT 0,";
				sql += " [USESPEECHFILTER] BYTE DEFAULT 0,";
				sql += " [STANDARDPRIORITY] BYTE DEFAULT 0,";
				sql += " [EMERGENCYPRIORITY] BYTE DEFAULT 0,";
				// LABEL is Text(50) with no DEFAULT, unlike the numeric columns. A row inserted
				// without it leaves LABEL null rather than zero, and the column holds at most 50
				// characters.
				sql += " [LABEL] Text(50))";

				myCommand = new OleDbCommand(sql, myConn);
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			return iRetVal;
		}
		/// <summary>
		/// Metodo per la creazione della tabella PAGER_KEYS
		/// </summary>
		/// <param name="myConn">Oggetto connessione al DB attivo</param>
		private static bool CreateTable_PAGER_KEYS(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				sql = "CREATE TABLE [PAGER_KEYS] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				sql += " [ID_PAGER_KEYS] LONG DEFAULT 0,";
				// ID_PAGER has the same name and type as PAGER's own ID column, but no foreign key
				// is declared. PAGER need not be created first, and rows naming a missing pager
				// are not rejected.
				sql += " [ID_PAGER] LONG DEFAULT 0,";
				sql += " [TIPO_AB] BYTE DEFAULT 0,";
				sql += " [TYPE] BYTE DEFAULT 0,";
				sql += " [SOURCE] BYTE DEFAULT 0,";
				// AUDIO_ZONEMASK is TEXT like the MAN_EMERGPRG masks, so the mask is stored as a
				// string.
				sql += " [AUDIO_ZONEMASK] TEXT DEFAULT '')";

				myCommand = new OleDbCommand(sql, myConn);
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			return iRetVal;
		}

		/// <summary>
		/// Metodo per la creazione della tabella PANEL_FPAMIAS
		/// </summary>
		/// <param name="myConn">Oggetto connessione al DB attivo</param>
		private static bool CreateTable_PANEL_FPAMIAS(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				sql = "CREATE TABLE [PANEL_FPAMIAS] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				sql += " [ID_PANEL_FPAMIAS] LONG DEFAULT 0,";
				// Column order in the statement is the order SELECT * returns. Code that reads
				// fields by position depends on LABEL staying fifth, after the four ID columns.
				sql += " [LABEL] Text(50),";
				sql += " [CLEARSILENCETIME] LONG DEFAULT 0,";
				sql += " [REPEATERADDRESS] BYTE DEFAULT 0,";
				sql += " [CABINET] BYTE DEFAULT 0,";
				sql += " [TYPE] BYTE DEFAULT 0,";
				sql += " [SLOT] BYTE DEFAULT 0,";
				sql += " [BUZZERMUTE] BYTE DEFAULT 0,";
				sql += " [MODBUSTCPDISABLED] BYTE DEFAULT 0,";
				sql += " [DIMLCDONMAINFAULT] BYTE DEFAULT 0,";
				sql += " [CMDSFROMFIREPANEL] BYTE DEFAULT 0,";
				sql += " [ISPANEL] BYTE DEFAULT 0,";
				sql += " [LOCKSILENCE] BYTE DEFAULT 0,";
				// ACTIVEEVT1 to ACTIVEEVT11 are eleven separate BYTE columns, not rows of a child
				// table. Changing their number means editing this statement and any query that
				// names them.
				sql += " [ACTIVEEVT1] BYTE DEFAULT 0,";
				sql += " [ACTIVEEVT2] BYTE DEFAULT 0,";
				sql += " [ACTIVEEVT3] BYTE DEFAULT 0,";
				sql += " [ACTIVEEVT4] BYTE DEFAULT 0,";
				sql += " [ACTIVEEVT5] BYTE DEFAULT 0,";
				sql += " [ACTIVEEVT6] BYTE DEFAULT 0,";
				sql += " [ACTIVEEVT7] BYTE DEFAULT 0,";
				sql += " [ACTIVEEVT8] BYTE DEFAULT 0,";
				sql += " [ACTIVEEVT9] BYTE DEFAULT 0,";
				sql += " [ACTIVEEVT10] BYTE DEFAULT 0,";
				sql += " [ACTIVEEVT11] BYTE DEFAULT 0,";
				// MODELLO is the only Text(255) column in this file. Every other text column with
				// a size is Text(50).
				sql += " [MODELLO] Text(255),";
				sql += " [EXTRA] BYTE DEFAULT 0,";
				sql += " [FPAM_PRESENT] BYTE DEFAULT 0,";
				// SYSTEMZONESNUM and SYSTEMSECTORSNUM are LONG. Unlike the BYTE columns above,
				// they accept values above 255, such as 1000.
				sql += " [SYSTEMZONESNUM] LONG DEFAULT 0,";
				sql += " [SYSTEMSECTORSNUM] LONG DEFAULT 0)";

				myCommand = new OleDbCommand(sql, myConn);
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			return iRetVal;
		}

		/// <summary>
		/// Metodo per la creazione della tabella PERIODICACTION_IAS
		/// </summary>
		/// <param name="myConn">Oggetto connessione al DB attivo</param>
		private static bool CreateTable_PERIODICACTION_IAS(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				sql = "CREATE TABLE [PERIODICACTION_IAS] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				sql += " [ID_PERIODICACTION_IAS] LONG DEFAULT 0,";
				// PERIOD and ACTIONIDX are both 32-bit LONG, so neither is bound by the 0 to 255
				// range of the BYTE columns used elsewhere.
				sql += " [PERIOD] LONG DEFAULT 0,";
				sql += " [ACTIONIDX] LONG DEFAULT 0)";

				myCommand = new OleDbCommand(sql, myConn);
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			return iRetVal;
		}

		/// <summary>
		/// Metodo per la creazione della tabella TIMER_IAS
		/// </summary>
		/// <param name="myConn">Oggetto connessione al DB attivo</param>
		private static bool CreateTable_TIMER_IAS(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				sql = "CREATE TABLE [TIMER_IAS] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				sql += " [ID_TIMER_IAS] LONG DEFAULT 0,";
				sql += " [LABEL] Text(50),";
				// The eight ORA and MIN columns alternate START and STOP within each numbered
				// group of four. Ordinal readers must follow this exact order rather than expect
				// all starts first.
				sql += " [ORASTART1] BYTE DEFAULT 0,";
				sql += " [ORASTOP1] BYTE DEFAULT 0,";
				sql += " [MINSTART1] BYTE DEFAULT 0,";
				sql += " [MINSTOP1] BYTE DEFAULT 0,";
				sql += " [ORASTART2] BYTE DEFAULT 0,";
				sql += " [ORASTOP2] BYTE DEFAULT 0,";
				sql += " [MINSTART2] BYTE DEFAULT 0,";
				sql += " [MINSTOP2] BYTE DEFAULT 0,";
				sql += " [DAY] BYTE DEFAULT 0,";
				sql += " [MONTH] BYTE DEFAULT 0,";
				// YEAR is a BYTE like DAY and MONTH, so it holds only 0 to 255 and cannot take a
				// four-digit value.
				sql += " [YEAR] BYTE DEFAULT 0,";
				// DOMENICA through SABATO, then FESTIVI and NOFESTIVO, are separate BYTE columns,
				// one per flag, not a single packed value.
				sql += " [DOMENICA] BYTE DEFAULT 0,";
				sql += " [LUNEDI] BYTE DEFAULT 0,";
				sql += " [MARTEDI] BYTE DEFAULT 0,";
				sql += " [MERCOLEDI] BYTE DEFAULT 0,";
				sql += " [GIOVEDI] BYTE DEFAULT 0,";
				sql += " [VENERDI] BYTE DEFAULT 0,";
				sql += " [SABATO] BYTE DEFAULT 0,";
				sql += " [FESTIVI] BYTE DEFAULT 0,";
				sql += " [NOFESTIVO] BYTE DEFAULT 0,";
				sql += " [ENABLED] BYTE DEFAULT 0,";
				// STARTACTIONID and STOPACTIONID are LONG, matching the ACTIONID and ACTIONIDX
				// columns of CUSTOMBUTTON_IAS and PERIODICACTION_IAS in type.
				sql += " [STARTACTIONID] LONG DEFAULT 0,";
				sql += " [STOPACTIONID] LONG DEFAULT 0)";

				myCommand = new OleDbCommand(sql, myConn);
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			return iRetVal;
		}

		/// <summary>
		/// Metodo per la creazione della tabella IFAMAMP
		/// </summary>
		/// <param name="myConn">Oggetto connessione al DB attivo</param>
		private static bool CreateTable_IFAMAMP(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				sql = "CREATE TABLE [IFAMAMP] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				// IFAMAMP opens with the same eight columns, in the same order, as IFAMFFT,
				// IFAMIDANET and IFAMEVAC: the four IDs, SERILANUMBER, SLOT, POSITION, ENROLLED.
				sql += " [ID_IFAMAMP] LONG DEFAULT 0,";
				sql += " [SERILANUMBER] FLOAT DEFAULT 0,";
				sql += " [SLOT] BYTE DEFAULT 0,";
				sql += " [POSITION] BYTE DEFAULT 0,";
				sql += " [ENROLLED] BYTE DEFAULT 0,";
				sql += " [LABEL] Text(50),";
				sql += " [LEVEL20KHZ] BYTE DEFAULT 0,";
				sql += " [MODE] BYTE DEFAULT 0,";
				// The two LINE_FAULT thresholds and LINEFAULTFILTER are LONG. Unlike the BYTE
				// settings around them, they can hold values above 255.
				sql += " [LINE_FAULT_HI_THR] LONG DEFAULT 0,";
				sql += " [LINE_FAULT_LO_THR] LONG DEFAULT 0,";
				sql += " [LINEFAULTFILTER] LONG DEFAULT 0,";
				sql += " [VOLUME1] BYTE DEFAULT 0,";
				sql += " [VOLUME2] BYTE DEFAULT 0,";
				sql += " [VOLUME3] BYTE DEFAULT 0,";
				// IGNOREOPENTIMEOUT is the only column in this file whose default is not zero. A
				// row inserted without it gets 10.
				sql += " [IGNOREOPENTIMEOUT] BYTE DEFAULT 10,";
				sql += " [ZONE] LONG DEFAULT 0,";
				sql += " [LOCALAUXPRIORTY] BYTE DEFAULT 0,";
				sql += " [ACTIVATIONTEMPERATURE] BYTE DEFAULT 0,";
				sql += " [RESTORETEMPERATURE] BYTE DEFAULT 0,";
				// LOW, MID and HIGH come in three sets with the same 1 to 3 suffixes as VOLUME1 to
				// VOLUME3, nine BYTE columns in all.
				sql += " [LOW1] BYTE DEFAULT 0,";
				sql += " [MID1] BYTE DEFAULT 0,";
				sql += " [HIGH1] BYTE DEFAULT 0,";
				sql += " [LOW2] BYTE DEFAULT 0,";
				sql += " [MID2] BYTE DEFAULT 0,";
				sql += " [HIGH2] BYTE DEFAULT 0,";
				sql += " [LOW3] BYTE DEFAULT 0,";
				sql += " [MID3] BYTE DEFAULT 0,";
				sql += " [HIGH3] BYTE DEFAULT 0)";


				myCommand = new OleDbCommand(sql, myConn);
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			return iRetVal;
		}

		/// <summary>
		/// Metodo per la creazione della tabella RISE_IFAMFFT
		/// </summary>
		/// <param name="myConn">Oggetto connessione al DB attivo</param>
		private static bool CreateTable_RISE_IFAMFFT(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				sql = "CREATE TABLE [RISE_IFAMFFT] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				sql += " [ID_RISE_IFAMFFT] LONG DEFAULT 0,";
				// ID_IFAMFFT has the same name and type as the ID column of the IFAMFFT table,
				// with no constraint. The two tables can be created in either order.
				sql += " [ID_IFAMFFT] LONG DEFAULT 0,";
				sql += " [LABEL] Text(50),";
				sql += " [ENROLLED] BYTE DEFAULT 0,";
				// OPENTHRESHOLD and OFFHOOKTHRESHOLD are LONG, so they are not limited to 0 to 255
				// as ENROLLED and LOOPWIRED are.
				sql += " [OPENTHRESHOLD] LONG DEFAULT 0,";
				sql += " [OFFHOOKTHRESHOLD] LONG DEFAULT 0,";
				sql += " [LOOPWIRED] BYTE DEFAULT 0,";
				sql += " [UNUSED] BYTE DEFAULT 0)";


				myCommand = new OleDbCommand(sql, myConn);
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			return iRetVal;
		}

		/// <summary>
		/// Metodo per la creazione della tabella IFAMFFT
		/// </summary>
		/// <param name="myConn">Oggetto connessione al DB attivo</param>
		private static bool CreateTable_IFAMFFT(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				// This is the minimal form of the eight-column layout shared with IFAMAMP,
				// IFAMIDANET and IFAMEVAC. It has nothing after ENROLLED.
				sql = "CREATE TABLE [IFAMFFT] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				sql += " [ID_IFAMFFT] LONG DEFAULT 0,";
				sql += " [SERILANUMBER] FLOAT DEFAULT 0,";
				sql += " [SLOT] BYTE DEFAULT 0,";
				sql += " [POSITION] BYTE DEFAULT 0,";
				sql += " [ENROLLED] BYTE DEFAULT 0)";

				myCommand = new OleDbCommand(sql, myConn);
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			return iRetVal;
		}
		
		/// <summary>
		/// Creates IFAMIDANET with the same try, execute and return-flag steps as the documented
		/// creators above.
		/// </summary>
		private static bool CreateTable_IFAMIDANET(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				sql = "CREATE TABLE [IFAMIDANET] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				sql += " [ID_IFAMIDANET] LONG DEFAULT 0,";
				sql += " [SERILANUMBER] FLOAT DEFAULT 0,";
				sql += " [SLOT] BYTE DEFAULT 0,";
				sql += " [POSITION] BYTE DEFAULT 0,";
				sql += " [ENROLLED] BYTE DEFAULT 0,";
				// ETHERNETSEED and ADDRESS are single BYTE columns appended after the shared
				// eight-column layout.
				sql += " [ETHERNETSEED] BYTE DEFAULT 0,";
				sql += " [ADDRESS] BYTE DEFAULT 0,";
				// PANELCONFIG is Text(50) with no default, so it stays null until written.
				sql += " [PANELCONFIG] Text(50))";

				myCommand = new OleDbCommand(sql, myConn);
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			return iRetVal;
		}

		/// <summary>
		/// Creates NODECFG, whose columns after the four IDs are six BYTE values.
		/// </summary>
		private static bool CreateTable_NODECFG(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				sql = "CREATE TABLE [NODECFG] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				sql += " [ID_NODECFG] LONG DEFAULT 0,";
				sql += " [HASIDANET] BYTE DEFAULT 0,";
				sql += " [HASHORNET] BYTE DEFAULT 0,";
				sql += " [HASFPMCPU] BYTE DEFAULT 0,";
				sql += " [HASFPAM] BYTE DEFAULT 0,";
				sql += " [ISGETEWAY] BYTE DEFAULT 0,";
				sql += " [PRESENCE] BYTE DEFAULT 0)";

				myCommand = new OleDbCommand(sql, myConn);
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			return iRetVal;
		}

		/// <summary>
		/// Creates IFAMEVAC. Its ID_IFAMEVAC name reappears as a plain LONG in AUX_AUDIO_INPUTS,
		/// AUDIO_INPUTS, COMP_MESSAGE, AUDIO_SOURCES, LOGICAL_AUDIO_SOURCES, FLASHMEXPRIORITY and
		/// SDMEXPRIORITY. None of them declares a constraint, so they may be created before or
		/// after this table.
		/// </summary>
		private static bool CreateTable_IFAMEVAC(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				sql = "CREATE TABLE [IFAMEVAC] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				sql += " [ID_IFAMEVAC] LONG DEFAULT 0,";
				sql += " [SERILANUMBER] FLOAT DEFAULT 0,";
				sql += " [SLOT]BYTE DEFAULT 0,";
				sql += " [POSITION]BYTE DEFAULT 0,";
				sql += " [ENROLLED] BYTE DEFAULT 0,";
				// IP, NETMASK and GATEWAY are FLOAT, as MYIP, MYNETMASK and MYGATEWAY are in
				// NETWORKPRG_IAS. The database keeps them as numbers, not as dotted text.
				sql += " [IP] FLOAT DEFAULT 0,";
				sql += " [NETMASK] FLOAT DEFAULT 0,";
				sql += " [GATEWAY] FLOAT DEFAULT 0,";
				// The port columns are LONG. A port such as 50000 would overflow a BYTE, whose
				// maximum is 255.
				sql += " [TCP_PORT] LONG DEFAULT 0,";
				sql += " [UDP_PORTRX] LONG DEFAULT 0,";
				sql += " [UDP_PORTTX] LONG DEFAULT 0,";
				sql += " [MONITORVOLUME] BYTE DEFAULT 0,";
				sql += " [EMERGENCYPRIORITY] BYTE DEFAULT 0,";
				// ADDRESSLIST1 to ADDRESSLIST4 are four fixed LONG columns. A fifth list would
				// need a schema change here.
				sql += " [ADDRESSLIST1] LONG DEFAULT 0,";
				sql += " [ADDRESSLIST2] LONG DEFAULT 0,";
				sql += " [ADDRESSLIST3] LONG DEFAULT 0,";
				sql += " [ADDRESSLIST4] LONG DEFAULT 0,";
				sql += " [MAXSTREAMPRIORITY] BYTE DEFAULT 0,";
				sql += " [ENROLLED_SERVER] BYTE DEFAULT 0,";
				sql += " [USELIST] BYTE DEFAULT 0)";


				myCommand = new OleDbCommand(sql, myConn);
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			return iRetVal;
		}

		private static bool CreateTable_AUX_AUDIO_INPUTS(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				sql = "CREATE TABLE [AUX_AUDIO_INPUTS] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				sql += " [ID_AUX_AUDIO_INPUTS] LONG DEFAULT 0,";
				// ID_IFAMEVAC carries no foreign key, so an input row whose ID_IFAMEVAC matches no
				// IFAMEVAC row is still accepted.
				sql += " [ID_IFAMEVAC] LONG DEFAULT 0,";
				// AUDIO_ZONEMASK is TEXT here as in PAGER_KEYS, so both tables store the mask in
				// the same string form.
				sql += " [AUDIO_ZONEMASK] TEXT DEFAULT '',";
				sql += " [NORMALLYCLOSED] BYTE DEFAULT 0,";
				sql += " [LEVELTRIGGERD] BYTE DEFAULT 0,";
				sql += " [LEVEL] BYTE DEFAULT 0,";
				sql += " [PRIORITY] BYTE DEFAULT 0)";


				myCommand = new OleDbCommand(sql, myConn);
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			return iRetVal;
		}

		/// <summary>
		/// Creates AUDIO_INPUTS. Besides the IDs and ID_IFAMEVAC it holds only BYTE level columns,
		/// each limited to 0 to 255.
		/// </summary>
		private static bool CreateTable_AUDIO_INPUTS(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				sql = "CREATE TABLE [AUDIO_INPUTS] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				sql += " [ID_AUDIO_INPUTS] LONG DEFAULT 0,";
				sql += " [ID_IFAMEVAC] LONG DEFAULT 0,";
				sql += " [VOLUME] BYTE DEFAULT 0,";
				sql += " [LOWLEVEL] BYTE DEFAULT 0,";
				sql += " [MIDLEVEL] BYTE DEFAULT 0,";
				sql += " [HIGHLEVEL] BYTE DEFAULT 0)";


				myCommand = new OleDbCommand(sql, myConn);
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			return iRetVal;
		}

		/// <summary>
		/// Creates COMP_MESSAGE with a Text(50) LABEL and four BYTE COMPOSEDMSG columns. The number
		/// of COMPOSEDMSG slots is fixed at four by this statement.
		/// </summary>
		private static bool CreateTable_COMP_MESSAGE(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				sql = "CREATE TABLE [COMP_MESSAGE] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				sql += " [ID_COMP_MESSAGE] LONG DEFAULT 0,";
				sql += " [ID_IFAMEVAC] LONG DEFAULT 0,";
				sql += " [LABEL] Text(50),";
				sql += " [COMPOSEDMSG1] BYTE DEFAULT 0,";
				sql += " [COMPOSEDMSG2] BYTE DEFAULT 0,";
				sql += " [COMPOSEDMSG3] BYTE DEFAULT 0,";
				sql += " [COMPOSEDMSG4] BYTE DEFAULT 0,";
				sql += " [PRIORITY] BYTE DEFAULT 0)";


				myCommand = new OleDbCommand(sql, myConn);
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			return iRetVal;
		}

		/// <summary>
		/// Creates AUDIO_SOURCES. Its LABEL, like every Text(50) label here, has no default.
		/// </summary>
		private static bool CreateTable_AUDIO_SOURCES(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				sql = "CREATE TABLE [AUDIO_SOURCES] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				sql += " [ID_AUDIO_SOURCES] LONG DEFAULT 0,";
				sql += " [ID_IFAMEVAC] LONG DEFAULT 0,";
				sql += " [LABEL] Text(50),";
				sql += " [ENROLLED] BYTE DEFAULT 0,";
				sql += " [PRIORITY] BYTE DEFAULT 0)";


				myCommand = new OleDbCommand(sql, myConn);
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			return iRetVal;
		}

		/// <summary>
		/// Creates LOGICAL_AUDIO_SOURCES. All four settings after ID_IFAMEVAC are BYTE, so each
		/// accepts at most 255.
		/// </summary>
		private static bool CreateTable_LOGICAL_AUDIO_SOURCES(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				sql = "CREATE TABLE [LOGICAL_AUDIO_SOURCES] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				sql += " [ID_LOGICAL_AUDIO_SOURCES] LONG DEFAULT 0,";
				sql += " [ID_IFAMEVAC] LONG DEFAULT 0,";
				sql += " [CHIMEID] BYTE DEFAULT 0,";
				sql += " [CHIMEREPETITION] BYTE DEFAULT 0,";
				sql += " [REPETITION] BYTE DEFAULT 0,";
				sql += " [PAUSE] BYTE DEFAULT 0)";


				myCommand = new OleDbCommand(sql, myConn);
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			return iRetVal;
		}

		/// <summary>
		/// FLASHMEXPRIORITY and SDMEXPRIORITY have the same shape, differing only in their names:
		/// the four IDs, ID_IFAMEVAC and one BYTE PRIORITY.
		/// </summary>
		private static bool CreateTable_FLASHMEXPRIORITY(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				sql = "CREATE TABLE [FLASHMEXPRIORITY] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				sql += " [ID_FLASHMEXPRIORITY] LONG DEFAULT 0,";
				sql += " [ID_IFAMEVAC] LONG DEFAULT 0,";
				sql += " [PRIORITY] BYTE DEFAULT 0)";


				myCommand = new OleDbCommand(sql, myConn);
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			return iRetVal;
		}

		/// <summary>
		/// Creates SDMEXPRIORITY. Any change to this layout should be weighed against
		/// FLASHMEXPRIORITY, which has the same shape.
		/// </summary>
		private static bool CreateTable_SDMEXPRIORITY(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				sql = "CREATE TABLE [SDMEXPRIORITY] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				sql += " [ID_SDMEXPRIORITY] LONG DEFAULT 0,";
				sql += " [ID_IFAMEVAC] LONG DEFAULT 0,";
				sql += " [PRIORITY] BYTE DEFAULT 0)";


				myCommand = new OleDbCommand(sql, myConn);
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			return iRetVal;
		}


		/// <summary>
		/// Metodo per la creazione della tabella NETWORKPRG_IAS
		/// </summary>
		/// <param name="myConn">Oggetto connessione al DB attivo</param>
		private static bool CreateTable_NETWORKPRG_IAS(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				sql = "CREATE TABLE [NETWORKPRG_IAS] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				sql += " [ID_NETWORKPRG_IAS] LONG DEFAULT 0,";
				sql += " [MYIP] FLOAT DEFAULT 0,";
				sql += " [MYNETMASK] FLOAT DEFAULT 0,";
				sql += " [MYGATEWAY] FLOAT DEFAULT 0,";
				// MYPORT is LONG like the IFAMEVAC port columns, while MYCLUSTER is a BYTE and so
				// limited to 0 to 255.
				sql += " [MYPORT] LONG DEFAULT 0,";
				sql += " [MYCLUSTER] BYTE DEFAULT 0)";


				myCommand = new OleDbCommand(sql, myConn);
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			return iRetVal;
		}

		/// <summary>
		/// Metodo per la creazione della tabella CUSTOMBITMAP_IAS
		/// </summary>
		/// <param name="myConn">Oggetto connessione al DB attivo</param>
		private static bool CreateTable_CUSTOMBITMAP_IAS(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				sql = "CREATE TABLE [CUSTOMBITMAP_IAS] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				sql += " [ID_CUSTOMBITMAP_IAS] LONG DEFAULT 0,";
				// Position and size are four LONG columns in the order XPOS, YPOS, XSIZE, YSIZE.
				// CUSTOMBUTTON_IAS repeats this order after its LABEL and ACTIONID.
				sql += " [XPOS] LONG DEFAULT 0,";
				sql += " [YPOS] LONG DEFAULT 0,";
				sql += " [XSIZE] LONG DEFAULT 0,";
				sql += " [YSIZE] LONG DEFAULT 0,";
				sql += " [BMSPANEL] LONG DEFAULT 0,";
				sql += " [BMSREGISTER] LONG DEFAULT 0,";
				// MASK is a 32-bit LONG, so at most 32 bits can be set in one value.
				sql += " [MASK] LONG DEFAULT 0,";
				sql += " [IDBITMAPSET] LONG DEFAULT 0,";
				sql += " [IDBITMAPUNSET] LONG DEFAULT 0,";
				// ENABLED and ISPRESENTE close both this table and CUSTOMBUTTON_IAS, in the same
				// order.
				sql += " [ENABLED] BYTE DEFAULT 0,";
				sql += " [ISPRESENTE] BYTE DEFAULT 0)";

				myCommand = new OleDbCommand(sql, myConn);
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			return iRetVal;
		}

		/// <summary>
		/// Metodo per la creazione della tabella CUSTOMBUTTON_IAS
		/// </summary>
		/// <param name="myConn">Oggetto connessione al DB attivo</param>
		private static bool CreateTable_CUSTOMBUTTON_IAS(OleDbConnection myConn)
		{
			OleDbCommand myCommand = null;
			bool iRetVal = false;
			try
			{
				string sql;
				sql = "CREATE TABLE [CUSTOMBUTTON_IAS] (";
				sql += " [ID_SOLUZIONE] LONG DEFAULT 0,";
				sql += " [ID_CLUSTER] LONG DEFAULT 0,";
				sql += " [ID_NODO] LONG DEFAULT 0,";
				sql += " [ID_CUSTOMBUTTON_IAS] LONG DEFAULT 0,";
				sql += " [LABEL] Text(50),";
				// ACTIONID is the only column after LABEL that this table has and CUSTOMBITMAP_IAS
				// lacks, apart from BITMAPNUMBER and LEVEL.
				sql += " [ACTIONID] LONG DEFAULT 0,";
				sql += " [XPOS] LONG DEFAULT 0,";
				sql += " [YPOS] LONG DEFAULT 0,";
				sql += " [XSIZE] LONG DEFAULT 0,";
				sql += " [YSIZE] LONG DEFAULT 0,";
				sql += " [BITMAPNUMBER] LONG DEFAULT 0,";
				sql += " [LEVEL] LONG DEFAULT 0,";
				sql += " [ENABLED] BYTE DEFAULT 0,";
				sql += " [ISPRESENTE] BYTE DEFAULT 0)";

				myCommand = new OleDbCommand(sql, myConn);
				myCommand.ExecuteNonQuery(); myCommand = null;

				iRetVal = true;
			}
			catch (Exception ex)
			{

			}
			// Like every creator in this file, this returns false for any failure, so a caller
			// checking the result cannot tell an existing table from a closed connection.
			return iRetVal;
		}

		#endregion
	}
}
