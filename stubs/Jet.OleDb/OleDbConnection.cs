// Stand-in for the Access database engine (Jet OLE DB, System.Data.OleDb) over SQLite, because
// Mono has no OLE DB: the classes keep the OleDb names in namespace Jet.OleDb and hand on to
// Mono.Data.Sqlite. This file: the connection to one .mdb file (an SQLite file).
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Jet.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        private string _connectionString;
        private string _file;
        internal SqliteConnection Inner;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        // Only "data source=" counts (up to the next ';'); Provider= and the rest are Jet's.
        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                _connectionString = value;
                _file = Regex.Match(value, @"data source\s*=\s*([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim().Replace('\\', '/');
                Inner = new SqliteConnection("Data Source=" + _file);
            }
        }

        public override string DataSource => _file;
        public override string Database => "";
        public override string ServerVersion => Inner.ServerVersion;
        public override ConnectionState State => Inner.State;

        // Jet never creates a database file; SQLite would make an empty one.
        public override void Open()
        {
            if (!File.Exists(_file))
                throw new OleDbException(string.Format("Could not find file '{0}'.", _file));
            OleDbException.Wrap(() => { Inner.Open(); return 0; });
        }

        public override void Close() => Inner.Close();

        // Only the Tables collection: the tables and views, one row each in column TABLE_NAME.
        public override DataTable GetSchema(string collectionName)
        {
            if (!string.Equals(collectionName, "Tables", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException(collectionName);
            DataTable tables = new DataTable("Tables");
            new OleDbDataAdapter("SELECT name AS TABLE_NAME FROM sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite%'", this).Fill(tables);
            return tables;
        }

        protected override DbCommand CreateDbCommand() => new OleDbCommand(null, this);
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) => throw new NotSupportedException();
        public override void ChangeDatabase(string databaseName) => throw new NotSupportedException();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
