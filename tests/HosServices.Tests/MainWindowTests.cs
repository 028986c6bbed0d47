/*
 * Drives the main window and checks what it shows at start, what the about dialog lists, and how
 * the window hides to the tray and minimises. Each test opens the window inside OnUi and finds
 * controls by their field names, so renaming a control on the form breaks these lookups. Errors
 * must stay empty wherever it is checked.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Janus.Windows.CalendarCombo;
using Janus.Windows.Ribbon;
using Xunit;
using static HosServices.Tests.Harness;

namespace HosServices.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartShowsHospitalWorkingDateMonthAndVersionWithoutErrors()
        {
            OnUi(() =>
            {
                var f = OpenMain();
                Assert.Equal("SỞ Y TẾ", Get<TextEdit>(f, "txtSoYTe").Text);
                Assert.Equal("BỆNH VIỆN ĐA KHOA", Get<TextEdit>(f, "txtTenBV").Text);
                // The calendar must show today as a two-digit day and month and a four-digit year,
                // and the month box shows only month and year.
                Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), Get<CalendarCombo>(f, "cboNgay").Text);
                Assert.Equal(DateTime.Today.ToString("MM/yyyy"), Get<TextEdit>(f, "txtThangkt").Text);
                Assert.Equal("Phiên bản: " + Application.ProductVersion, Get<LabelCommand>(f, "sbrPhienBan").Text);
                // Only digits and dots may follow the prefix, so a version with any other text
                // fails here even when the line above passes.
                Assert.Matches(@"^Phiên bản: [\d.]+$", Get<LabelCommand>(f, "sbrPhienBan").Text);
                // The clock label must show three two-digit fields separated by " : " with a space
                // on each side.
                Assert.Matches(@"^\d\d : \d\d : \d\d$", Get<LabelControl>(f, "lblTime").Text);
                Assert.Empty(Errors);
            });
        }

        [Fact]
        public void GioiThieuShowsTheProductNameAndVersion()
        {
            OnUi(() =>
            {
                var f = OpenMain();
                string[] shown = null;
                // The handler reads every label's text and then closes the dialog, so shown is
                // filled before the assertions below read it.
                OnDialog = about =>
                {
                    shown = All(about).OfType<Label>().Select(l => l.Text).ToArray();
                    about.Close();
                };
                Click(f, "btnInf");
                Assert.Contains(Application.ProductName, shown);
                Assert.Contains("Phiên bản: " + Application.ProductVersion, shown);
            });
        }

        [Fact]
        public void TheWindowHidesToTheTrayComesBackOnDoubleClickAndMinimisesToTheTaskbar()
        {
            OnUi(() =>
            {
                var f = OpenMain();
                Click(f, "btnMinimize");
                Assert.False(f.Visible);
                // The tray icon's protected OnMouseDoubleClick is called by name with a
                // left-button, two-click event.
                Call(Get<NotifyIcon>(f, "notifyIcon1"), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.True(f.Visible);

                Click(f, "btnMinimizeTaskbar");
                // Pump waits for the state to become Minimized instead of asserting at once.
                Pump(() => f.WindowState == FormWindowState.Minimized);
            });
        }
    }
}
