using System;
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
                Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), Get<CalendarCombo>(f, "cboNgay").Text);
                Assert.Equal(DateTime.Today.ToString("MM/yyyy"), Get<TextEdit>(f, "txtThangkt").Text);
                Assert.StartsWith("Phiên bản: ", Get<LabelCommand>(f, "sbrPhienBan").Text);
                Assert.Matches(@"^\d\d : \d\d : \d\d$", Get<LabelControl>(f, "lblTime").Text);
                Assert.Empty(Errors);
            });
        }
    }
}
