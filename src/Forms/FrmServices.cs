/*
 * Runs a tray-resident window that, on each one-second timer tick, reads the database server's
 * clock and, once the configured number of ticks has passed, tops up the pools of pre-issued
 * record numbers in several PostgreSQL tables inside one transaction and rolls the working day
 * forward. The same tick restarts the external data-sending processes every 30 ticks, attaches
 * their windows to panels on this form, and offers a restart once the session has run long. The
 * StartTimer property gates the timer: the button, menu and form handlers switch it off before
 * their work and back on after, so ticks are paused while they run. The check interval, minimum
 * free count and batch size are kept in an XML profile under the "HospitalServices" section.
 * Windows calls remove the system menu's last item, clean the notification area on restart, and
 * register the program under the current user's Run key when this machine hosts the database.
 */
using DevExpress.XtraEditors;
using HosServices.Properties;
using LibraryApp;
using Microsoft.Win32;
using Npgsql;
using PELBETOR;
using PELBETOR.Adapter.Common;
using PELBETOR.Common;
using PELBETOR.CtrlDev;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum.Hos;
using PELBETOR.Entity.Enum.Lib;
using PELBETOR.Entity.Model;
using Profile;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;

namespace HosServices.Forms
{
    public partial class FrmServices : Form
    {
        #region windown api

        #region removemenu

        /// <summary>
        /// Tells RemoveMenu to treat nPosition as a zero-based position rather than a command id;
        /// the constructor uses it to drop the last system-menu item.
        /// </summary>
        private const int MF_BYPOSITION = 0x400;

        /// <summary>
        /// RemoveMenu, GetSystemMenu and GetMenuItemCount are used together only in the
        /// constructor: get the window's system menu, count its items, then remove the one at count
        /// - 1.
        /// </summary>
        [DllImport("User32")]
        private static extern int RemoveMenu(IntPtr hMenu, int nPosition, int wFlags);

        [DllImport("User32")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("User32")]
        private static extern int GetMenuItemCount(IntPtr hWnd);

        #endregion RemoveMenu

        #region refresh tray
        /// <summary>
        /// FindWindow and FindWindowEx walk from the taskbar's top window down to the
        /// notification-area toolbar in RefreshSystemTray; a zero handle at any level stops the
        /// walk.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr FindWindowEx(IntPtr parentHandle, IntPtr childAfter, string className, string windowTitle);

        /// <summary>
        /// Delivers the synthetic WM_MOUSEMOVE messages to that toolbar; its return value is
        /// ignored.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        private static extern bool GetClientRect(IntPtr hWnd, ref Rectangle rect);

        /// <summary>
        /// Window message number for a mouse move; its lParam carries y in the high 16 bits and x
        /// in the low 16 bits.
        /// </summary>
        private const uint WM_MOUSEMOVE = 0x200;
        #endregion

        /// <summary>
        /// A shortened layout of the shell's notify-icon record that holds only its first three
        /// fields; cbSize is set from this shortened size, and CleanupTray leaves hWnd and uID at
        /// zero.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct NOTIFYICONDATA
        {
            public int cbSize;
            public IntPtr hWnd;
            public int uID;
        }

        private const int NIM_DELETE = 0x00000002; // Xóa biểu tượng

        /// <summary>
        /// CleanupTray discards the bool this returns.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern bool Shell_NotifyIcon(int dwMessage, ref NOTIFYICONDATA lpdata);
        /// <summary>
        /// Registry path under HKEY_CURRENT_USER whose values name programs started at logon;
        /// SetAutoStart and IsAutoStartEnabled both use it.
        /// </summary>
        private const string RUN_LOCATION = @"Software\Microsoft\Windows\CurrentVersion\Run";
        #endregion

        /// <summary>
        /// Wrapper for the Windows service "CheckHospitalServices", built in the constructor;
        /// install, delete, start, stop and status checks from the buttons and the utility menu all
        /// go through it, so it must exist before initCommandTienIch runs or any click arrives.
        /// </summary>
        private ClsWinServices objCheckHospitalServices;

        #region restart chuong trình


        /// <summary>
        /// Stays false until StartTimer is first set to false, and nothing in this class sets it
        /// back, so only the earliest StartTimer = true waits in the loop below.
        /// </summary>
        private bool exitFlag = false;
        private bool m_StartTimer = false;
        /// <summary>
        /// Switching the timer through this property instead of through timer1 also drives
        /// exitFlag; handlers set it false on entry and true on exit, so the timer is off while
        /// they run.
        /// </summary>
        private bool StartTimer
        {
            get
            {
                return m_StartTimer;
            }
            set
            {
                m_StartTimer = value;
                if (m_StartTimer)
                {
                    timer1.Enabled = true;
                    timer1.Start();
                    // While exitFlag is false this setter does not return and pumps the message
                    // queue instead. FrmServices_Shown is the first caller, so Shown stays here
                    // until the first tick sets StartTimer to false.
                    while (!exitFlag)
                    {
                        Application.DoEvents();
                    }
                }
                else
                {
                    // Setting exitFlag ends the pumping loop of an earlier StartTimer = true that
                    // is still running.
                    timer1.Enabled = false;
                    timer1.Stop();
                    exitFlag = true;
                }
            }
        }

        /// <summary>
        /// Khởi động lại chương trình
        /// </summary>
        private void restartApplication()
        {
            // Tears down the tray icon in small steps, each in its own try so one failure does not
            // skip the rest, with Application.DoEvents between them so each change is processed
            // before the next.
            try
            {
                try
                {
                    notifyIcon1.Visible = false;
                }
                catch { }

                try
                {
                    Application.DoEvents();
                }
                catch { }

                try
                {
                    // After Dispose and the null assignment below, notifyIcon1 can no longer be
                    // used; the process ends at the end of this method.
                    notifyIcon1.Dispose();
                }
                catch { }

                try
                {
                    Application.DoEvents();
                }
                catch { }

                try
                {
                    notifyIcon1 = null;
                }
                catch { }

                try
                {
                    Application.DoEvents();
                }
                catch { }

                try
                {
                    // The three cleanups target leftover icons in different ways: synthetic mouse
                    // moves over the tray, a delete request sent straight to the shell, and
                    // removal of matching registry values.
                    RefreshSystemTray();
                }
                catch { }

                try
                {
                    Application.DoEvents();
                }
                catch { }

                try
                {
                    CleanupTray();
                }
                catch { }

                try
                {
                    Application.DoEvents();
                }
                catch { }

                try
                {
                    CleanupRegistryTrayIcons();
                }
                catch { }

                try
                {
                    Application.DoEvents();
                }
                catch { }
            }
            catch { }

            #region Chạy đoạn Script restart lại chương trinh
            try
            {
                // cmd runs "timeout /t 6" and then "start" on this executable, so the new instance
                // starts about six seconds later, after Environment.Exit below has ended this
                // process. The $[APPPATH]$ marker is replaced with the full executable path.
                string swScriptContent = "/c \"@ECHO OFF & timeout /t 6 > nul & start \"\" \"$[APPPATH]$\" & exit\"";
                swScriptContent = swScriptContent.Replace("$[APPPATH]$", Application.ExecutablePath);

                Process p;
                ProcessStartInfo psi = new ProcessStartInfo("cmd");
                psi.Arguments = swScriptContent;
                // The helper cmd runs hidden with no console window; Close releases only this
                // Process object, and the child keeps running.
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                p = new Process();
                p.StartInfo = psi;
                p.Start();
                p.Close();

                // Ends the process at once with code 0, without a form close, so
                // FrmServices_FormClosing and its ClsSendData.closeSendAll call are not reached on
                // this path.
                Environment.Exit(0);
            }
            catch { }
            #endregion//Chạy đoạn Script restart lại chương trinh
        }

