// Stand-in for the maker's PELBETOR.Common.ClsAppRun (paths, files and processes), only what
// HosServices uses.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace PELBETOR.Common
{
    public static class ClsAppRun
    {
        [DllImport("user32.dll")]
        private static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        public static string pathExeRuning
        {
            get { return Application.ExecutablePath; }
        }

        public static string pathDirExeRunning
        {
            get { return Path.GetDirectoryName(pathExeRuning); }
        }

        /// <summary>
        /// The "bin" folder beside the running exe.
        /// </summary>
        public static string pathDirBinExeRunning
        {
            get { return Path.Combine(pathDirExeRunning, "bin"); }
        }

        /// <summary>
        /// Minutes since this process started.
        /// </summary>
        public static double startTotalMinutes
        {
            get { return (DateTime.Now - Process.GetCurrentProcess().StartTime).TotalMinutes; }
        }

        public static bool existsFile(string path)
        {
            return File.Exists(path);
        }

        public static bool existsFolder(string path)
        {
            return Directory.Exists(path);
        }

        /// <summary>
        /// Clears the read-only mark, then deletes the file.
        /// </summary>
        public static void deleteFileForce(string path)
        {
            File.SetAttributes(path, FileAttributes.Normal);
            File.Delete(path);
        }

        /// <summary>
        /// Processes of the exe named exeName ("x.exe"): by process name, and for exes that Mono
        /// runs (processes named mono or mono-sgen) by an argument of their command line whose file
        /// name is exeName, case ignored.
        /// </summary>
        public static List<Process> getListProcessByName(string exeName)
        {
            var list = Process.GetProcessesByName(Path.GetFileNameWithoutExtension(exeName)).ToList();
            if (Directory.Exists("/proc"))
            {
                foreach (Process process in Process.GetProcessesByName("mono").Concat(Process.GetProcessesByName("mono-sgen")))
                {
                    string cmdline;
                    try
                    {
                        cmdline = File.ReadAllText("/proc/" + process.Id + "/cmdline");
                    }
                    catch (IOException)
                    {
                        continue; // the process ended meanwhile
                    }
                    if (cmdline.Split('\0').Any(arg => string.Equals(arg.Split('/').Last(), exeName, StringComparison.OrdinalIgnoreCase))
                        && list.All(p => p.Id != process.Id))
                    {
                        list.Add(process);
                    }
                }
            }
            return list;
        }

        public static bool existProcessByName(string exeName)
        {
            return getListProcessByName(exeName).Count > 0;
        }

        /// <summary>
        /// Kills every process of that exe and waits for each to end.
        /// </summary>
        public static void killProcessByName(string exeName)
        {
            foreach (Process process in getListProcessByName(exeName))
            {
                process.Kill();
                process.WaitForExit(5000);
            }
        }

        /// <summary>
        /// Starts the exe with its own folder as working folder.
        /// </summary>
        public static void RunExe(string path, string args)
        {
            var psi = new ProcessStartInfo(path, args ?? "");
            psi.WorkingDirectory = Path.GetDirectoryName(Path.GetFullPath(path));
            psi.UseShellExecute = false;
            Process.Start(psi);
        }

        /// <summary>
        /// Runs the command line through cmd with administrator rights (the "runas" verb).
        /// </summary>
        public static void runElevateAdmin(string commandLine)
        {
            var psi = new ProcessStartInfo("cmd", "/c " + commandLine);
            psi.Verb = "runas";
            psi.UseShellExecute = true;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            Process.Start(psi);
        }

        /// <summary>
        /// Puts the process's main window inside the window parentHandle.
        /// </summary>
        public static void setHandle(Process process, IntPtr parentHandle)
        {
            SetParent(process.MainWindowHandle, parentHandle);
        }
    }
}
