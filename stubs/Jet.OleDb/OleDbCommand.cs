// Stand-in for the Access database engine (Jet OLE DB, System.Data.OleDb) over SQLite, because
// Mono has no OLE DB: the classes keep the OleDb names in namespace Jet.OleDb and hand on to
// Mono.Data.Sqlite. This file: commands, their '?' parameters and the Jet SQL they translate.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace Jet.OleDb
{
    /// <summary>
    /// Each execute call builds a new SqliteCommand on the connection's inner SQLite connection
    /// through ToSqlite and runs it inside OleDbException.Wrap; ExecuteScalar hands its result
    /// through OleDbDataReader.Jet, and the reader wraps the SQLite reader.
    /// </summary>
    public sealed class OleDbCommand : DbCommand
    {
        private static readonly Regex Top = new Regex(@"^\s*SELECT\s+(DISTINCT\s+)?TOP\s+(\d+)\s+(.*?)[\s;]*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex AlterColumn = new Regex(@"^\s*ALTER\s+TABLE\s+(\S+)\s+ALTER\s+COLUMN\s+(\S+).*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public override string CommandText { get; set; }
        public new OleDbConnection Connection { get; set; }
        public new OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        /// <summary>
        /// The transaction is only stored and never handed to the SQLite command, unlike
        /// System.Data.OleDb, where a command runs inside the transaction it is given.
        /// </summary>
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbConnection DbConnection { get => Connection; set => Connection = (OleDbConnection)value; }
        protected override DbParameterCollection DbParameterCollection => Parameters;

        public override int ExecuteNonQuery() => OleDbException.Wrap(() => { using (SqliteCommand c = ToSqlite()) return c.ExecuteNonQuery(); });
        public override object ExecuteScalar() => OleDbException.Wrap(() => { using (SqliteCommand c = ToSqlite()) return OleDbDataReader.Jet(c.ExecuteScalar()); });
        public new OleDbDataReader ExecuteReader() => (OleDbDataReader)base.ExecuteReader();
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => OleDbException.Wrap(() => new OleDbDataReader(ToSqlite().ExecuteReader(behavior)));

        protected override DbParameter CreateDbParameter() => new OleDbParameter();
        /// <summary>
        /// Both throw in this stub, unlike System.Data.OleDb, where Prepare prepares the command on
        /// the data source and Cancel tries to stop a running command.
        /// </summary>
        public override void Prepare() => throw new NotSupportedException();
        public override void Cancel() => throw new NotSupportedException();

        // Jet SQL to SQLite: "SELECT [DISTINCT] TOP n rest" -> "SELECT [DISTINCT] rest LIMIT n",
        // @@IDENTITY -> the last row id inserted on this connection, "ALTER TABLE t ALTER COLUMN c
        // type" -> "SELECT c FROM t LIMIT 0" (Jet only widens a text column there; a SQLite column
        // already holds text of any length, so nothing changes). Parameter values bind in order
        // to the '?' marks, whatever their names.
        private SqliteCommand ToSqlite()
        {
            string sql = Top.Replace(CommandText, "SELECT $1$3 LIMIT $2");
            sql = AlterColumn.Replace(sql, "SELECT $2 FROM $1 LIMIT 0");
            sql = Regex.Replace(sql, "@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase);
            SqliteCommand command = new SqliteCommand(sql, Connection.Inner);
            foreach (OleDbParameter p in Parameters)
                command.Parameters.Add(new SqliteParameter { Value = p.Value });
            return command;
        }
    }

    public sealed class OleDbParameter : DbParameter
    {
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() => DbType = DbType.Object;
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly ArrayList _items = new ArrayList();

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter p = new OleDbParameter { ParameterName = parameterName, Value = value };
            _items.Add(p);
            return p;
        }

        public override int Count => _items.Count;
        public override object SyncRoot => _items.SyncRoot;
        public override int Add(object value) => _items.Add((OleDbParameter)value);
        public override void AddRange(Array values) => _items.AddRange(values);
        public override void Clear() => _items.Clear();
        public override bool Contains(object value) => _items.Contains(value);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => _items.CopyTo(array, index);
        public override IEnumerator GetEnumerator() => _items.GetEnumerator();
        public override int IndexOf(object value) => _items.IndexOf(value);
        public override int IndexOf(string parameterName)
        {
            for (int i = 0; i < _items.Count; i++)
                if (((OleDbParameter)_items[i]).ParameterName == parameterName)
                    return i;
            return -1;
        }
        public override void Insert(int index, object value) => _items.Insert(index, (OleDbParameter)value);
        public override void Remove(object value) => _items.Remove(value);
        public override void RemoveAt(int index) => _items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => _items.RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => (DbParameter)_items[index];
        protected override DbParameter GetParameter(string parameterName) => GetParameter(IndexOf(parameterName));
        protected override void SetParameter(int index, DbParameter value) => _items[index] = (OleDbParameter)value;
        protected override void SetParameter(string parameterName, DbParameter value) => SetParameter(IndexOf(parameterName), value);
    }
}