        private void RefreshSystemTray()
        {
            try
            {
                // Find the system tray window
                IntPtr systemTrayContainerHandle = FindWindow("Shell_TrayWnd", null);
                // Each level must be found before the next: Shell_TrayWnd, then TrayNotifyWnd,
                // then SysPager, then ToolbarWindow32. If any level is missing the method does
                // nothing.
                if (systemTrayContainerHandle != IntPtr.Zero)
                {
                    IntPtr systemTrayWindowHandle = FindWindowEx(systemTrayContainerHandle, IntPtr.Zero, "TrayNotifyWnd", null);
                    if (systemTrayWindowHandle != IntPtr.Zero)
                    {
                        IntPtr sysPagerHandle = FindWindowEx(systemTrayWindowHandle, IntPtr.Zero, "SysPager", null);
                        if (sysPagerHandle != IntPtr.Zero)
                        {
                            IntPtr toolbarHandle = FindWindowEx(sysPagerHandle, IntPtr.Zero, "ToolbarWindow32", null);
                            if (toolbarHandle != IntPtr.Zero)
                            {
                                // Get the size of the toolbar area. The client RECT is 0, 0, width,
                                // height, which a Rectangle holds as is, in the client coordinates
                                // that WM_MOUSEMOVE takes.
                                Rectangle toolbarRect = new Rectangle();
                                GetClientRect(toolbarHandle, ref toolbarRect);

                                // Invalidate the toolbar area by moving the mouse over it
                                for (int x = toolbarRect.Left; x < toolbarRect.Right; x += 5)
                                {
                                    for (int y = toolbarRect.Top; y < toolbarRect.Bottom; y += 5)
                                    {
                                        // Sweeps the toolbar on a 5-pixel grid; lParam packs y
                                        // into the high word, so x = 10, y = 20 gives (20 << 16) |
                                        // 10 = 1310730.
                                        SendMessage(toolbarHandle, WM_MOUSEMOVE, IntPtr.Zero, (IntPtr)((y << 16) | x));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only written to the console, and restartApplication goes on
                // regardless.
                Console.WriteLine("Error refreshing system tray: " + ex.Message);
            }
        }

        /// <summary>
        /// xóa 
        /// </summary>
        private void CleanupTray()
        {
            try
            {
                // Tạo cấu trúc dữ liệu NOTIFYICONDATA
                NOTIFYICONDATA nid = new NOTIFYICONDATA();
                // cbSize is the marshaled size of this three-field struct; hWnd and uID stay zero,
                // so the delete request names the icon with a zero window handle and id 0.
                nid.cbSize = Marshal.SizeOf(typeof(NOTIFYICONDATA));

                // Gọi hàm Shell_NotifyIcon với thông điệp xóa biểu tượng
                Shell_NotifyIcon(NIM_DELETE, ref nid);
            }
            catch { }
            // Runs even when the shell call threw, letting the message queue drain before the
            // caller continues.
            Application.DoEvents();
        }

        /// <summary>
        /// Dọn dẹp các biểu tượng hệ thống trong registry
        /// </summary>
        private void CleanupRegistryTrayIcons()
        {
            // Opens HKCU\Control Panel\NotifyIconSettings for writing; if that key is absent the
            // method does nothing, and any registry error is swallowed.
            try
            {
                // Mở khóa registry
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Control Panel\\NotifyIconSettings", true))
                {
                    if (key != null)
                    {
                        // Duyệt qua tất cả các giá trị để tìm các biểu tượng hệ thống liên quan đến ứng dụng này
                        string applicationPath = Application.ExecutablePath.ToLower();
                        foreach (string value in key.GetValueNames())
                        {
                            // Both sides are lower-cased, so the match ignores case; only value
                            // names that contain the full executable path are removed, and
                            // DeleteValue with false does not throw if a value is already gone.
                            if (value.ToLower().Contains(applicationPath))
                            {
                                key.DeleteValue(value, false);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #endregion////restart chuong trình



        #region combobox popup

        /// <summary>
        /// Popup menus behind the two drop-down buttons, built once in initCommandTienIch; the
        /// second stays null unless the Fhi option is on.
        /// </summary>
        PELBETOR.CtrlDev.ClsPopupMenu objMenuTienIch = null;
        PELBETOR.CtrlDev.ClsPopupMenu objMenuTienIchFhi = null;
        /// <summary>
        /// The menu captions double as command keys: ItemMenuKeyClick switches on e.Item.Caption,
        /// so each caption here must match a case label exactly.
        /// </summary>
        private void initCommandTienIch()
        {
            this.objMenuTienIch = new ClsPopupMenu(this, ItemMenuKeyClick, "Process Explore - Theo dõi tiến trình",
                            "Process Explore - dưới quyền Administrator",
                            "Mở lại MIRORIA.Hospital Services",
                            "Xem trạng thái dịch vụ CheckHospitalServices",
                            "Start dịch vụ CheckHospitalServices",
                            "Stop dịch vụ CheckHospitalServices",
                            "Mở Windows Services trên Windows"
                            );
            // Opening a menu stops the timer and closing it starts the timer again, so no tick
            // runs while the menu is open.
            objMenuTienIch.popupMenu.BeforePopup += PopupMenu_BeforePopup;
            objMenuTienIch.popupMenu.CloseUp += PopupMenu_CloseUp;
            btnTienIch.DropDownControl = objMenuTienIch.popupMenu;

            // The Fhi drop-down is filled and enabled only when HisPrivateCode.MabvIsUsedFhi is
            // true; ClsSendFhi.CheckXmlFile is first called with the settings file, which is the
            // executable path with ".xml" appended.
            if (HisPrivateCode.MabvIsUsedFhi)
            {
                ClsSendFhi.CheckXmlFile(ClsAppRun.pathExeRuning + ".xml");
                btnTienIchFhi.Enabled = true;
                this.objMenuTienIchFhi = new ClsPopupMenu(this, ItemMenuKeyClick, "Đồng bộ dữ liệu Fhi");
                objMenuTienIchFhi.popupMenu.BeforePopup += PopupMenu_BeforePopup;
                objMenuTienIchFhi.popupMenu.CloseUp += PopupMenu_CloseUp;
                btnTienIchFhi.DropDownControl = objMenuTienIchFhi.popupMenu;
            }
            else
            {
                btnTienIchFhi.Enabled = false;
            }
        }
        private void PopupMenu_CloseUp(object sender, EventArgs e)
        {
            StartTimer = true;
        }

        private void PopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            StartTimer = false;
        }
        private void ItemMenuKeyClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The timer stays off for the whole action, and the finally block turns it back on
            // even when the action throws.
            StartTimer = false;
            try
            {
                #region Nội dung sự kiện

                switch (e.Item.Caption)
                {
                    case "Process Explore - Theo dõi tiến trình":
                    case "Process Explore - dưới quyền Administrator":
                        string x86 = "procexp.exe", x64 = "procexp64.exe", fileExe = "";
                        // The 64-bit file name is searched on 64-bit Windows and the 32-bit name
                        // otherwise.
                        if (Environment.Is64BitOperatingSystem)
                            fileExe = x64;
                        else
                            fileExe = x86;

                        if (ClsAppRun.existsFolder(ClsAppRun.pathDirBinExeRunning))
                        {
                            // Searches the binary folder and all its subfolders; when several
                            // copies exist, the first one returned by Directory.GetFiles is
                            // started.
                            string[] strFile = Directory.GetFiles(ClsAppRun.pathDirBinExeRunning, fileExe, SearchOption.AllDirectories);
                            if (ClsExtensionMethods.IsNotNull(strFile) && strFile.Length > 0)
                            {
                                // ClsAppRun.runElevateAdmin is used only for the administrator
                                // caption and only when ClsOSInfo.IsGreaterVISTA is true; in every
                                // other case both captions start the file directly.
                                if (ClsOSInfo.IsGreaterVISTA && e.Item.Caption == "Process Explore - dưới quyền Administrator")
                                {
                                    ClsAppRun.runElevateAdmin("cmd.exe /c start \"\" \"{0}\" ".toVFormat(strFile[0]));
                                }
                                else
                                    Process.Start(strFile[0]);
                            }
                        }
                        break;
                    case "Mở lại MIRORIA.Hospital Services":
                        restartApplication();
                        break;
                    case "Xem trạng thái dịch vụ CheckHospitalServices":
                        // The status is shown on its own here, and also after start or stop, so
                        // the user sees whether the command took effect.
                        XMsgBox.Info(objCheckHospitalServices.status.ToString());
                        break;
                    case "Start dịch vụ CheckHospitalServices":
                        objCheckHospitalServices.start();
                        XMsgBox.Info(objCheckHospitalServices.status.ToString());
                        break;
                    case "Stop dịch vụ CheckHospitalServices":
                        objCheckHospitalServices.stop();
                        XMsgBox.Info(objCheckHospitalServices.status.ToString());
                        break;
                    case "Mở Windows Services trên Windows":
                        objCheckHospitalServices.openWindowServices();
                        break;
                    case "Đồng bộ dữ liệu Fhi":
                        // The helper's path is looked up by ClsSendFhi.GetPathExe from the same
                        // ".xml" settings file, and the helper is launched only if that file
                        // exists.
                        string fhiPathExe = ClsSendFhi.GetPathExe("PELBETOR.FhiXml.exe", ClsAppRun.pathExeRuning + ".xml");
                        if (ClsAppRun.existsFile(fhiPathExe))
                            ClsAppRun.RunExe(fhiPathExe, "");
                        break;
                    case "Kiểm tra tập tin đồng bộ Fhi":
                        break;
                }
                XWait.nowait();
                #endregion
            }
            catch (Exception ex)
            {
                // The error message names the caption of the menu item that failed.
                XMsgBox.Error("Lỗi thao tác - {0}".toVFormat(e.Item.Caption), ex);
            }
            finally
            {
                StartTimer = true;
            }
        }

        #endregion combobox popup

        /// <summary>
        /// Ticks since the last record-number check that reached its reset; timer1_Tick compares it
        /// with the interval box on each tick.
        /// </summary>
        int seconds = 0;
        /// <summary>
        /// Ticks since the sending helpers were last restarted; reset after it reaches 30.
        /// </summary>
        int secondRestartSendData = 0;
        /// <summary>
        /// XML profile store holding CheckTime, DataMin and DataAdd under the "HospitalServices"
        /// section; read in FrmServices_Load and written by btnLuu.
        /// </summary>
        Profile.Profile p = new Xml();
        /// <summary>
        /// Backing field for ListSyncButton, filled on first use.
        /// </summary>
        List<Control> m_ListSyncButton = null;

        public FrmServices()
        {
            // Any failure here, including in InitializeComponent, is reported through
            // XMsgBox.ErrorAutoQuit and the constructor still returns normally, so the form can
            // appear only partly set up.
            try
            {
                InitializeComponent();

                // The service runs the checker executable that sits in the same folder as this
                // program's executable.
                objCheckHospitalServices = new ClsWinServices("CheckHospitalServices", "Kiem tra MIRORIA.Hospital Services", ClsExtensionMethods.forceCombinePath(ClsAppRun.pathDirExeRunning, "PELBETOR.WS.CheckHospitalServices.exe"));

                // Removes the last item of this window's system menu by position.
                IntPtr hMenu = GetSystemMenu(Handle, false);
                int menuItemCount = GetMenuItemCount(hMenu);
                RemoveMenu(hMenu, menuItemCount - 1, MF_BYPOSITION);

                // Only a machine that has a PostgreSQL service installed and resolves
                // ClsConnection.Server to one of its own addresses registers itself to start at
                // logon; the registry is written only when the existing Run value is not exactly
                // this executable path.
                if (IsServerPostgres)
                {
                    if (!IsAutoStartEnabled(Application.ProductName, Application.ExecutablePath))
                    {
                        SetAutoStart(Application.ProductName, Application.ExecutablePath);
                    }
                }
                sbrPhienBan.Text = "Phiên bản: {0}".toVFormat(Application.ProductVersion);

                // setTextBtnServices reads objCheckHospitalServices, so it must come after that
                // object is created above.
                setTextBtnServices();
                initCommandTienIch();

                NpgsqlConnection conn = PELBETOR.ClsPostgres.CmdPgSQL.conn;

                HisObj.CheckInfoDbPg();
            }
            catch (Exception ex)
            {
                XMsgBox.ErrorAutoQuit("Lỗi khởi tạo form.", ex, 60);
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is stopped for the whole tick, including the database calls and any
            // dialog, and restarted at the end, so message pumping inside a slow tick does not let
            // more ticks in.
            StartTimer = false;
            try
            {
                // The displayed time comes from the server's LOCALTIMESTAMP rather than the local
                // clock; the "hh" format shows a 12-hour clock.
                DateTime currdate = ClsPostgres.CmdPgSQLConn.GetString(" SELECT LOCALTIMESTAMP;", ClsPostgres.ConnPgSQL.newConnOnServices).toDateTime();
                lblTime.Text = currdate.ToString("hh : mm : ss");

                // With the designer's 1000 ms interval each increment is about one second, so the
                // default check interval of 60 means about one minute.
                seconds++;
                secondRestartSendData++;
                // setHandle runs on every tick, so a sending process that opens its window is
                // attached to its panel within about a tick.
                setHandle();

                // Every 30 ticks the sending helpers are started again through startSendAll with
                // false. A tick that threw before the reset runs them on the next tick.
                if (secondRestartSendData >= 30)
                {
                    ClsSendData.startSendAll(false, ClsAppRun.pathExeRuning + ".xml");
                    secondRestartSendData = 0;
                }
                try
                {
                    // The check runs once the counter reaches the configured interval, and the
                    // counter resets only after it succeeds. The interval is read from the box on
                    // every tick, so an edited value, even one below the count, applies at once.
                    if (seconds >= Convert.ToInt32(txtTgKiemTra.EditValue))
                    {
                        // The month and date are refreshed just before CheckBenhAn because it
                        // reads txtThangkt.Text and cboNgay directly.
                        txtThangkt.Text = ClsPostgres.CmdPgSQLConn.GetString(" SELECT giatri FROM current.system WHERE UPPER(tents) = UPPER('THANGLV') LIMIT 1;", ClsPostgres.ConnPgSQL.newConnOnServices);
                        cboNgay.Value = currdate;
                        CheckBenhAn();
                        seconds = 0;
                    }
                }
                catch (Exception ex)
                {
                    CatchException(ex);
                }
            }
            catch (Exception ex)
            {
                // If the clock query fails it lands here before either counter is advanced, so
                // that tick counts toward nothing.
                CatchException(ex);
            }

            // Checked on every tick, even after errors; if the user declines, the question comes
            // back on the next tick while ClsAppRun.startTotalMinutes is still above 60.
            if (ClsAppRun.startTotalMinutes > 60)
            {
                if (XMsgBox.Ques("Phiên làm việc LỚN HƠN 60 phút. Chương trình sẽ tự động khởi động lại.", motip: this))
                {
                    restartApplication();
                }
            }

            StartTimer = true;
        }

        private static bool PostgresInstalled
        {
            get
            {
                // True when any installed Windows service has a name containing "postgre",
                // ignoring case; the service does not have to be running.
                bool result = false;
                ServiceController[] services = ServiceController.GetServices();
                foreach (ServiceController sc in services)
                {
                    if (sc.ServiceName.ToLower().Contains("postgre"))
                    {
                        result = true;
                        break;
                    }
                }
                return result;
            }
        }

        public static bool IsLocalIpAddress(string host)
        {
            try
            { // get host IP addresses
                // Resolves the name, then compares each resulting address with loopback and with
                // every address of this machine; for example "localhost" gives a loopback address
                // and returns true at once. Any resolution error is swallowed and reported as
                // false.
                IPAddress[] hostIPs = Dns.GetHostAddresses(host);
                // get local machine IP addresses
                IPAddress[] localIPs = Dns.GetHostAddresses(Dns.GetHostName());

                // test if any host IP equals to any local IP or to localhost
                foreach (IPAddress hostIP in hostIPs)
                {
                    // is localhost
                    if (IPAddress.IsLoopback(hostIP)) return true;
                    // is local address
                    foreach (IPAddress localIP in localIPs)
                    {
                        if (hostIP.Equals(localIP))
                            return true;
                    }
                }
            }
            catch { }
            return false;
        }

        private static bool IsServerPostgres
        {
            get
            {
                if (!PostgresInstalled)
                    return false;

                // Short-circuits: without a PostgreSQL service the server name is not resolved at
                // all.
                return IsLocalIpAddress(ClsConnection.Server);
            }
        }

        public static bool PingHost(string nameOrAddress)
        {
            bool pingable = false;
            Ping pinger = new Ping();
            try
            {
                // True only for an IPStatus.Success reply; a PingException gives false, and other
                // exceptions from Send reach the caller.
                PingReply reply = pinger.Send(nameOrAddress);
                pingable = reply.Status == IPStatus.Success;
            }
            catch (PingException)
            {
            }
            return pingable;
        }

        #region ham dung chung
        private void CheckBenhAn()
        {
            // The first stage decides whether the current accounting month is still open. The flag
            // starts true and an exception keeps it true, so a failed check still lets the top-up
            // run.
            bool thangOk = true;
            try
            {
                // Reads the current month code stored under tents 'thanglv'; single quotes in it
                // are doubled before it is placed in the next query.
                string thangkt_current_database = ClsPostgres.CmdPgSQLConn.GetString("SELECT giatri FROM current.system WHERE tents = 'thanglv' LIMIT 1;", ClsPostgres.ConnPgSQL.newConnOnServices);

                string strCmd = "";
                strCmd += " SELECT CAST(LOCALTIMESTAMP AS DATE) <= CAST(kt.ngaykt AS DATE) ";
                strCmd += " FROM current.thangkt AS kt ";
                strCmd += " WHERE kt.thang = '" + (thangkt_current_database ?? "").Replace("'", "''") + "'";
                strCmd += " LIMIT 1; ";
                string ok = ClsPostgres.CmdPgSQLConn.GetString(strCmd, ClsPostgres.ConnPgSQL.newConnOnServices);

                // An empty result, meaning current.thangkt has no row for that month, counts as
                // open; only a false from "today <= ngaykt", that is today past the month's
                // closing date, stops the run.
                if (ok == "" || ok.ToLower() == "true")
                {
                    thangOk = true;
                }
                else
                {
                    thangOk = false;
                }
            }
            catch
            { }

            if (!thangOk)
                return;

            // Everything below runs in one transaction on ClsConnection.conn_for_services: each
            // command is bound to it, the commit comes after the last step, and any exception
            // rolls all of it back, including the working-day reset.
            NpgsqlTransaction transaction = ClsConnection.conn_for_services.BeginTransaction();
            try
            {
                string strNumber = "";

                string strSql = "";


                strSql = "  select giatri from current.system  where upper(tents) = 'NGAYLV' ";
                NpgsqlCommand cmdNgaylv = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                cmdNgaylv.Transaction = transaction;
                // The stored working day as text; a missing row gives "", which differs from any
                // date text and triggers the reset below.
                string DB_NGAYLV_strDate = cmdNgaylv.ExecuteScalar()?.ToString() ?? "";


                // ngaylv is later compared with to_char(ngay,'yyyyMMdd'), so a match needs
                // Ngay2Number to produce that same digit form.
                long ngaylv = Convert.ToInt64(ClsOtherMethods.Ngay2Number(cboNgay.Value));

                string thang, strNAM;

                // thang comes from the box refreshed in timer1_Tick. For a value shaped MM/yyyy,
                // strMonth is MM (chars 0-1), strNAM is yyyy (chars 3-6) and strNAMShort is yy
                // (chars 5-6). A shorter text throws and rolls the transaction back.
                thang = txtThangkt.Text.Trim();
                string strMonth = thang.Substring(0, 2);


                #region Thực hiện theo setting KỲ KẾ TOÁN BẮT ĐẦU BẰNG 99 - 16
                // Any sokytucapso value above zero shortens the year prefix to two digits; an
                // empty or non-numeric setting is treated as 0 because the conversion error is
                // swallowed.
                string SoKyTuCapSoFromSetting = ClsThamSo_for_services.GetThamSo("sokytucapso");

                long longSoKyTuCapSo = 0;
                try
                {
                    longSoKyTuCapSo = Convert.ToInt64(SoKyTuCapSoFromSetting);
                }
                catch { }


                strNAM = thang.Substring(3, 4);
                string strNAMShort = thang.Substring(5, 2);

                if (longSoKyTuCapSo > 0)
                {
                    strNAM = strNAMShort;
                }

                #endregion



                #region Ngày làm việc

                // The reset runs whenever the stored text differs from cboNgay.Text, which uses
                // the designer's dd/MM/yyyy format, so the stored value must be in exactly that
                // form or the reset repeats on every check.
                if (DB_NGAYLV_strDate != cboNgay.Text)
                {
                    strSql = " update current.system set giatri = :giatri where upper(tents) = 'NGAYLV' ";
                    NpgsqlCommand cmdUpdateNgaylv = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                    cmdUpdateNgaylv.Parameters.Add(":giatri", NpgsqlTypes.NpgsqlDbType.Text).Value = cboNgay.Text;
                    cmdUpdateNgaylv.Transaction = transaction;
                    cmdUpdateNgaylv.ExecuteNonQuery();

                    // A day change zeroes succhua in every current.dmphong row and empties
                    // current.tb_order and current.monitor, all in the same transaction as the new
                    // date.
                    strSql = " update current.dmphong set succhua = 0 ";
                    NpgsqlCommand cmdResetPhong = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                    cmdResetPhong.Transaction = transaction;
                    cmdResetPhong.ExecuteNonQuery();

                    strSql = " delete from current.tb_order ";
                    NpgsqlCommand cmdDeleteOrder = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                    cmdDeleteOrder.Transaction = transaction;
                    cmdDeleteOrder.ExecuteNonQuery();

                    strSql = " delete from current.monitor ";
                    NpgsqlCommand cmdDeleteMonitor = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                    cmdDeleteMonitor.Transaction = transaction;
                    cmdDeleteMonitor.ExecuteNonQuery();
                }
                #endregion ngay lv

                #region Số BN
                strSql = "";
                // Each pool below follows one pattern: count rows whose tam and dacap are both
                // false or null (through current.isnull), compare with the DataMin box, and add a
                // batch sized by the DataIns box only when fewer remain.
                strSql = "  select :mindata >  (select count(mabn) as mabn   from current.sobn   where current.isnull(tam,false) = false and current.isnull(dacap,false) = false  )  ";

                //Kiểm tra điều kiện cấp thêm từ CSDL
                NpgsqlCommand cmdCheckSoBN = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                cmdCheckSoBN.Parameters.Add(":mindata", NpgsqlTypes.NpgsqlDbType.Bigint).Value = Convert.ToInt64(txtMinData.EditValue);
                cmdCheckSoBN.Transaction = transaction;
                bool ok = Convert.ToBoolean(cmdCheckSoBN.ExecuteScalar());
                strNumber = "";
                if (ok)
                {
                    strSql = " select max(mabn) as mabn from current.sobn ";
                    NpgsqlCommand cmdMax = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                    cmdMax.Transaction = transaction;
                    // A NULL maximum, from an empty table, becomes "" here.
                    string strMax = cmdMax.ExecuteScalar()?.ToString() ?? "";

                    // The seed, strNAM followed by six zeros, is used only for an empty table;
                    // once rows exist, numbering continues from the largest mabn whatever the
                    // current year prefix is.
                    long max = Convert.ToInt64(strNAM + "000000");
                    if (strMax != "")
                        max = Convert.ToInt64(strMax);

                    // The loop runs from max to max + n inclusive and inserts i + 1, so it adds n
                    // + 1 rows: for an empty table with strNAM = yy and n = 500, the values are
                    // yy000001 through yy000501.
                    for (long i = max; i <= max + Convert.ToInt64(txtDataIns.EditValue); i++)
                    {
                        strNumber = (i + 1).ToString(); //Generate
                        strSql = "insert into current.sobn (mabn,tam,dacap)  values('" + strNumber + "',false,false)";
                        NpgsqlCommand cmdInsert = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                        cmdInsert.Transaction = transaction;
                        cmdInsert.ExecuteNonQuery();
                    }
                }
                #endregion sobn

                #region Số KB
                strSql = "";
                strSql = "  select :mindata >  (select count(makb) as makb   from current.sokb   where current.isnull(tam,false)   = false     and current.isnull(dacap,false) = false  )  ";

                //Kiểm tra điều kiện cấp thêm từ CSDL
                NpgsqlCommand cmdCheckSoKB = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                cmdCheckSoKB.Parameters.Add(":mindata", NpgsqlTypes.NpgsqlDbType.Bigint).Value = Convert.ToInt64(txtMinData.EditValue);
                cmdCheckSoKB.Transaction = transaction;
                ok = Convert.ToBoolean(cmdCheckSoKB.ExecuteScalar());
                strNumber = "";
                if (ok)
                {
                    // Unlike the other pools, the KB maximum is searched only among numbers that
                    // begin with the two-digit year and the month, so each month has its own
                    // series.
                    strSql = " select max(makb) as makb  from current.sokb  where MAKB LIKE :makb";

                    NpgsqlCommand cmdMax = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                    cmdMax.Parameters.Add(":makb", NpgsqlTypes.NpgsqlDbType.Text).Value = strNAMShort + strMonth + "%";
                    cmdMax.Transaction = transaction;
                    string strMax = cmdMax.ExecuteScalar()?.ToString() ?? "";

                    // The seed is yy, MM and six zeros, ten digits in all; Convert.ToInt64 drops a
                    // leading zero, so a yy beginning with 0 gives a nine-digit long.
                    long max = Convert.ToInt64(strNAM.Substring(strNAM.Length - 2, 2) + thang.Substring(0, 2) + "000000");
                    if (strMax != "")
                    {
                        if (strMax.Length > 4)
                        {
                            // A found maximum is used only when its characters 2-3 equal the
                            // month; otherwise the series starts again from the seed. A maximum of
                            // four characters or fewer is ignored.
                            if (thang.Substring(0, 2) == strMax.Substring(2, 2))
                            {
                                max = Convert.ToInt64(strMax);
                            }
                        }
                    }

                    for (long i = max; i <= max + Convert.ToInt64(txtDataIns.EditValue); i++)
                    {
                        // PadLeft(10, '0') puts back the leading zero lost in the conversion, so
                        // every KB number stays ten characters long.
                        strNumber = (i + 1).ToString().PadLeft(10, '0');
                        strSql = " insert into current.sokb (makb,tam,dacap)  values('" + strNumber + "',false,false)";
                        NpgsqlCommand cmdInsert = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                        cmdInsert.Transaction = transaction;
                        cmdInsert.ExecuteNonQuery();
                    }
                }
                #endregion sokb

                #region Số BA
                strSql = "";
                strSql = "  select :mindata >  ( select count(maba) as maba    from current.soba    where current.isnull(tam,false) = false      and current.isnull(dacap,false) = false  )  ";

                //Kiểm tra điều kiện cấp thêm từ CSDL
                NpgsqlCommand cmdCheckSoBA = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                cmdCheckSoBA.Parameters.Add(":mindata", NpgsqlTypes.NpgsqlDbType.Bigint).Value = Convert.ToInt64(txtMinData.EditValue);
                cmdCheckSoBA.Transaction = transaction;
                ok = Convert.ToBoolean(cmdCheckSoBA.ExecuteScalar());
                strNumber = "";
                if (ok)
                {
                    strSql = " select max(maba) as maba from current.soba ";
                    NpgsqlCommand cmdMax = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                    cmdMax.Transaction = transaction;
                    string strMax = cmdMax.ExecuteScalar()?.ToString() ?? "";

                    // Same scheme as the BN pool: the seed applies only to an empty table,
                    // otherwise numbering continues from the largest maba.
                    long max = Convert.ToInt64(strNAM + "000000");
                    if (strMax != "")
                        max = Convert.ToInt64(strMax);

                    for (long i = max; i <= max + Convert.ToInt64(txtDataIns.EditValue); i++)
                    {
                        strNumber = (i + 1).ToString();
                        strSql = " insert into current.soba (maba,tam,dacap)  values('" + strNumber + "',false,false)";
                        NpgsqlCommand cmdInsert = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                        cmdInsert.Transaction = transaction;
                        cmdInsert.ExecuteNonQuery();
                    }
                }
                #endregion maba

                #region Số BA Ngoại
                strSql = "";
                strSql = "  select :mindata >  ( select count(maba) as maba    from current.sobangoai    where current.isnull(tam,false) = false      and current.isnull(dacap,false) = false  )  ";

                //Kiểm tra điều kiện cấp thêm từ CSDL
                NpgsqlCommand cmdCheckSoBANgoai = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                cmdCheckSoBANgoai.Parameters.Add(":mindata", NpgsqlTypes.NpgsqlDbType.Bigint).Value = Convert.ToInt64(txtMinData.EditValue);
                cmdCheckSoBANgoai.Transaction = transaction;
                ok = Convert.ToBoolean(cmdCheckSoBANgoai.ExecuteScalar());
                strNumber = "";
                if (ok)
                {
                    strSql = " select max(maba) as maba from current.sobangoai ";
                    NpgsqlCommand cmdMax = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                    cmdMax.Transaction = transaction;
                    string strMax = cmdMax.ExecuteScalar()?.ToString() ?? "";

                    // The outpatient BA pool uses the same scheme on current.sobangoai.
                    long max = Convert.ToInt64(strNAM + "000000");
                    if (strMax != "")
                    {
                        max = Convert.ToInt64(strMax);
                    }
                    for (long i = max; i <= max + Convert.ToInt64(txtDataIns.EditValue); i++)
                    {
                        strNumber = (i + 1).ToString();
                        strSql = " insert into current.sobangoai(maba,tam,dacap)  values('" + strNumber + "',false,false)";
                        NpgsqlCommand cmdInsert = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                        cmdInsert.Transaction = transaction;
                        cmdInsert.ExecuteNonQuery();
                    }
                }
                #endregion maba ngoai

                #region Số CV
                strSql = "";
                strSql = "  select :mindata >  ( select count(socv) as socv    from current.socv    where current.isnull(tam,false)   = false      and current.isnull(dacap,false) = false  )  ";

                //Kiểm tra điều kiện cấp thêm từ CSDL
                NpgsqlCommand cmdCheckSoCV = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                cmdCheckSoCV.Parameters.Add(":mindata", NpgsqlTypes.NpgsqlDbType.Bigint).Value = Convert.ToInt64(txtMinData.EditValue);
                cmdCheckSoCV.Transaction = transaction;
                ok = Convert.ToBoolean(cmdCheckSoCV.ExecuteScalar());
                strNumber = "";
                if (ok)
                {
                    strSql = " select max(socv) as socv from current.socv ";
                    NpgsqlCommand cmdMax = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                    cmdMax.Transaction = transaction;
                    string strMax = cmdMax.ExecuteScalar()?.ToString() ?? "";

                    // The CV pool uses the same scheme on current.socv.
                    long max = Convert.ToInt64(strNAM + "000000");
                    if (strMax != "")
                        max = Convert.ToInt64(strMax);

                    for (long i = max; i <= max + Convert.ToInt64(txtDataIns.EditValue); i++)
                    {
                        strNumber = (i + 1).ToString();
                        strSql = " insert into current.socv (socv,tam,dacap)  values('" + strNumber + "',false,false)";
                        NpgsqlCommand cmdInsert = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                        cmdInsert.Transaction = transaction;
                        cmdInsert.ExecuteNonQuery();
                    }
                }
                #endregion socv

                #region Số LƯU TRỮ BỆNH ÁN
                strSql = "";
                strSql = "  select :mindata >  ( select count(soluutru) as soluutru    from  current.soluutru    where current.isnull(tam,false)   = false      and current.isnull(dacap,false) = false  )  ";

                //Kiểm tra điều kiện cấp thêm từ CSDL
                NpgsqlCommand cmdCheckSoLuuTru = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                cmdCheckSoLuuTru.Parameters.Add(":mindata", NpgsqlTypes.NpgsqlDbType.Bigint).Value = Convert.ToInt64(txtMinData.EditValue);
                cmdCheckSoLuuTru.Transaction = transaction;
                ok = Convert.ToBoolean(cmdCheckSoLuuTru.ExecuteScalar());
                strNumber = "";
                if (ok)
                {
                    strSql = " select max(soluutru) as soluutru from current.soluutru ";
                    NpgsqlCommand cmdMax = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                    cmdMax.Transaction = transaction;
                    string strMax = cmdMax.ExecuteScalar()?.ToString() ?? "";

                    // The storage pools also keep a serial stt and a year nam per row.
                    // intNumberSeri is what follows the first strNAM.Length characters of the
                    // largest number: for strNAM followed by 000123 it is 123, and the new rows
                    // get stt 124, 125 and so on.
                    long intNumber = 0, intNumberSeri = 0;
                    if (strMax != "")
                    {
                        intNumber = Convert.ToInt64(strMax);
                        intNumberSeri = Convert.ToInt64(strMax.Substring(strNAM.Length, strMax.Length - strNAM.Length));
                    }
                    else
                    {
                        intNumber = Convert.ToInt64(strNAM + "000000");
                        intNumberSeri = 0;
                    }
                    for (long i = intNumber; i <= intNumber + Convert.ToInt64(txtDataIns.EditValue); i++)
                    {
                        strNumber = (i + 1).ToString();
                        intNumberSeri += 1;
                        strSql = " insert into current.soluutru(soluutru,nam,stt,tam,dacap)  values('" + strNumber + "',:nam," + intNumberSeri.ToString() + ",false,false)";
                        NpgsqlCommand cmdInsert = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                        // nam stores strNAM as an integer, so a two-digit prefix that starts with
                        // 0 loses that zero in this column.
                        cmdInsert.Parameters.Add(":nam", NpgsqlTypes.NpgsqlDbType.Integer).Value = Convert.ToInt32(strNAM);
                        cmdInsert.Transaction = transaction;
                        cmdInsert.ExecuteNonQuery();
                    }
                }
                #endregion soluutru

                #region Số LƯU TRỮ BỆNH ÁN NGOẠI

                strSql = "";
                strSql = "  select :mindata >  ( select count(soluutru) as soluutru    from  current.soluutrungoai    where current.isnull(tam,false)   = false      and current.isnull(dacap,false) = false  )  ";

                //Kiểm tra điều kiện cấp thêm từ CSDL
                NpgsqlCommand cmdCheckSoLuuTruNgoai = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                cmdCheckSoLuuTruNgoai.Parameters.Add(":mindata", NpgsqlTypes.NpgsqlDbType.Bigint).Value = Convert.ToInt64(txtMinData.EditValue);
                cmdCheckSoLuuTruNgoai.Transaction = transaction;
                ok = Convert.ToBoolean(cmdCheckSoLuuTruNgoai.ExecuteScalar());
                strNumber = "";
                if (ok)
                {
                    strSql = " select max(soluutru) as soluutru from current.soluutrungoai ";
                    NpgsqlCommand cmdMax = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                    cmdMax.Transaction = transaction;
                    string strMax = cmdMax.ExecuteScalar()?.ToString() ?? "";

                    // Same number-and-serial scheme as the pool above, on current.soluutrungoai.
                    long intNumber = 0, intNumberSeri = 0;
                    if (strMax != "")
                    {
                        intNumber = Convert.ToInt64(strMax);
                        intNumberSeri = Convert.ToInt64(strMax.Substring(strNAM.Length, strMax.Length - strNAM.Length));
                    }
                    else
                    {
                        intNumber = Convert.ToInt64(strNAM + "000000");
                        intNumberSeri = 0;
                    }
                    for (long i = intNumber; i <= intNumber + Convert.ToInt64(txtDataIns.EditValue); i++)
                    {
                        strNumber = (i + 1).ToString();
                        intNumberSeri += 1;
                        strSql = " insert into current.soluutrungoai(soluutru,nam,stt,tam,dacap)  values('" + strNumber + "',:nam," + intNumberSeri.ToString() + ",false,false)";
                        NpgsqlCommand cmdInsert = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                        cmdInsert.Parameters.Add(":nam", NpgsqlTypes.NpgsqlDbType.Integer).Value = Convert.ToInt32(strNAM);
                        cmdInsert.Transaction = transaction;
                        cmdInsert.ExecuteNonQuery();
                    }
                }
                #endregion soluutru ngoai

                #region Số CHẤP THUẬN RA VIỆN
                strSql = "";
                strSql = "  select :mindata >  ( select count(socs) as socs    from  current.socs    where current.isnull(tam,false)   = false      and current.isnull(dacap,false) = false  )  ";

                //Kiểm tra điều kiện cấp thêm từ CSDL
                NpgsqlCommand cmdCheckSoCS = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                cmdCheckSoCS.Parameters.Add(":mindata", NpgsqlTypes.NpgsqlDbType.Bigint).Value = Convert.ToInt64(txtMinData.EditValue);
                cmdCheckSoCS.Transaction = transaction;
                ok = Convert.ToBoolean(cmdCheckSoCS.ExecuteScalar());
                strNumber = "";
                if (ok)
                {
                    strSql = " select max(socs) as socs from current.socs ";
                    NpgsqlCommand cmdMax = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                    cmdMax.Transaction = transaction;
                    string strMax = cmdMax.ExecuteScalar()?.ToString() ?? "";

                    // The discharge-approval pool uses the same number-and-serial scheme on
                    // current.socs.
                    long intNumber = 0, intNumberSeri = 0;
                    if (strMax != "")
                    {
                        intNumber = Convert.ToInt64(strMax);
                        intNumberSeri = Convert.ToInt64(strMax.Substring(strNAM.Length, strMax.Length - strNAM.Length));
                    }
                    else
                    {
                        intNumber = Convert.ToInt64(strNAM + "000000");
                        intNumberSeri = 0;
                    }
                    for (long i = intNumber; i <= intNumber + Convert.ToInt64(txtDataIns.EditValue); i++)
                    {
                        strNumber = (i + 1).ToString();
                        intNumberSeri += 1;
                        strSql = " insert into current.socs(socs,nam,stt,tam,dacap)  values('" + strNumber + "',:nam," + intNumberSeri.ToString() + ",false,false)";
                        NpgsqlCommand cmdInsert = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                        cmdInsert.Parameters.Add(":nam", NpgsqlTypes.NpgsqlDbType.Integer).Value = Convert.ToInt32(strNAM);
                        cmdInsert.Transaction = transaction;
                        cmdInsert.ExecuteNonQuery();
                    }
                }
                #endregion socs

                #region NGAY LV

                // Looks for a current.ngaylv row for the working day in this month; if there is
                // none, one is added with dakhoa false.
                strSql = "  select ngay from current.ngaylv  where to_char(ngay,'yyyyMMdd') = '" + ngaylv.ToString() + "'   and thang = :thang";
                NpgsqlCommand cmdFindNgaylv = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                cmdFindNgaylv.Parameters.Add(":thang", NpgsqlTypes.NpgsqlDbType.Text).Value = thang;
                string strReturn = cmdFindNgaylv.ExecuteScalar()?.ToString() ?? "";
                if (strReturn == "")
                {
                    strSql = " insert into current.ngaylv(ngay,dakhoa,thang)  values(:ngay,false,:thang)";
                    NpgsqlCommand cmdInsertNgaylv = new NpgsqlCommand(strSql, ClsConnection.conn_for_services);
                    cmdInsertNgaylv.Parameters.Add(":ngay", NpgsqlTypes.NpgsqlDbType.Date).Value = cboNgay.Value;
                    cmdInsertNgaylv.Parameters.Add(":thang", NpgsqlTypes.NpgsqlDbType.Text).Value = thang;
                    cmdInsertNgaylv.Transaction = transaction;
                    cmdInsertNgaylv.ExecuteNonQuery();
                }
                #endregion

                // Commits only after every pool and the working-day row have succeeded.
                transaction.Commit();
            }
            catch (Exception ex)
            {
                // The exception is handled here and not rethrown, so timer1_Tick still resets its
                // counter and the next attempt waits a full interval.
                transaction.Rollback();
                CatchException(ex);
            }
        }
        #endregion



        #region Gui Serivce Bao Hiem


        void setTextBtnServices()
        {
            // The button text doubles as state: btnClick installs when the text is "Cài đặt dịch
            // vụ" and deletes otherwise, so both strings must stay in step with that comparison.
            if (objCheckHospitalServices.exist)
                btnServices.Text = "Gỡ bỏ dịch vụ";
            else
                btnServices.Text = "Cài đặt dịch vụ";
        }

        public static void SetAutoStart(string keyName, string assemblyLocation)
        {
            // Creates the Run key if it is missing and writes a value named keyName that holds the
            // executable path; writing again under the same name overwrites rather than adds.
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RUN_LOCATION))
                key.SetValue(keyName, assemblyLocation);
        }

        public static bool IsAutoStartEnabled(string keyName, string assemblyLocation)
        {
            string value;
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RUN_LOCATION))
            {
                if (key == null)
                    return false;

                value = (string)key.GetValue(keyName);
            }
            if (value == null) return false;

            // Exact, case-sensitive comparison: a value that names the same file with different
            // casing, or an old path after the executable moved, counts as not enabled and gets
            // rewritten.
            return value == assemblyLocation;
        }

        #endregion




        #region sự kiện form

        private void FrmServices_Load(object sender, EventArgs e)
        {
            // Reads the tensyt and tenbv values from current.system for the two read-only header
            // boxes.
            txtSoYTe.Text = ClsPostgres.CmdPgSQLConn.GetString(" SELECT giatri FROM current.system WHERE UPPER(tents) = UPPER('tensyt') LIMIT 1;", ClsPostgres.ConnPgSQL.newConnOnServices);
            txtTenBV.Text = ClsPostgres.CmdPgSQLConn.GetString(" SELECT giatri FROM current.system WHERE UPPER(tents) = UPPER('tenbv') LIMIT 1;", ClsPostgres.ConnPgSQL.newConnOnServices);

            lblTime.Text = "";

            cboNgay.ReadOnly = true;
            txtTgKiemTra.ReadOnly = true;
            txtMinData.ReadOnly = true;
            txtDataIns.ReadOnly = true;
            string ctime = p.GetValue("HospitalServices", "CheckTime")?.ToString() ?? "";
            string dataMin = p.GetValue("HospitalServices", "DataMin")?.ToString() ?? "";
            string dataAdd = p.GetValue("HospitalServices", "DataAdd")?.ToString() ?? "";
            // The three settings are applied only when CheckTime is saved, and each is parsed as
            // an integer, so the three keys are expected together, as btnLuu writes them;
            // otherwise the designer defaults of 60, 500 and 500 stay.
            if (ctime != "")
            {
                txtTgKiemTra.EditValue = Convert.ToInt32(ctime);
                txtMinData.EditValue = Convert.ToInt32(dataMin);
                txtDataIns.EditValue = Convert.ToInt32(dataAdd);
            }

            // Starts in view mode: edit boxes read-only, Save and Cancel hidden.
            setStatusControl(false);

            // The date box takes the server's clock, as the tick does.
            cboNgay.Value = ClsPostgres.CmdPgSQLConn.GetString(" SELECT LOCALTIMESTAMP;", ClsPostgres.ConnPgSQL.newConnOnServices).toDateTime();
            btnChinh.Select();
            txtThangkt.Text = ClsPostgres.CmdPgSQLConn.GetString(" SELECT giatri FROM current.system WHERE UPPER(tents) = UPPER('THANGLV') LIMIT 1;", ClsPostgres.ConnPgSQL.newConnOnServices);
        }

        private void CatchException(Exception ex)
        {
            try
            {
                // On the database host the cached connections in ClsConnection are cleared, the
                // error is shown through ErrorAutoQuit with 30, then
                // ClsConnection.StartServicePostgresV2 is called. Other machines only see the
                // message, and any error in this handling is swallowed.
                if (IsServerPostgres)
                {
                    ClsConnection.v_conn = null;
                    ClsConnection.v_conn_for_services = null;

                    XMsgBox.ErrorAutoQuit("Lỗi khi chạy dịch vụ hệ thống.", ex, 30);

                    ClsConnection.StartServicePostgresV2();
                }
                else
                {
                    XMsgBox.ErrorAutoQuit("Lỗi khi chạy dịch vụ hệ thống.\n", ex, 30);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// sự kiện của các button
        /// </summary>
        private void btnClick(object sender, EventArgs e)
        {
            StartTimer = false;
            try
            {
                // Dispatch uses the control's Name, so renaming a button in the designer also
                // needs its case label changed.
                switch (sender.CastToModel<Control>().Name)
                {
                    case "btnKetThuc":
                        #region confirm and close form
                        if (objCheckHospitalServices.exist)
                        {
                            ServiceState checkHospitalStatus = objCheckHospitalServices.status;
                            // The stop prompt appears only when the checker service is installed
                            // and its status is rest or run; the second button is its default, and
                            // declining leaves the service running.
                            if (checkHospitalStatus == ServiceState.rest || checkHospitalStatus == ServiceState.run)
                            {
                                string strMg = "";
                                strMg += "Có cài đặt và đang chạy dịch vụ CheckHospitalServices.";
                                strMg += ClsExtensionMethods.ToHTMLBold(ClsExtensionMethods.AddBeginNewLine("Có muốn dừng dịch vụ này không.?"));
                                strMg += ClsExtensionMethods.ToHTMLBold(ClsExtensionMethods.AddBeginNewLine("Không dừng thì 2 phút sau chương trình sẽ tự mở lại"));
                                if (XMsgBox.Ques(strMg, def: QuesFocus.def2, motip: this))
                                {
                                    try
                                    {
                                        objCheckHospitalServices.stop();
                                    }
                                    catch { }
                                }
                            }
                        }

                        // Exit is confirmed separately; ClsSendData.closeSendAll runs here and
                        // again in FrmServices_FormClosing.
                        if (XMsgBox.Ques("Chắc chắn kết thúc không.?"))
                        {
                            ClsSendData.closeSendAll();
                            this.Close();
                        }
                        #endregion
                        break;

                    case "btnMinimize":
                        // Hide keeps the process and timer alive; double-clicking the tray icon
                        // calls Show.
                        this.Hide();
                        break;
                    case "btnChinh":
                        setStatusControl(true);
                        txtTgKiemTra.Select();
                        break;
                    case "btnBoQua":
                        setStatusControl(false);
                        break;
                    case "btnLuu":
                        // Values are saved as they stand in the boxes; they take effect at once
                        // because timer1_Tick and CheckBenhAn read the boxes, not the profile.
                        p.SetValue("HospitalServices", "CheckTime", txtTgKiemTra.EditValue);
                        p.SetValue("HospitalServices", "DataMin", txtMinData.EditValue);
                        p.SetValue("HospitalServices", "DataAdd", txtDataIns.EditValue);
                        setStatusControl(false);
                        break;
                    case "btnMinimizeTaskbar":
                        WindowState = FormWindowState.Minimized;
                        break;
                    case "btnInf":
                        LibraryApp.FrmBanQuyen frm = new FrmBanQuyen();
                        frm.ShowDialog(this);
                        break;
                    case "btnSoBN":
                        // The second argument tells the four pools apart; the KB and BA queries
                        // alias their column to mabn so the viewer always gets the same column
                        // name.
                        FrmCheckCapSo frmCheck1 = new FrmCheckCapSo("select mabn,tam,dacap from current.sobn", 1);
                        frmCheck1.ShowDialog(this);
                        break;
                    case "btnSoKB":
                        FrmCheckCapSo frmCheck2 = new FrmCheckCapSo("select makb as mabn,tam,dacap from current.sokb", 2);
                        frmCheck2.ShowDialog(this);
                        break;
                    case "btnSoBA":
                        FrmCheckCapSo frmCheck3 = new FrmCheckCapSo("select maba as mabn,tam,dacap from current.soba", 3);
                        frmCheck3.ShowDialog(this);
                        break;
                    case "btnSoBANgoai":
                        FrmCheckCapSo frmCheck4 = new FrmCheckCapSo("select maba as mabn,tam,dacap from current.sobangoai", 4);
                        frmCheck4.ShowDialog(this);
                        break;
                    case "btnCauHinhCSDL":
                        LibraryApp.FrmCauHinh frmCauHinh = new LibraryApp.FrmCauHinh();
                        frmCauHinh.ShowDialog(this);
                        break;
                    case "btnServices":
                        if (btnServices.Text == "Cài đặt dịch vụ")
                        {
                            // Installs and starts the service only when its executable exists; the
                            // button text is refreshed after either branch to show the new state.
                            if (objCheckHospitalServices.pathFileRun.IsTrueExistFile())
                            {
                                objCheckHospitalServices.addOverWriteAndStart();
                            }
                            else
                            {
                                XMsgBox.Warn("Không tìm thấy tập tin thực thi.{0}.".toVFormat(objCheckHospitalServices.pathFileRun.AddBeginNewLine()));
                            }
                        }
                        else
                        {
                            objCheckHospitalServices.delete();
                        }
                        setTextBtnServices();
                        break;
                }
            }
            catch (Exception ex)
            {
                // The error names the text of the button that failed; StartTimer = true below runs
                // in both cases.
                XMsgBox.Error("Lỗi thao tác [{0}] ".toVFormat(sender.CastToModel<Control>().Text), ex);
            }
            StartTimer = true;
        }

        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Show();
        }

        /// <summary>
        /// tính ánh xạ giữa điều khiển và value thể hiển trên control
        /// </summary>
        private Dictionary<v_Gui, Control> dicHandle
        {
            // A new dictionary is built on every read; it maps each sending type to the panel that
            // its process window is attached to.
            get
            {
                return new Dictionary<v_Gui, Control>{
                    {v_Gui.HosoXML4750,pnlHosoXML4750}
                    ,{v_Gui.CheckIn4750,pnlCheckIn4750}
                };
            }
        }

        private void setStatusControl(bool statusEditBool)
        {
            #region Set Visible
            // btnChinh and btnLuu share one location in the designer, as do btnInf and btnBoQua,
            // so these visibility swaps show one button of each pair in the same spot.
            this.btnChinh.Visible = !statusEditBool;

            ClsControl.SetVisible(this.btnChinh.Visible, btnInf);
            ClsControl.SetVisible(!this.btnChinh.Visible, btnBoQua, btnLuu);
            #endregion

            #region Set Enabled
            // The dotted string works as a name list: a control counts as an edit button if its
            // Name occurs in it, so btnBoQua and btnLuu are enabled only while editing and every
            // other control in xGrpBtn only while viewing.
            var btnEditNames = ".btnBoQua.btnLuu.";
            xGrpBtn.Controls.Cast<Control>()
                    .Where(btn => btnEditNames.Contains(btn.Name).IsTrue())
                    .ForEachIfNotNull(btn => btn.Enabled = statusEditBool);

            xGrpBtn.Controls.Cast<Control>()
                    .Where(btn => btnEditNames.Contains(btn.Name).IsFasle())
                    .ForEachIfNotNull(btn => btn.Enabled = !statusEditBool);
            #endregion

            #region Set ReadOnly
            ClsControl.SetReadOnly(!statusEditBool, txtTgKiemTra, txtMinData, txtDataIns);
            #endregion

            #region set Active đồng bộ theo thiết lập đồng bộ
            // Leaving edit mode checks the four sync buttons again against
            // ClsSendData.checkToSend, overriding the blanket enable above; in edit mode they stay
            // disabled.
            if (statusEditBool.IsFasle())
            {
                foreach (v_Gui item in Enum.GetValues(typeof(v_Gui)))
                {
                    ListSyncButton.Where(x => x.Name.forceContains(item.ToString())).
                        ForEachIfNotNull(x =>
                    {
                        x.Enabled = ClsSendData.checkToSend(item);
                    });
                }
            }
            #endregion
        }

        /// <summary>
        /// thiết lập focus của các control txt số giây
        /// </summary>
        private void txtTgKiemTra_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus from the interval box to the minimum-count box.
            if (e.KeyCode == Keys.Return)
            {
                txtMinData.Select();
            }
        }

        /// <summary>
        /// thiết lập focus của các control txt số tối thiểu
        /// </summary>
        private void txtMinData_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus on to the batch-size box.
            if (e.KeyCode == Keys.Return)
            {
                txtDataIns.Select();
            }
        }

        /// <summary>
        /// thiết lập focus của các control txt số dòng thêm vào
        /// </summary>
        private void txtDataIns_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter goes to Save only while it is visible, which is the case in edit mode.
                if (btnLuu.Visible)
                {
                    btnLuu.Select();
                }
            }
        }

        private void setHandle()
        {
            foreach (v_Gui item in Enum.GetValues(typeof(v_Gui)))
            {
                // For each sending type, every process named by ClsSendData.toNameSendData that
                // already has a non-empty main window title is passed to ClsAppRun.setHandle with
                // that type's panel handle; processes still without a window are tried again on
                // the next tick.
                List<Process> lstProcess = ClsAppRun.getListProcessByName(ClsSendData.toNameSendData(item));

                if (ClsExtensionMethods.IsNotNull(lstProcess) && lstProcess.Count > 0)
                {
                    foreach (var process in lstProcess)
                    {
                        if ((process.MainWindowTitle ?? "") != "")
                        {
                            if (dicHandle.ContainsKey(item))
                            {
                                ClsAppRun.setHandle(process, dicHandle[item].Handle);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// các button đồng bộ cần kiểm soát
        /// </summary>
        private List<Control> ListSyncButton
        {
            get
            {
                // Built once from the four designer buttons; their names contain CheckIn4750 or
                // HosoXML4750, which lets callers pick buttons by a v_Gui name.
                if (m_ListSyncButton.IsNull())
                {
                    m_ListSyncButton = new List<Control>();
                    m_ListSyncButton.Add(btnNoSyncCheckIn4750);
                    m_ListSyncButton.Add(btnSyncCheckIn4750);
                    m_ListSyncButton.Add(btnNoSyncHosoXML4750);
                    m_ListSyncButton.Add(btnSyncHosoXML4750);
                }
                return m_ListSyncButton;
            }
        }
        /// <summary>
        /// gửi dữ liệu lên BHXH
        /// </summary>
        private void FrmServices_Shown(object sender, EventArgs e)
        {
            #region gửi dữ liệu lên cổng BHXH

            // Sync buttons are enabled per type, then all senders start with true as the first
            // argument, unlike the false used by the tick's restarts; a failure is shown and the
            // rest of Shown still runs.
            try
            {
                foreach (v_Gui item in Enum.GetValues(typeof(v_Gui)))
                {
                    ListSyncButton.Where(x => x.Name.forceContains(item.ToString())).
                        ForEachIfNotNull(x =>
                        {
                            x.Enabled = ClsSendData.checkToSend(item);
                        });
                }
                ClsSendData.startSendAll(true, ClsAppRun.pathExeRuning + ".xml");
            }
            catch (Exception ex)
            {
                XMsgBox.Error("Lỗi khởi chạy tập tin gửi dữ liệu", ex);
            }

            #endregion

            #region kiểm tra cài đặt dịch vụ
            // When the checker service is missing, the user is asked, with timeout 20 and the
            // second button as default, whether to install and start it.
            if (objCheckHospitalServices.exist.IsFasle())
            {
                try
                {
                    string strMg = "";
                    strMg += "Chưa cài đặt dịch vụ {0} kiểm tra {1}.".toVFormat(ClsExtensionMethods.ToHTMLBold(objCheckHospitalServices.Name), ClsExtensionMethods.ToHTMLBold("MIRORIA.Hospital Services đang chạy"));
                    strMg += "Có thực hiện cài đặt dịch vụ {0} không.?".toVFormat(ClsExtensionMethods.ToHTMLBold(objCheckHospitalServices.Name));
                    if (XMsgBox.Ques(strMg, def: QuesFocus.def2, timeout: 20))
                    {
                        objCheckHospitalServices.addOverWriteAndStart();
                    }
                    setTextBtnServices();
                }
                catch (Exception ex)
                {
                    XMsgBox.Error("Cài đặt dịch vụ {0}".toVFormat(objCheckHospitalServices.Name), ex);
                }
            }
            #endregion
            // This is the first StartTimer = true, so Shown keeps pumping messages here until the
            // first tick sets StartTimer to false.
            StartTimer = true;
        }

        private v_Gui? ConvertStringToEnum(string input)
        {
            v_Gui gui;
            // Enum.TryParse here is case-sensitive and also accepts numeric strings; a failed
            // parse returns null.
            bool success = Enum.TryParse<v_Gui>(input, out gui);

            if (success)
            {
                return gui;
            }

            return null;
        }
        private void btnSendClick(object sender, EventArgs e)
        {
            StartTimer = false;
            // The button's Tag holds the sending type's name, CheckIn4750 or HosoXML4750 in the
            // designer; a Tag that does not parse makes the method return at once.
            var vGui = ConvertStringToEnum(sender.CastToModel<Control>().Tag.toVString());
            if (vGui.IsNull())
                return;

            v_Gui value = vGui.Value;
            string btnName = sender.CastToModel<Control>().Name;
            string nameProcessString = ClsSendData.toNameSendData(value);
            // A button whose Name contains "btnNoSync" stops a sender: the type is recorded in
            // UserStopVGui and its process is killed. Any other button clears that mark, starts
            // the sender and shows the tab whose name ends with the sending type's name.
            if (btnName.Contains("btnNoSync"))
            {
                if (XMsgBox.Ques("Chắc chắc {0}".toVFormat(sender.CastToModel<Control>().Text.ToHTMLBold())))
                {
                    // The stop mark keeps the process name for this type and is written before the
                    // process is killed.
                    ClsSendData.UserStopVGui[value] = nameProcessString;
                    ClsAppRun.killProcessByName(nameProcessString);
                }
            }
            else
            {
                if (ClsSendData.UserStopVGui.ContainsKey(value))
                    ClsSendData.UserStopVGui.Remove(value);

                ClsSendData.startSend(false, value, ClsAppRun.pathExeRuning + ".xml");
                // The tab is picked by name suffix, so CheckIn4750 selects pageGuiCheckIn4750 and
                // HosoXML4750 selects pageGuiHosoXML4750.
                xtab.SelectedTabPage = xtab.TabPages.Cast<DevExpress.XtraTab.XtraTabPage>().Where(tab => tab.Name.endsWith(value.ToString())).FirstOrNew();
            }
            StartTimer = true;
        }

        #endregion

        private void FrmServices_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops every sender on each form close, including after btnKetThuc has already called
            // closeSendAll, with the timer off during the call and switched back on afterwards.
            StartTimer = false;
            ClsSendData.closeSendAll();
            StartTimer = true;
        }
    }
}
