// Stand-in for System.Data.OleDb (Mono has no OLE DB provider and no Jet engine; its OleDb types all throw):
// OleDbConnection, OleDbCommand, OleDbTransaction, OleDbParameter(Collection), OleDbDataAdapter and OleDbCommandBuilder, with the
// members the program calls, handing on to SQLite through Mono.Data.Sqlite. The .mdb files are SQLite files under
// the names the program uses; JetSql holds the few rewrites that the program's Jet SQL needs.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection : DbConnection
    {
        internal readonly SqliteConnection Inner = new SqliteConnection();
        private string connectionString = "";

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                if (State != ConnectionState.Closed) throw new InvalidOperationException("Not allowed to change the 'ConnectionString' property. The connection's current state is open.");
                connectionString = value ?? "";
            }
        }
        public override string Database { get { return ""; } }
        public override string DataSource { get { return FilePath(connectionString); } }
        public override string ServerVersion { get { return Inner.ServerVersion; } }
        public override ConnectionState State { get { return Inner.State; } }

        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }

        // Opens the file named by the Jet connection string's Data Source; like Jet, a missing file is an error.
        public override void Open()
        {
            Inner.ConnectionString = SqliteConnectionString(FilePath(connectionString));
            Inner.Open();
        }

        public override void Close() { Inner.Close(); }

        public new OleDbTransaction BeginTransaction() { return new OleDbTransaction(this); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return BeginTransaction(); }

        // The command builder's INSERT/UPDATE/DELETE commands are plain SQLite commands on the same file.
        protected override DbCommand CreateDbCommand() { return Inner.CreateCommand(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }

        // The Data Source of a Jet connection string, with the Windows "\" separators turned into "/" where they are not one.
        // The password (Jet OLEDB:Database Password) has no SQLite counterpart and is not used.
        internal static string FilePath(string jetConnectionString)
        {
            var b = new DbConnectionStringBuilder { ConnectionString = jetConnectionString };
            string path = b.ContainsKey("Data Source") ? Convert.ToString(b["Data Source"]) : "";
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }

        internal static string SqliteConnectionString(string path, bool failIfMissing = true)
        {
            // No sync to disk after each statement: Jet writes its pages back lazily too.
            return new SqliteConnectionStringBuilder { DataSource = path, FailIfMissing = failIfMissing, SyncMode = SynchronizationModes.Off }.ToString();
        }
    }

    // A Jet transaction is a SQLite one on the same file; like Jet's, its Connection is null once committed or rolled back.
    public class OleDbTransaction : DbTransaction
    {
        internal readonly SqliteTransaction Inner;
        private readonly OleDbConnection connection;

        internal OleDbTransaction(OleDbConnection connection) { this.connection = connection; Inner = connection.Inner.BeginTransaction(); }

        public new OleDbConnection Connection { get { return Inner.Connection == null ? null : connection; } }
        protected override DbConnection DbConnection { get { return Connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }
    }

    public class OleDbParameter
    {
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }

        public string ParameterName { get; set; }
        public object Value { get; set; }
    }

    // Jet binds parameters by position; the names are labels only.
    public class OleDbParameterCollection : List<OleDbParameter>
    {
        public OleDbParameter Add(string parameterName, object value)
        {
            var p = new OleDbParameter(parameterName, value);
            Add(p);
            return p;
        }

        public OleDbParameter AddWithValue(string parameterName, object value) { return Add(parameterName, value); }
    }

    public class OleDbCommand : DbCommand
    {
        private readonly SqliteCommand inner = new SqliteCommand();
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();
        private OleDbConnection connection;

        public OleDbCommand() { }

        public OleDbCommand(string cmdText, OleDbConnection connection) { CommandText = cmdText; this.connection = connection; }

        public OleDbCommand(string cmdText, OleDbConnection connection, OleDbTransaction transaction) : this(cmdText, connection) { Transaction = transaction; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get { return inner.CommandTimeout; } set { inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return inner.CommandType; } set { inner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return inner.UpdatedRowSource; } set { inner.UpdatedRowSource = value; } }
        public new OleDbConnection Connection { get { return connection; } set { connection = value; } }
        public new OleDbParameterCollection Parameters { get { return parameters; } }
        public new OleDbTransaction Transaction { get; set; }

        protected override DbConnection DbConnection { get { return connection; } set { connection = (OleDbConnection)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return inner.Parameters; } }
        protected override DbTransaction DbTransaction { get { return Transaction; } set { Transaction = (OleDbTransaction)value; } }

        public override void Cancel() { inner.Cancel(); }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return inner.CreateParameter(); }

        public override int ExecuteNonQuery()
        {
            Bind();
            try
            {
                return inner.ExecuteNonQuery();
            }
            catch
            {
                // A Jet statement that became several SQLite ones fails as a whole.
                if (inner.CommandText.StartsWith(JetSql.Savepoint))
                    using (var undo = new SqliteCommand("ROLLBACK TO jet; RELEASE jet", connection.Inner)) undo.ExecuteNonQuery();
                throw;
            }
        }

        public override object ExecuteScalar()
        {
            Bind();
            return inner.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            Bind();
            return inner.ExecuteReader(behavior);
        }

        // Hands the Jet text, rewritten for SQLite, and the parameters, unnamed so that they bind to the "?" marks in order, to the SQLite command.
        private void Bind()
        {
            if (connection == null) throw new InvalidOperationException("ExecuteNonQuery: Connection property has not been initialized.");
            inner.Connection = connection.Inner;
            inner.Transaction = Transaction != null && Transaction.Connection != null ? Transaction.Inner : null;
            inner.CommandText = JetSql.ToSqlite(CommandText);
            if (parameters.Count > 0) inner.CommandText = JetSql.Positional(inner.CommandText);
            inner.Parameters.Clear();
            foreach (OleDbParameter p in parameters)
                inner.Parameters.Add(new SqliteParameter { Value = p.Value });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection) : this(new OleDbCommand(selectCommandText, selectConnection)) { }

        public event EventHandler<RowUpdatingEventArgs> RowUpdating;

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            RowUpdating?.Invoke(this, value);
        }
    }

    // Builds the adapter's INSERT/UPDATE/DELETE from its SELECT when Update needs them.
    public class OleDbCommandBuilder : DbCommandBuilder
    {
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            QuotePrefix = "[";
            QuoteSuffix = "]";
            DataAdapter = adapter;
        }

        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause) { }
        protected override string GetParameterName(int parameterOrdinal) { return "@p" + parameterOrdinal; }
        protected override string GetParameterName(string parameterName) { return "@" + parameterName; }
        protected override string GetParameterPlaceholder(int parameterOrdinal) { return "@p" + parameterOrdinal; }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            if (adapter == DataAdapter)
                ((OleDbDataAdapter)adapter).RowUpdating -= Updating;
            else
                ((OleDbDataAdapter)adapter).RowUpdating += Updating;
        }

        private void Updating(object sender, RowUpdatingEventArgs e) { RowUpdatingHandler(e); }
    }

    // The Jet SQL forms that the program runs and SQLite does not take, in one place. Everything else
    // ([brackets], the Jet type names LONG/BYTE/INTEGER/FLOAT/TEXT(n)/OLEOBJECT, DEFAULT, ORDER BY, DISTINCT) SQLite takes as it is.
    internal static class JetSql
    {
        internal const string Savepoint = "SAVEPOINT jet;";
        private const RegexOptions Opt = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        internal static string ToSqlite(string sql)
        {
            if (sql == null) return null;
            // DELETE * FROM t -> DELETE FROM t
            sql = Regex.Replace(sql, @"^\s*DELETE\s+\*\s*FROM\b", "DELETE FROM", Opt);
            // Jet ignores spaces around a [bracketed] name; SQLite keeps them
            sql = Regex.Replace(sql, @"\[\s*([^\]]*?)\s*\]", "[$1]");
            // Jet reads [TABLE.COLUMN] as the column of that table; SQLite as one name
            sql = Regex.Replace(sql, @"\[(\w+)\.(\w+)\]", "[$1].[$2]");
            // Jet's binary literal 0x1FA005 -> SQLite's X'1FA005' (SQLite reads 0x... as a whole number); quoted text is left
            sql = Regex.Replace(sql, @"('(?:[^']|'')*')|\b0x([0-9A-Fa-f]+)\b", m => m.Groups[1].Success ? m.Value
                : "X'" + (m.Groups[2].Value.Length % 2 == 1 ? "0" : "") + m.Groups[2].Value + "'");
            // Jet's text join a & b -> SQLite's a || b (SQLite's & is a bitwise and); quoted text is left
            sql = Regex.Replace(sql, @"('(?:[^']|'')*')|&", m => m.Groups[1].Success ? m.Value : "||");
            if (!Regex.IsMatch(sql, @"^\s*(CREATE|ALTER)\s+TABLE\b", Opt)) return sql;

            // Jet's text types STRING and MEMO -> TEXT (else SQLite gives them numeric affinity and "007" would be stored as 7)
            sql = Regex.Replace(sql, @"(?<=[\]\w]\s+)(STRING|MEMO)\b(?=\s*(,|\)|DEFAULT\b|NOT\b|$))", "TEXT", Opt);

            // ALTER TABLE t ALTER COLUMN c type[, c2 type] -> SELECT c, c2 FROM t LIMIT 0: SQLite columns take any value and every Jet
            // number type reads back without loss, so the new type needs nothing; a missing table or column still fails as in Jet.
            Match m = Regex.Match(sql, @"^\s*ALTER\s+TABLE\s+(\S+)\s+ALTER\s+COLUMN\s+(.+)$", Opt);
            if (m.Success)
                return "SELECT " + string.Join(", ", Columns(m.Groups[2].Value).Select(c => c.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)[0]))
                    + " FROM " + m.Groups[1].Value + " LIMIT 0";

            // ALTER TABLE t ADD [COLUMN] c type, c2 type -> one ADD COLUMN each, inside a savepoint so that all or none are added
            m = Regex.Match(sql, @"^\s*ALTER\s+TABLE\s+(\S+)\s+ADD\s+(COLUMN\s+)?(.+)$", Opt);
            if (m.Success)
            {
                List<string> cols = Columns(m.Groups[3].Value);
                if (cols.Count > 1)
                    return Savepoint + string.Concat(cols.Select(c => " ALTER TABLE " + m.Groups[1].Value + " ADD COLUMN " + c + ";")) + " RELEASE jet;";
            }
            return sql;
        }

        // Jet takes a named marker (@name) as one more positional parameter; SQLite would bind it by name, so it becomes "?".
        // Quoted text ('a@b.c') is left as it is.
        internal static string Positional(string sql)
        {
            return Regex.Replace(sql, @"('(?:[^']|'')*')|@\w+", m => m.Groups[1].Success ? m.Value : "?");
        }

        // Splits "c1 type(n), c2 type" at the commas outside parentheses.
        private static List<string> Columns(string list)
        {
            return Regex.Split(list, @",(?![^(]*\))").Select(c => c.Trim()).Where(c => c.Length > 0).ToList();
        }
    }
}
