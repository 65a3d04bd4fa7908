// Stand-in for the Access database engine (Jet OLE DB, System.Data.OleDb) over SQLite, because
// Mono has no OLE DB: the classes keep the OleDb names in namespace Jet.OleDb and hand on to
// Mono.Data.Sqlite. This file: the reader, which gives Jet's types (SQLite's 64-bit integers
// come back as Int32, like Jet's AutoNumber and Long Integer).
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Jet.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        private readonly SqliteDataReader _reader;

        internal OleDbDataReader(SqliteDataReader reader)
        {
            _reader = reader;
        }

        internal static object Jet(object value) => value is long ? (object)checked((int)(long)value) : value;
        private static Type Jet(Type type) => type == typeof(long) ? typeof(int) : type;

        public override bool Read() => OleDbException.Wrap(() => _reader.Read());
        public override bool NextResult() => OleDbException.Wrap(() => _reader.NextResult());
        public override void Close() => _reader.Close();
        public override bool HasRows => _reader.HasRows;
        public override bool IsClosed => _reader.IsClosed;
        public override int RecordsAffected => _reader.RecordsAffected;
        public override int Depth => _reader.Depth;
        public override int FieldCount => _reader.FieldCount;
        public override string GetName(int ordinal) => _reader.GetName(ordinal);
        public override int GetOrdinal(string name) => _reader.GetOrdinal(name);
        public override string GetDataTypeName(int ordinal) => _reader.GetDataTypeName(ordinal);
        public override Type GetFieldType(int ordinal) => Jet(_reader.GetFieldType(ordinal));
        public override bool IsDBNull(int ordinal) => _reader.IsDBNull(ordinal);
        public override object GetValue(int ordinal) => Jet(_reader.GetValue(ordinal));
        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++)
                values[i] = GetValue(i);
            return n;
        }
        public override int GetInt32(int ordinal) => (int)GetValue(ordinal);
        public override long GetInt64(int ordinal) => _reader.GetInt64(ordinal);
        public override short GetInt16(int ordinal) => _reader.GetInt16(ordinal);
        public override byte GetByte(int ordinal) => _reader.GetByte(ordinal);
        public override bool GetBoolean(int ordinal) => _reader.GetBoolean(ordinal);
        public override double GetDouble(int ordinal) => _reader.GetDouble(ordinal);
        public override float GetFloat(int ordinal) => _reader.GetFloat(ordinal);
        public override decimal GetDecimal(int ordinal) => _reader.GetDecimal(ordinal);
        public override string GetString(int ordinal) => _reader.GetString(ordinal);
        public override char GetChar(int ordinal) => _reader.GetChar(ordinal);
        public override DateTime GetDateTime(int ordinal) => _reader.GetDateTime(ordinal);
        public override Guid GetGuid(int ordinal) => _reader.GetGuid(ordinal);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => _reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => _reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);

        // Read by the command builder (key columns, base table); DataType as GetFieldType says.
        public override DataTable GetSchemaTable()
        {
            DataTable schema = OleDbException.Wrap(() => _reader.GetSchemaTable());
            foreach (DataRow row in schema.Rows)
                row[SchemaTableColumn.DataType] = Jet((Type)row[SchemaTableColumn.DataType]);
            return schema;
        }
    }
}
