/*
 * Checks when the window starts, stops, restarts and ends the sender programs, and how the send
 * settings gate each kind of sending. It also checks how the Fhi tool's settings copy follows the
 * root settings file, how the newest tool build is found under bin, and which hospitals get the
 * Fhi menu. Settings are written with SetSystem before the code that reads them runs. Some checks
 * only see a new value after HisObjLoad. Files created under Dir are deleted again so that later
 * runs start from the same state.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using HosServices.Forms;
using PELBETOR.Common;
using PELBETOR.CtrlDev;
using PELBETOR.Entity.Enum.Hos;
using Xunit;
using static HosServices.Tests.Harness;

namespace HosServices.Tests
{
    /// <summary>The sender programs and the Fhi tool.</summary>
    public class SendDataTests
    {
        /// <summary>
        /// The settings copy for each program is its executable name with ".xml" appended, stored
        /// in Dir.
        /// </summary>
        const string CheckIn = "PELBETOR.SendCheckIn4750.exe", Hoso = "PELBETOR.SendHosoXML4750.exe";

        [Fact]
        public void SendersStartAtShownStopAndRestartByButtonAndEndWithTheWindow()
        {
            OnUi(() =>
            {
                // Both auto-send settings are set to "1" before the window opens, so that opening
                // starts both senders.
                SetSystem("V_GUITUDONG_CHECKIN", "1");
                SetSystem("V_GUITUDONG_HOSO", "1");
                // The copies are deleted first, so the comparison below proves that opening writes
                // a fresh copy of the root settings file.
                foreach (var copy in new[] { CheckIn, Hoso }) File.Delete(Path.Combine(Dir, copy + ".xml"));
                var f = OpenMain();
                Assert.True(Running(CheckIn) && Running(Hoso));
                Assert.Equal(File.ReadAllText(RootXml), File.ReadAllText(Path.Combine(Dir, CheckIn + ".xml")));
                Assert.True(Get<Button>(f, "btnNoSyncCheckIn4750").Enabled && Get<Button>(f, "btnSyncHosoXML4750").Enabled);

                Answers.Enqueue("Có");
                Click(f, "btnNoSyncCheckIn4750");
                Assert.False(Running(CheckIn));
                // The private counter is set to 29 before one Tick, and the stopped check-in
                // sender must stay stopped while the HosoXML sender keeps running.
                Set(f, "secondRestartSendData", 29);
                Tick(f);
                Assert.False(Running(CheckIn));
                Assert.True(Running(Hoso));

                // Stopping again with a second confirmation must leave the window visible, keep
                // StartTimer set and keep the sender stopped.
                Answers.Enqueue("Có");
                Click(f, "btnNoSyncCheckIn4750");
                Tick(f);
                Assert.True(f.Visible && Get<bool>(f, "StartTimer"));
                Assert.False(Running(CheckIn));

                // The start button restarts the sender and also switches the tab control to that
                // sender's page.
                Click(f, "btnSyncCheckIn4750");
                Assert.True(Running(CheckIn));
                Assert.Equal("pageGuiCheckIn4750", Get<XtraTabControl>(f, "xtab").SelectedTabPage.Name);

                // Closing the window must end both sender programs.
                f.Close();
                Assert.False(Running(CheckIn) || Running(Hoso));
                Assert.Empty(Errors);
            });
        }

        [Fact]
        public void CheckToSendFollowsItsSettings()
        {
            OnUi(() =>
            {
                // Without the BHXH settings, the DONGBOBHXH check is false.
                HisObjLoad();
                Assert.False(ClsSendData.checkToSend(v_Gui.DONGBOBHXH));

                SetSystem("V_GUITUDONG_HOSO", "1");
                SetSystem("congdulieuBHXH.guitudong", "1");
                SetSystem("congdulieuBHXH.url", "http://localhost/");
                HisObjLoad();
                Assert.True(ClsSendData.checkToSend(v_Gui.HosoXML4750));
                Assert.False(ClsSendData.checkToSend(v_Gui.CheckIn4750));
                Assert.False(ClsSendData.checkToSend(v_Gui.DONGBOBHXH));
                // Each recorded box is caption, a tab, then text. Only the missing account setting
                // is reported, and it is reported only once.
                Assert.Equal(new[] { "Cảnh báo\tChưa cấu hình tham số congdulieuBHXH.taikhoan" }, Boxes);
                SetSystem("congdulieuBHXH.taikhoan", "tk");
                SetSystem("congdulieuBHXH.matkhau", "mk");
                // No HisObjLoad is needed here, so the account and password are read when the
                // check runs.
                Assert.True(ClsSendData.checkToSend(v_Gui.DONGBOBHXH));

                Assert.False(ClsSendData.checkToSend(v_Gui.DONGBOPACS));
                SetSystem("mabvbh", ".92001");
                // The PACS check turns true once mabvbh holds this value, again without reloading.
                Assert.True(ClsSendData.checkToSend(v_Gui.DONGBOPACS));
            });
        }

        /// <summary>
        /// Reloads the settings through CheckInfoDbPg so that values written by SetSystem reach the
        /// checks that need a reload.
        /// </summary>
        static void HisObjLoad() => PELBETOR.Adapter.Common.HisObj.CheckInfoDbPg();

        [Fact]
        public void SettingsCopiesFollowTheRootFileIgnoringCase()
        {
            OnUi(() =>
            {
                // CheckXmlFile creates a missing copy and overwrites a copy whose content differs.
                // A copy that differs only in letter case is left as it is.
                string copy = Path.Combine(Dir, "PELBETOR.FhiXml.exe.xml"), root = File.ReadAllText(RootXml);
                File.Delete(copy);
                ClsSendFhi.CheckXmlFile(RootXml);
                Assert.Equal(root, File.ReadAllText(copy));

                File.WriteAllText(copy, "<settings />");
                ClsSendFhi.CheckXmlFile(RootXml);
                Assert.Equal(root, File.ReadAllText(copy));

                File.WriteAllText(copy, root.ToUpper());
                ClsSendFhi.CheckXmlFile(RootXml);
                Assert.Equal(root.ToUpper(), File.ReadAllText(copy));
            });
        }

        [Fact]
        public void GetPathExeCopiesTheNewestCopyUnderBin()
        {
            OnUi(() =>
            {
                string older = Path.Combine(Dir, "bin", "a", "PELBETOR.FhiXmlCmd.exe"), newer = Path.Combine(Dir, "bin", "b", "PELBETOR.FhiXmlCmd.exe");
                try
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(older));
                    Directory.CreateDirectory(Path.GetDirectoryName(newer));
                    File.WriteAllText(older, "older");
                    File.WriteAllText(newer, "newer");
                    // Both write times are set in the future, and the second copy gets the later
                    // one.
                    File.SetLastWriteTime(older, DateTime.Now.AddDays(1));
                    File.SetLastWriteTime(newer, DateTime.Now.AddDays(2));
                    // GetPathExe copies the copy with the latest write time into Dir and returns
                    // the path in Dir.
                    string path = ClsSendFhi.GetPathExe("PELBETOR.FhiXmlCmd.exe", RootXml);
                    Assert.Equal(Path.Combine(Dir, "PELBETOR.FhiXmlCmd.exe"), path);
                    Assert.Equal("newer", File.ReadAllText(path));
                }
                finally
                {
                    // The cleanup runs even when an assertion fails, so no stale copy is left to
                    // win in a later run.
                    Directory.Delete(Path.Combine(Dir, "bin", "a"), true);
                    Directory.Delete(Path.Combine(Dir, "bin", "b"), true);
                    File.Delete(Path.Combine(Dir, "PELBETOR.FhiXmlCmd.exe"));
                }
            });
        }

        [Fact]
        public void AHospitalListedForFhiRunsTheFhiTool()
        {
            OnUi(() =>
            {
                SetSystem("mabvbh", "79001");
                // The list is separated by a comma and a space. Because 79001 is not in it, the
                // button is disabled and has no drop-down menu.
                SetSystem("fhi.mabv", "01001, 79002");
                // This form is only constructed and then disposed, so the check covers what the
                // constructor sets up.
                using (var unlisted = new FrmServices())
                {
                    Assert.False(Get<Button>(unlisted, "btnTienIchFhi").Enabled);
                    Assert.Null(Get<DevExpress.XtraEditors.DropDownButton>(unlisted, "btnTienIchFhi").DropDownControl);
                }

                SetSystem("fhi.mabv", "01001, 79001");
                var f = OpenMain();
                Assert.True(Get<Button>(f, "btnTienIchFhi").Enabled);
                // Running the menu item must start FhiXml.exe and write its settings copy. The
                // process is killed afterwards.
                Get<ClsPopupMenu>(f, "objMenuTienIchFhi").popupMenu.Items.Single(i => i.Caption == "Đồng bộ dữ liệu Fhi").PerformClick();
                Assert.True(Running("PELBETOR.FhiXml.exe"));
                Assert.True(File.Exists(Path.Combine(Dir, "PELBETOR.FhiXml.exe.xml")));
                ClsAppRun.killProcessByName("PELBETOR.FhiXml.exe");
                Assert.Empty(Errors);
            });
        }
    }
}
