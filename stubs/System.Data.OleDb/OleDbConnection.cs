// Stand-in for System.Data.OleDb.OleDbConnection. Mono's System.Data.OleDb throws
// NotImplementedException (even from its finalizer), and PostgreSQL stands in for the host's SQL
// Server, so this type hands each call on to Npgsql. It is compiled into RuchTowaru, where C#
// prefers it over System.Data's type of the same name (warning CS0436, silenced in the project).
using System;
using System.Data.Common;
using Npgsql;

namespace System.Data.OleDb {
    public class OleDbConnection : IDisposable {
        private string m_ConnectionString;
        private NpgsqlConnection m_Npgsql;

        public OleDbConnection(string A_ConnectionString) {
            m_ConnectionString = A_ConnectionString;
        }

        public string ConnectionString {
            get { return m_ConnectionString; }
            set { m_ConnectionString = value; }
        }

        public ConnectionState State {
            get { return m_Npgsql == null ? ConnectionState.Closed : m_Npgsql.State; }
        }

        internal NpgsqlConnection Npgsql {
            get { return m_Npgsql; }
        }

        /// <summary>
        /// Maps the OLE DB keywords to Npgsql's: Data Source to Host, Initial Catalog to Database,
        /// User ID to Username, Password, Connection Timeout to Timeout; Provider and the others are
        /// ignored. SQL Server reads date literals day-month-year under Current Language=Polish, so
        /// the session gets the same date order.
        /// </summary>
        public void Open() {
            DbConnectionStringBuilder oledb = new DbConnectionStringBuilder();
            oledb.ConnectionString = m_ConnectionString;
            NpgsqlConnectionStringBuilder npgsql = new NpgsqlConnectionStringBuilder();
            object value;
            if (oledb.TryGetValue("Data Source", out value)) npgsql.Host = value.ToString();
            if (oledb.TryGetValue("Initial Catalog", out value)) npgsql.Database = value.ToString();
            if (oledb.TryGetValue("User ID", out value)) npgsql.Username = value.ToString();
            if (oledb.TryGetValue("Password", out value)) npgsql.Password = value.ToString();
            if (oledb.TryGetValue("Connection Timeout", out value)) npgsql.Timeout = int.Parse(value.ToString());
            m_Npgsql = new NpgsqlConnection(npgsql.ConnectionString);
            m_Npgsql.Open();
            if (oledb.TryGetValue("Current Language", out value)
                && string.Equals(value.ToString(), "Polish", StringComparison.OrdinalIgnoreCase)) {
                using (NpgsqlCommand cmd = new NpgsqlCommand("SET DateStyle TO ISO, DMY", m_Npgsql)) {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void Close() {
            if (m_Npgsql != null) m_Npgsql.Close();
        }

        public void Dispose() {
            if (m_Npgsql != null) m_Npgsql.Dispose();
            m_Npgsql = null;
        }
    }
}
