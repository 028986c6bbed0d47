// Stand-in for the maker's PELBETOR.ClsPostgres (PostgreSQL helpers), only what HosServices uses.
using System;
using System.Data;
using System.Globalization;
using LibraryApp;
using Npgsql;

namespace PELBETOR
{
    public static class ClsPostgres
    {
        public static class CmdPgSQL
        {
            /// <summary>
            /// The shared open connection (ClsConnection.conn).
            /// </summary>
            public static NpgsqlConnection conn
            {
                get { return ClsConnection.conn; }
            }
        }

        public static class ConnPgSQL
        {
            /// <summary>
            /// A new connection from the settings, not opened yet.
            /// </summary>
            public static NpgsqlConnection newConnOnServices
            {
                get { return ClsConnection.NewConnection(); }
            }
        }

        public static class CmdPgSQLConn
        {
            /// <summary>
            /// The first column of the first row as text, "" for no row or NULL. A timestamp is
            /// written "yyyy-MM-dd HH:mm:ss". A connection that was closed is opened for the call
            /// and closed again.
            /// </summary>
            public static string GetString(string sql, NpgsqlConnection conn)
            {
                bool opened = false;
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                    opened = true;
                }
                try
                {
                    using (var cmd = new NpgsqlCommand(sql, conn))
                    {
                        object value = cmd.ExecuteScalar();
                        if (value == null || value is DBNull)
                            return "";
                        if (value is DateTime)
                            return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                        return Convert.ToString(value, CultureInfo.InvariantCulture);
                    }
                }
                finally
                {
                    if (opened)
                        conn.Close();
                }
            }
        }
    }
}
