// Stand-in for the maker's LibraryApp connection settings, only what HosServices uses.
using System;
using System.Data;
using System.ServiceProcess;
using Npgsql;

namespace LibraryApp
{
    /// <summary>
    /// The database connection from section "Connection" of the root settings file (entries Server,
    /// Port, Database, UserName, Password). The file is read each time a connection is built, so
    /// saved edits apply to the next one.
    /// </summary>
    public static class ClsConnection
    {
        /// <summary>
        /// Cached connection behind conn. Setting it to null makes conn open a new one.
        /// </summary>
        public static NpgsqlConnection v_conn;

        /// <summary>
        /// Cached connection behind conn_for_services. Setting it to null makes a new one.
        /// </summary>
        public static NpgsqlConnection v_conn_for_services;

        public static string Server
        {
            get { return Setting("Server"); }
        }

        /// <summary>
        /// The shared open connection, opened again when it is missing or not open.
        /// </summary>
        public static NpgsqlConnection conn
        {
            get { return Opened(ref v_conn); }
        }

        /// <summary>
        /// The open connection of the service work, opened again when it is missing or not open.
        /// </summary>
        public static NpgsqlConnection conn_for_services
        {
            get { return Opened(ref v_conn_for_services); }
        }

        private static NpgsqlConnection Opened(ref NpgsqlConnection cached)
        {
            if (cached == null || cached.State != ConnectionState.Open)
            {
                cached?.Dispose();
                cached = NewConnection();
                cached.Open();
            }
            return cached;
        }

        /// <summary>
        /// Starts every service whose name contains "postgre" (case ignored) that is not running.
        /// </summary>
        public static void StartServicePostgresV2()
        {
            foreach (ServiceController sc in ServiceController.GetServices())
            {
                if (sc.ServiceName.IndexOf("postgre", StringComparison.OrdinalIgnoreCase) >= 0
                    && sc.Status != ServiceControllerStatus.Running)
                {
                    sc.Start();
                }
            }
        }

        /// <summary>
        /// A new connection, not opened, built from the settings as they are now.
        /// </summary>
        internal static NpgsqlConnection NewConnection()
        {
            var builder = new NpgsqlConnectionStringBuilder();
            builder.Host = Setting("Server");
            string port = Setting("Port");
            if (port != "")
                builder.Port = Convert.ToInt32(port);
            builder.Database = Setting("Database");
            builder.Username = Setting("UserName");
            builder.Password = Setting("Password");
            return new NpgsqlConnection(builder.ConnectionString);
        }

        internal static string Setting(string entry)
        {
            return new Profile.Xml().GetValue("Connection", entry)?.ToString() ?? "";
        }

        internal static void SaveSetting(string entry, string value)
        {
            new Profile.Xml().SetValue("Connection", entry, value);
        }
    }
}
