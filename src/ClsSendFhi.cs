/*
 * Keeps the XML configs of the two Fhi executables in step with a root XML, and refreshes an
 * executable from the bin directory tree. CheckXmlFile applies to each name in ListExe the same
 * compare-and-rewrite that ClsSendData.startSend uses. GetPathExe calls it first, then copies the
 * newest matching file over the copy in the running directory and returns that path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELBETOR.Common;
using PELBETOR.Adapter.Common;
using System.IO;
using PELBETOR.Entity;

namespace HosServices
{
    public static class ClsSendFhi
    {
        public static List<string> ListExe = new List<string> { "PELBETOR.FhiXml.exe", "PELBETOR.FhiXmlCmd.exe" };
        public static void CheckXmlFile(string pathXmlRoot)
        {
            ListExe.ForEach(x =>
            {
                // The root file's existence is not checked here: if it and a config are both
                // missing, File.Copy throws out of ForEach and the later names are skipped; if the
                // config exists, the missing root is ignored.
                var  pathXml = ClsAppRun.pathDirExeRunning.forceCombinePath(x + ".xml");

                var isDif = false;
                if (!ClsAppRun.existsFile(pathXml))
                    isDif = true;
                else
                    if (ClsAppRun.existsFile(pathXml) && ClsAppRun.existsFile(pathXmlRoot))
                {
                    var strPathXml = File.ReadAllText(pathXml);
                    var strPathXmlRoot = File.ReadAllText(pathXmlRoot);

                    if (strPathXml.ToLower() != strPathXmlRoot.ToLower())
                        isDif = true;

                }
                if (isDif)
                {
                    if (!ClsAppRun.existsFile(pathXml))
                        File.Copy(pathXmlRoot, pathXml);
                    else
                    if (ClsAppRun.existsFile(pathXml))
                    {
                        try
                        {
                            var readtext = File.ReadAllText(pathXmlRoot);
                            File.WriteAllText(pathXml, readtext);
                        }
                        catch
                        {
                            try
                            {
                                ClsAppRun.deleteFileForce(pathXml);
                            }
                            catch
                            {
                            }
                            try
                            {
                                File.Copy(pathXmlRoot, pathXml, true);
                            }
                            catch
                            {

                            }
                        }

                    }




                }

            });
        }
        /// <summary>
        /// nameExe is the search pattern across every subdirectory of pathDirBinExeRunning; with
        /// copies in two subfolders, the one with the later LastWriteTime is copied over path. The
        /// path is returned even if no copy was found or the copy failed.
        /// </summary>
        public static string GetPathExe(string nameExe,string pathXmlRoot)
        {
           CheckXmlFile(pathXmlRoot);
            var path = ClsAppRun.pathDirExeRunning.forceCombinePath(nameExe);
            if (System.IO.Directory.Exists(ClsAppRun.pathDirBinExeRunning))
            {
                var lstPath = System.IO.Directory.GetFiles(ClsAppRun.pathDirBinExeRunning, nameExe, System.IO.SearchOption.AllDirectories).ToList();
                if (lstPath.Any())
                {
                    lstPath = lstPath.OrderByDescending(x => new System.IO.FileInfo(x).LastWriteTime).ToList();
                        if(lstPath.Any())
                    {
                        try
                        {
                            System.IO.File.Copy(lstPath.First(), path, true);
                        }
                        catch
                        { }
                    }
                }

            }
            return path;
        }
    


    }



}
