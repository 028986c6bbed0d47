// Stand-in for System.ServiceProcess (the Windows service control manager), only what HosServices
// and PELBETOR use. A registered service is one file named after the service in the folder $SCM_DIR
// (else ~/.local/share/scm), lines "name=", "binPath=", "displayName=", "pid=", written by the
// `sc` script of stubs/Win32. A service runs while the process whose pid is recorded lives.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        Running = 4,
        Paused = 7
    }

    public class ServiceController
    {
        public ServiceController(string name)
        {
            ServiceName = name;
        }

        public string ServiceName { get; }

        public ServiceControllerStatus Status
        {
            get
            {
                return IsAlive(Pid(Read())) ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
            }
        }

        /// <summary>
        /// Runs binPath (a .exe with mono) detached, output to /dev/null, and records its pid.
        /// </summary>
        public void Start()
        {
            Dictionary<string, string> entries = Read();
            if (IsAlive(Pid(entries)))
            {
                throw new InvalidOperationException("Dịch vụ " + ServiceName + " đang chạy.");
            }
            string binPath;
            entries.TryGetValue("binPath", out binPath);
            if (string.IsNullOrEmpty(binPath))
            {
                throw new InvalidOperationException("Dịch vụ " + ServiceName + " không có binPath.");
            }
            ProcessStartInfo psi = new ProcessStartInfo("/bin/sh");
            string run = binPath.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) ? "mono " : "";
            psi.Arguments = "-c 'exec " + run + "\"$0\" </dev/null >/dev/null 2>&1' '" + binPath.Replace("'", "'\\''") + "'";
            psi.UseShellExecute = false;
            using (Process process = Process.Start(psi))
            {
                entries["pid"] = process.Id.ToString();
            }
            Write(entries);
        }

        /// <summary>
        /// Kills the recorded process, waits up to 5 seconds for it to end and clears the pid.
        /// </summary>
        public void Stop()
        {
            Dictionary<string, string> entries = Read();
            int pid = Pid(entries);
            if (!IsAlive(pid))
            {
                throw new InvalidOperationException("Dịch vụ " + ServiceName + " không chạy.");
            }
            try
            {
                Process.GetProcessById(pid).Kill();
            }
            catch (ArgumentException)
            {
                // ended in between
            }
            for (int i = 0; i < 50 && IsAlive(pid); i++)
            {
                Thread.Sleep(100);
            }
            entries["pid"] = "";
            Write(entries);
        }

        public static ServiceController[] GetServices()
        {
            if (!Directory.Exists(Folder))
            {
                return new ServiceController[0];
            }
            return Directory.GetFiles(Folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal)
                .Select(n => new ServiceController(n)).ToArray();
        }

        private static string Folder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("SCM_DIR");
                if (string.IsNullOrEmpty(dir))
                {
                    dir = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/tmp", ".local", "share", "scm");
                }
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        private string FilePath
        {
            get { return Path.Combine(Folder, ServiceName); }
        }

        private Dictionary<string, string> Read()
        {
            if (string.IsNullOrEmpty(ServiceName) || !File.Exists(FilePath))
            {
                throw new InvalidOperationException("Không tìm thấy dịch vụ " + ServiceName + " trên máy này.");
            }
            Dictionary<string, string> entries = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(FilePath))
            {
                int eq = line.IndexOf('=');
                if (eq > 0)
                {
                    entries[line.Substring(0, eq)] = line.Substring(eq + 1);
                }
            }
            return entries;
        }

        private void Write(Dictionary<string, string> entries)
        {
            File.WriteAllLines(FilePath, entries.Select(kv => kv.Key + "=" + kv.Value));
        }

        private static int Pid(Dictionary<string, string> entries)
        {
            string value;
            int pid;
            return entries.TryGetValue("pid", out value) && int.TryParse(value, out pid) ? pid : 0;
        }

        /// <summary>
        /// True when /proc/pid exists and is not a zombie (state Z in /proc/pid/stat).
        /// </summary>
        private static bool IsAlive(int pid)
        {
            if (pid <= 0)
            {
                return false;
            }
            try
            {
                string stat = File.ReadAllText("/proc/" + pid + "/stat");
                return stat.Substring(stat.LastIndexOf(')') + 2, 1) != "Z";
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
