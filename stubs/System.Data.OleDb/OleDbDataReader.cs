// Stand-in for System.Data.OleDb.OleDbDataReader, handing on to Npgsql (see OleDbConnection.cs).
using System;
using Npgsql;

namespace System.Data.OleDb {
    /// <summary>
    /// Unlike System.Data's class, this stub has no Dispose and is not IDisposable; only Close ends
    /// it.
    /// </summary>
    public class OleDbDataReader {
        private readonly NpgsqlDataReader m_Reader;

        internal OleDbDataReader(NpgsqlDataReader A_Reader) {
            m_Reader = A_Reader;
        }

        public int FieldCount {
            get { return m_Reader.FieldCount; }
        }

        public bool Read() {
            return m_Reader.Read();
        }

        public string GetString(int A_Index) {
            return m_Reader.GetString(A_Index);
        }

        public int GetInt32(int A_Index) {
            return m_Reader.GetInt32(A_Index);
        }

        public int GetValues(object[] A_Values) {
            return m_Reader.GetValues(A_Values);
        }

        public string GetName(int A_Index) {
            return m_Reader.GetName(A_Index);
        }

        public Type GetFieldType(int A_Index) {
            return m_Reader.GetFieldType(A_Index);
        }

        public void Close() {
            m_Reader.Close();
        }
    }
}
