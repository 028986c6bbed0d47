// Stand-in for the maker's PELBETOR.Adapter.Common (system settings, BHXH options, Windows service
// control), only what HosServices uses.
using System;
using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;
using System.Threading;
using LibraryApp;
using Npgsql;
using PELBETOR.Entity.Enum.Lib;
using PELBETOR.Entity.HosBHXH;
using PELBETOR.Entity.Model;

namespace PELBETOR.Adapter.Common
{
    public static class HisSystemObj
    {
        /// <summary>
        /// giatri of the current.system row whose tents is key (case ignored), on a connection of
        /// its own; null when there is no such row.
        /// </summary>
        public static string FindGiaTriSYSSring(string key)
        {
            using (NpgsqlConnection conn = PELBETOR.ClsPostgres.ConnPgSQL.newConnOnServices)
            {
                conn.Open();
                return Giatri(key, conn);
            }
        }

        /// <summary>
        /// giatri of the row whose tents is key (case ignored) on conn, left open; null when absent.
        /// </summary>
        internal static string Giatri(string key, NpgsqlConnection conn)
        {
            using (var cmd = new NpgsqlCommand("select giatri from current.system where upper(tents) = upper(@k) limit 1", conn))
            {
                cmd.Parameters.AddWithValue("k", key);
                object value = cmd.ExecuteScalar();
                return value == null || value is DBNull ? null : value.ToString();
            }
        }
    }

    public static class HisObj
    {
        /// <summary>
        /// The BHXH sending options; null until CheckInfoDbPg has loaded them.
        /// </summary>
        public static OptionBHXH OptionBHXH { get; set; }

        /// <summary>
        /// Opens the database and loads OptionBHXH from the system keys V_GUITUDONG_CHECKIN and
        /// V_GUITUDONG_HOSO (the enum's number; missing or not a number gives 0).
        /// </summary>
        public static void CheckInfoDbPg()
        {
            NpgsqlConnection conn = ClsConnection.conn;
            OptionBHXH = new OptionBHXH
            {
                V_GUITUDONG_CHECKIN = (V_GUITUDONG_CHECKIN)ReadNumber("V_GUITUDONG_CHECKIN"),
                V_GUITUDONG_HOSO = (V_GUITUDONG_HOSO)ReadNumber("V_GUITUDONG_HOSO")
            };
        }

        private static int ReadNumber(string key)
        {
            int number;
            int.TryParse(HisSystemObj.FindGiaTriSYSSring(key), out number);
            return number;
        }
    }

    public static class HisPrivateCode
    {
        /// <summary>
        /// True when the hospital code (system key "mabvbh") is one of the comma-separated codes of
        /// system key "fhi.mabv".
        /// </summary>
        public static bool MabvIsUsedFhi
        {
            get
            {
                string mabv = (HisSystemObj.FindGiaTriSYSSring("mabvbh") ?? "").Trim();
                string list = HisSystemObj.FindGiaTriSYSSring("fhi.mabv") ?? "";
                return mabv != "" && list.Split(',').Any(x => x.Trim() == mabv);
            }
        }
    }

    public static class ClsThamSo_for_services
    {
        /// <summary>
        /// giatri of the current.system row named name (case ignored) on the shared
        /// ClsConnection.conn_for_services, which stays open; "" when absent.
        /// </summary>
        public static string GetThamSo(string name)
        {
            return HisSystemObj.Giatri(name, ClsConnection.conn_for_services) ?? "";
        }
    }

    /// <summary>
    /// One Windows service: its registration through "sc" and its control through
    /// ServiceController.
    /// </summary>
    public class ClsWinServices
    {
        private readonly string displayName;

        public ClsWinServices(string name, string displayName, string pathFileRun)
        {
            Name = name;
            this.displayName = displayName;
            this.pathFileRun = pathFileRun;
        }

        public string Name { get; }

        /// <summary>
        /// The program the service runs.
        /// </summary>
        public string pathFileRun { get; }

        /// <summary>
        /// True when a service of this name is registered.
        /// </summary>
        public bool exist
        {
            get { return ServiceController.GetServices().Any(s => string.Equals(s.ServiceName, Name, StringComparison.OrdinalIgnoreCase)); }
        }

        public ServiceState status
        {
            get
            {
                try
                {
                    switch (new ServiceController(Name).Status)
                    {
                        case ServiceControllerStatus.Running:
                            return ServiceState.run;
                        case ServiceControllerStatus.Paused:
                            return ServiceState.rest;
                        case ServiceControllerStatus.Stopped:
                            return ServiceState.stop;
                        default:
                            return ServiceState.pending;
                    }
                }
                catch (InvalidOperationException)
                {
                    return ServiceState.notfound;
                }
            }
        }

        /// <summary>
        /// Starts the service when it is stopped and waits up to 30 seconds while it is pending.
        /// </summary>
        public void start()
        {
            if (status == ServiceState.stop)
                new ServiceController(Name).Start();
            WaitNotPending();
        }

        /// <summary>
        /// Stops the service when it runs or is paused and waits up to 30 seconds while it is
        /// pending.
        /// </summary>
        public void stop()
        {
            ServiceState state = status;
            if (state == ServiceState.run || state == ServiceState.rest)
                new ServiceController(Name).Stop();
            WaitNotPending();
        }

        /// <summary>
        /// Stops the service, then removes its registration ("sc delete").
        /// </summary>
        public void delete()
        {
            stop();
            RunSc("delete " + Name);
        }

        /// <summary>
        /// Removes an old registration of this name, registers the service anew
        /// ("sc create NAME binPath= "P" DisplayName= "D"") and starts it.
        /// </summary>
        public void addOverWriteAndStart()
        {
            if (exist)
                delete();
            RunSc(string.Format("create {0} binPath= \"{1}\" DisplayName= \"{2}\"", Name, pathFileRun, displayName));
            start();
        }

        /// <summary>
        /// Opens the Services window.
        /// </summary>
        public void openWindowServices()
        {
            Process.Start("services.msc");
        }

        private void WaitNotPending()
        {
            for (int i = 0; i < 150 && status == ServiceState.pending; i++)
                Thread.Sleep(200);
        }

        /// <summary>
        /// Runs "sc" (found on PATH) and throws with its output when it fails.
        /// </summary>
        private static void RunSc(string arguments)
        {
            var psi = new ProcessStartInfo("sc", arguments);
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardOutput = true;
            psi.RedirectStandardError = true;
            using (Process process = Process.Start(psi))
            {
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException("sc " + arguments + ": " + output.Trim());
            }
        }
    }
}
