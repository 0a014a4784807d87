// Stand-in for System.Data.OleDb.OleDbCommand, handing on to Npgsql (see OleDbConnection.cs).
using System;
using Npgsql;

namespace System.Data.OleDb {
    public class OleDbCommand : IDisposable {
        public OleDbCommand() {
        }

        public OleDbCommand(string A_CommandText, OleDbConnection A_Connection) {
            CommandText = A_CommandText;
            Connection = A_Connection;
        }

        public OleDbConnection Connection { get; set; }

        public string CommandText { get; set; }

        public object ExecuteScalar() {
            using (NpgsqlCommand cmd = new NpgsqlCommand(CommandText, Connection.Npgsql)) {
                return cmd.ExecuteScalar();
            }
        }

        public OleDbDataReader ExecuteReader() {
            // The Npgsql command stays with its reader until the reader is closed.
            return new OleDbDataReader(new NpgsqlCommand(CommandText, Connection.Npgsql).ExecuteReader());
        }

        public void Dispose() {
        }
    }
}
