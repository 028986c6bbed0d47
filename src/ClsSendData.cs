/*
 * Starts, configures and stops separate sender processes, one for each value of the v_Gui enum.
 * startSend first asks checkToSend whether that sender is enabled by options or system settings.
 * It then copies the shared sender exe under a per-value name, makes that exe's XML config match
 * the root XML, and runs it if no process of that name is up. startSendAll applies startSend to
 * each value whose name contains "4750" and that is not a key of UserStopVGui, while closeSendAll
 * kills the process of every value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELBETOR.Common;
using PELBETOR.Adapter.Common;
using System.IO;
using System.Diagnostics;
using PELBETOR.Entity;

namespace HosServices
{
    public static class ClsSendData
    {
        /// <summary>
        /// startSendAll skips any value whose key is in this map; only the keys are read in this
        /// class.
        /// </summary>
        public static Dictionary<PELBETOR.Entity.Enum.Hos.v_Gui, string> UserStopVGui { get; set; } = new Dictionary<PELBETOR.Entity.Enum.Hos.v_Gui, string>();
        /// <summary>
        /// The exe name comes from the enum member name: a member X gives "PELBETOR.SendX.exe".
        /// Renaming a member changes which process is started and killed.
        /// </summary>
        public static string toNameSendData(this PELBETOR.Entity.Enum.Hos.v_Gui vGui)
        {
            try
            {

                return "PELBETOR.Send{0}.exe".toVFormat(vGui.ToString());



            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod(), vGui);
            }



        }
        /// <summary>
        /// Returns quietly, starting nothing, when checkToSend says no or the root XML is absent;
        /// both checks come before any kill, so a disabled sender that is already running is left
        /// alone.
        /// </summary>
        public static void startSend(bool boolKillProcess, PELBETOR.Entity.Enum.Hos.v_Gui vGui, string pathXmlRoot)
        {

            try
            {



                if (!checkToSend(vGui)) return;


                if (!ClsAppRun.existsFile(pathXmlRoot)) return;

                if (boolKillProcess)
                {
                    try
                    {
                        ClsAppRun.killProcessByName(vGui.toNameSendData());
                    }
                    catch
                    {

                    }
                }



                var nameExe = vGui.toNameSendData();

                var pathExeBin = ClsAppRun.pathDirExeRunning.forceCombinePath(nameExe);
                // The shared PELBETOR.SendData.exe is copied over the per-value exe on every call.
                // Every sender therefore runs the same binary under its own process name. A failed
                // copy, for example while that exe is running, leaves the old copy in place.
                var sendDataBin = ClsAppRun.pathDirExeRunning.forceCombinePath("PELBETOR.SendData.exe");
                if (sendDataBin.IsTrueExistFile())
                {
                    try
                    {
                        File.Copy(sendDataBin, pathExeBin, true);
                    }
                    catch
                    {

                    }
                }
                // If a process of that name is already running, the XML is not synced and nothing
                // is started, so a caller wanting a restart must pass boolKillProcess true.
                if (pathExeBin.IsNotEmpty() && ClsAppRun.existsFile(pathExeBin) && !ClsAppRun.existProcessByName(vGui.toNameSendData()))
                {

                    // The per-sender config is the exe file name plus ".xml", for example
                    // "PELBETOR.SendX.exe.xml".
                    var pathXml = ClsAppRun.pathDirExeRunning.forceCombinePath(vGui.toNameSendData() + ".xml");

                    // isDif becomes true when the sender XML is missing or its text differs from
                    // the root after lowercasing both; a root of "<A/>" and a sender file of
                    // "<a/>" count as equal, so nothing is rewritten.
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
                        // This copy has no overwrite flag and no local catch, so a failure here
                        // reaches the outer catch and the exe below is not run.
                        if (!ClsAppRun.existsFile(pathXml))
                            File.Copy(pathXmlRoot, pathXml);
                        else
                        if (ClsAppRun.existsFile(pathXml))
                        {
                            // An in-place rewrite is tried first; if it throws, the file is
                            // force-deleted and copied afresh, and if those fail too the old XML
                            // stays and the exe still runs with it.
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


                    ClsAppRun.RunExe(pathExeBin, "");
                }
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod(), boolKillProcess, vGui, pathXmlRoot);
            }
        }
        /// <summary>
        /// Any enum value without a case below gives false. The two check-in values share one
        /// option test and the two record values share another; both tests need HisObj.OptionBHXH
        /// to be non-null.
        /// </summary>
        public static bool checkToSend(PELBETOR.Entity.Enum.Hos.v_Gui vGui)
        {
            try
            {
                var returnValue = false;
                List<string> listKey = null;
                switch (vGui)
                {


                    case PELBETOR.Entity.Enum.Hos.v_Gui.BHXH_CHECKIN:
                    case PELBETOR.Entity.Enum.Hos.v_Gui.CheckIn4750:
                        returnValue = HisObj.OptionBHXH.IsNotNull() && HisObj.OptionBHXH.V_GUITUDONG_CHECKIN == PELBETOR.Entity.HosBHXH.V_GUITUDONG_CHECKIN.CoGuiTuDongHienThi;
                        break;
                    case PELBETOR.Entity.Enum.Hos.v_Gui.BHXH_GUIELOGBORDERMAU:
                    case PELBETOR.Entity.Enum.Hos.v_Gui.HosoXML4750:
                        returnValue = HisObj.OptionBHXH.IsNotNull() && HisObj.OptionBHXH.V_GUITUDONG_HOSO == PELBETOR.Entity.HosBHXH.V_GUITUDONG_HOSO.CoGuiTuDongHienThi;

                        break;
                    // The switch key must equal "1" and each of the three keys must be non-empty;
                    // the first empty key raises a warning naming it in bold and returns false at
                    // once, so the keys after it are not checked.
                    case PELBETOR.Entity.Enum.Hos.v_Gui.DONGBOBHXH:
                        returnValue = HisSystemObj.FindGiaTriSYSSring("congdulieuBHXH.guitudong") == "1";
                        if (returnValue)
                        {
                            listKey = new List<string> { "congdulieuBHXH.url", "congdulieuBHXH.taikhoan", "congdulieuBHXH.matkhau" };
                            foreach (var keySYS in listKey)
                            {
                                if ((HisSystemObj.FindGiaTriSYSSring(keySYS) ?? "") == "")
                                {
                                    XMsgBox.Warn("Chưa cấu hình tham số {0}".toVFormat(keySYS.ToHTMLBold()));

                                    return false;

                                }

                            }

                        }



                        break;
                    // Same rule as DONGBOBHXH with two keys instead of three, returning directly
                    // instead of breaking.
                    case PELBETOR.Entity.Enum.Hos.v_Gui.DONGBOYTE:
                        returnValue = HisSystemObj.FindGiaTriSYSSring("congdulieuyte.guitudong") == "1";
                        if (returnValue)
                        {
                            listKey = new List<string> { "congdulieuyte.taikhoan", "congdulieuyte.matkhau" };
                            foreach (var keySYS in listKey)
                            {
                                if ((HisSystemObj.FindGiaTriSYSSring(keySYS) ?? "") == "")
                                {
                                    XMsgBox.Warn("Chưa cấu hình tham số {0}".toVFormat(keySYS.ToHTMLBold()));
                                    return false;

                                }

                            }
                        }
                        return returnValue;
                    // Depends only on whether the mabvbh setting begins with ".92"; a null setting
                    // is treated as empty and gives false.
                    case PELBETOR.Entity.Enum.Hos.v_Gui.DONGBOPACS:
                        returnValue = (HisSystemObj.FindGiaTriSYSSring("mabvbh") ?? "").StartsWith(".92");
                        return returnValue;

                }

                return returnValue;
            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod(), vGui);
            }



        }
        public static void startSendAll(bool boolKillProcess, string pathXmlRoot)
        {
            try
            {
                foreach (PELBETOR.Entity.Enum.Hos.v_Gui vGui in Enum.GetValues(typeof(PELBETOR.Entity.Enum.Hos.v_Gui)))
                {

                    // Selection is by the member's name text, so CheckIn4750 and HosoXML4750 pass
                    // this test while BHXH_CHECKIN does not.
                    if (!vGui.ToString().Contains("4750")) continue;

                    if (UserStopVGui.ContainsKey(vGui)) continue;

                    // A failure in one startSend goes to the catch below and ends the loop, so
                    // values later in the enum are not tried.
                    startSend(boolKillProcess, vGui, pathXmlRoot);
                }

            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod(), boolKillProcess, pathXmlRoot);
            }
        }


        public static void closeSendAll()
        {
            try
            {
                // Every enum value is killed, including those in UserStopVGui; a failing kill is
                // ignored so the loop reaches every value.
                foreach (PELBETOR.Entity.Enum.Hos.v_Gui vGui in Enum.GetValues(typeof(PELBETOR.Entity.Enum.Hos.v_Gui)))
                {



                    try
                    {
                        ClsAppRun.killProcessByName(vGui.toNameSendData());
                    }
                    catch
                    {

                    }

                }

            }
            catch (Exception ex)
            {
                throw ex.newException(new StackFrame().GetMethod());
            }
        }


    }



}
