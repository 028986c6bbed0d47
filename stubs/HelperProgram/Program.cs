// Stand-in for the maker's helper programs (PELBETOR.Send<type>.exe, PELBETOR.SendData.exe,
// PELBETOR.WS.CheckHospitalServices.exe, bin/PELBETOR.FhiXml.exe, bin/PELBETOR.FhiXmlCmd.exe):
// prints its own exe name and whether its "<exe>.xml" settings file is there, then waits until ended.
using System;
using System.IO;
using System.Reflection;
using System.Threading;

namespace HelperProgram
{
    internal static class Program
    {
        private static void Main()
        {
            string exe = Assembly.GetEntryAssembly().Location;
            Console.WriteLine(Path.GetFileName(exe) + (File.Exists(exe + ".xml") ? ": có " : ": không có ") + Path.GetFileName(exe) + ".xml");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
