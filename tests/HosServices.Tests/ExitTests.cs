using Xunit;
using static HosServices.Tests.Harness;

namespace HosServices.Tests
{
    /// <summary>Ending the program from the main window.</summary>
    public class ExitTests
    {
        [Fact]
        public void KetThucClosesOnlyWhenConfirmed()
        {
            OnUi(() =>
            {
                var f = OpenMain();
                Answers.Enqueue("Không");
                Click(f, "btnKetThuc");
                Assert.True(f.Visible && !f.IsDisposed);

                Answers.Enqueue("Có");
                Click(f, "btnKetThuc");
                Assert.True(f.IsDisposed);
                // btnClick sets StartTimer = true after Close(), which starts the closed window's
                // timer again. The program's process ends there; this test thread goes on to others.
                Get<System.Windows.Forms.Timer>(f, "timer1").Stop();
                Assert.Equal("Câu hỏi\tChắc chắn kết thúc không.?", Boxes[Boxes.Count - 1]);
                Assert.Empty(Errors);
            });
        }
    }
}
