// Stand-in for the Access database engine (Jet OLE DB, System.Data.OleDb) over SQLite, because
// Mono has no OLE DB: the classes keep the OleDb names in namespace Jet.OleDb and hand on to
// Mono.Data.Sqlite. This file: the exception every SQL error comes as.
using System;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Jet.OleDb
{
    public sealed class OleDbException : DbException
    {
        internal OleDbException(string message, Exception inner = null) : base(message, inner)
        {
        }

        // Runs work against SQLite and turns its errors into OleDbException.
        internal static T Wrap<T>(Func<T> work)
        {
            try
            {
                return work();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
        }
    }
}
