/*
 * Checks the watchdog service CheckHospitalServices through the window's button and its utility
 * menu, the Process Explorer entry, and how the window decides that this machine is the database
 * host. Tests install, stop and register real Windows services through ServiceController and Sc.
 * Order matters because the window reads the service state when it opens and when a menu item
 * runs. RegisterPostgres sets up the postgresql-x64-15 service that the host checks look for.
 */
using System;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using DevExpress.XtraBars;
using HosServices.Forms;
using PELBETOR.CtrlDev;
using Xunit;
using static HosServices.Tests.Harness;

namespace HosServices.Tests
{
    /// <summary>The watchdog service CheckHospitalServices and the database host.</summary>
    public class ServicesTests
    {
        const string Name = "CheckHospitalServices";

        [Fact]
        public void BtnServicesInstallsAndStartsTheServiceThenRemovesIt()
        {
            OnUi(() =>
            {
                var f = OpenMain();
                // When the service is not installed, opening the window asks exactly one question
                // about it.
                Assert.StartsWith("Câu hỏi\tChưa cài đặt dịch vụ CheckHospitalServices", Boxes.Single());
                Assert.Equal("Cài đặt dịch vụ", Get<Button>(f, "btnServices").Text);

                // The same button installs and starts the service, then removes it. Its text
                // switches each time.
                Click(f, "btnServices");
                Assert.Equal(ServiceControllerStatus.Running, new ServiceController(Name).Status);
                Assert.Equal("Gỡ bỏ dịch vụ", Get<Button>(f, "btnServices").Text);

                Click(f, "btnServices");
                Assert.DoesNotContain(ServiceController.GetServices(), s => s.ServiceName == Name);
                Assert.Equal("Cài đặt dịch vụ", Get<Button>(f, "btnServices").Text);
                Assert.Empty(Errors);
            });
        }

        /// <summary>
        /// Clicks the first item in the utility popup menu whose caption matches the given text.
        /// </summary>
        static void Menu(FrmServices f, string caption) =>
            Get<ClsPopupMenu>(f, "objMenuTienIch").popupMenu.Items.First(i => i.Caption == caption).PerformClick();

        [Fact]
        public void TienIchShowsStopsAndStartsTheService()
        {
            OnUi(() =>
            {
                // The answer is queued before the window opens, so the install question at opening
                // is answered and the service exists for the menu items below.
                Answers.Enqueue("Có");
                var f = OpenMain();
                Menu(f, "Xem trạng thái dịch vụ CheckHospitalServices");
                Menu(f, "Stop dịch vụ CheckHospitalServices");
                Assert.Equal(ServiceControllerStatus.Stopped, new ServiceController(Name).Status);
                Menu(f, "Start dịch vụ CheckHospitalServices");
                Assert.Equal(ServiceControllerStatus.Running, new ServiceController(Name).Status);
                // The first box is the install question. The next three report the status, the
                // stop and the start, in that order.
                Assert.Equal(new[] { "Thông báo\trun", "Thông báo\tstop", "Thông báo\trun" }, Boxes.Skip(1));
            });
        }

        [Fact]
        public void TienIchStartsProcessExplorerFoundUnderBin()
        {
            OnUi(() =>
            {
                // The executable name depends on the OS bitness. The menu looks for it under
                // bin\SysinternalsSuite.
                string exe = Environment.Is64BitOperatingSystem ? "procexp64.exe" : "procexp.exe", dir = Path.Combine(Dir, "bin", "SysinternalsSuite");
                var f = OpenMain();
                Menu(f, "Process Explore - Theo dõi tiến trình");
                // While the folder does not exist, the menu item starts nothing.
                Assert.False(Running(exe));
                try
                {
                    Directory.CreateDirectory(dir);
                    File.Copy(Path.Combine(Dir, "PELBETOR.SendData.exe"), Path.Combine(dir, exe));
                    Menu(f, "Process Explore - Theo dõi tiến trình");
                    // The program is started asynchronously, so Pump waits until it shows up as
                    // running.
                    Pump(() => Running(exe));
                }
                finally
                {
                    PELBETOR.Common.ClsAppRun.killProcessByName(exe);
                    Directory.Delete(dir, true);
                }
                Assert.Empty(Errors);
            });
        }

        /// <summary>
        /// Creates the postgresql-x64-15 service pointing at PELBETOR.SendData.exe with the display
        /// name PostgreSQL, and starts it only when asked.
        /// </summary>
        static void RegisterPostgres(bool start)
        {
            Sc("create postgresql-x64-15 binPath= \"" + Path.Combine(Dir, "PELBETOR.SendData.exe") + "\" DisplayName= \"PostgreSQL\"");
            if (start) new ServiceController("postgresql-x64-15").Start();
        }

        /// <summary>
        /// Reads the static IsServerPostgres member of FrmServices by name.
        /// </summary>
        static bool IsServerPostgres => Get<bool>(typeof(FrmServices), "IsServerPostgres");

        [Fact]
        public void OnlyARegisteredPostgresServiceAndALocalServerMakeTheDatabaseHost()
        {
            OnUi(() =>
            {
                Assert.False(Get<bool>(typeof(FrmServices), "PostgresInstalled"));
                Assert.False(IsServerPostgres);
                RegisterPostgres(false);
                Assert.True(Get<bool>(typeof(FrmServices), "PostgresInstalled"));
                Assert.True(IsServerPostgres);
                File.WriteAllText(RootXml, File.ReadAllText(RootXml).Replace("127.0.0.1", "remote-db.invalid"));
                // The machine counts as the database host only while the service is registered and
                // the root settings point at 127.0.0.1.
                Assert.False(IsServerPostgres);
            });
        }

        [Fact]
        public void TheDatabaseHostRegistersTheProgramToStartAtLogon()
        {
            OnUi(() =>
            {
                // The Run value is deleted first. The false argument means a missing value raises
                // no error.
                using (var run = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                    run.DeleteValue(Application.ProductName, false);
                // Without the database service, opening the window adds no logon entry.
                OpenMain().Close();
                Assert.False(FrmServices.IsAutoStartEnabled(Application.ProductName, Application.ExecutablePath));

                RegisterPostgres(true);
                OpenMain();
                Assert.True(FrmServices.IsAutoStartEnabled(Application.ProductName, Application.ExecutablePath));
                // The comparison with the stored path is case-sensitive, so the upper-case path
                // does not match.
                Assert.False(FrmServices.IsAutoStartEnabled(Application.ProductName, Application.ExecutablePath.ToUpper()));
            });
        }

        [Fact]
        public void ADatabaseErrorOnTheHostStartsTheStoppedPostgresService()
        {
            OnUi(() =>
            {
                // The service is registered but left stopped, so the first check hits a database
                // error.
                RegisterPostgres(false);
                SetSystem("thanglv", "12/26");
                var f = OpenMain();
                Get<DevExpress.XtraEditors.TextEdit>(f, "txtTgKiemTra").EditValue = 1;
                // A check interval of 1 and a counter of 0 make the next Tick run the check.
                // Exactly one error is recorded, and afterwards the service is running.
                Set(f, "seconds", 0);
                Tick(f);
                Assert.Single(Errors);
                Assert.Equal(ServiceControllerStatus.Running, new ServiceController("postgresql-x64-15").Status);
            });
        }
    }
}
