// Stand-in for the ADOX and JRO COM libraries (Windows-only Jet tools) as AccessUtility calls them:
// ADOX.Catalog.Create makes a new empty database file and JRO.JetEngine.CompactDatabase writes a compacted copy,
// both on SQLite files through Mono.Data.Sqlite, with the paths taken from Jet connection strings.
using System.Data.OleDb;
using Mono.Data.Sqlite;

namespace ADOX
{
    public class Catalog
    {
        public object Create(string connectString)
        {
            using (var c = new SqliteConnection(OleDbConnection.SqliteConnectionString(OleDbConnection.FilePath(connectString), false)))
            {
                c.Open();
                // An empty SQLite file is written on the first change; user_version makes it exist now.
                using (var cmd = new SqliteCommand("PRAGMA user_version = 0", c)) cmd.ExecuteNonQuery();
            }
            return null;
        }
    }
}

namespace JRO
{
    public class JetEngine
    {
        // Like Jet, the destination must not exist yet.
        public void CompactDatabase(string SourceConnection, string DestConnection)
        {
            using (var c = new SqliteConnection(OleDbConnection.SqliteConnectionString(OleDbConnection.FilePath(SourceConnection))))
            using (var cmd = new SqliteCommand("VACUUM INTO ?", c))
            {
                c.Open();
                cmd.Parameters.Add(new SqliteParameter { Value = OleDbConnection.FilePath(DestConnection) });
                cmd.ExecuteNonQuery();
            }
        }
    }
}
