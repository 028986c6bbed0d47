/*
 * Tests FrmCheckCapSo, the grid of numbers from one pool, in two ways. It is opened modally from
 * the main window's btnSoBANgoai and inspected through Harness.OnDialog. It is also built directly
 * with a query so its delete buttons can be clicked. Confirmations are answered from
 * Harness.Answers, and the counts in soba show that deletes reach only the listed table.
 */
using System.Windows.Forms;
using HosServices.Forms;
using Xunit;
using static HosServices.Tests.Harness;

namespace HosServices.Tests
{
    /// <summary>The lists of issued numbers (FrmCheckCapSo).</summary>
    public class CheckCapSoTests
    {
        /// <summary>
        /// soba gets one row and sobangoai three, the second and third with a flag set. Deleting
        /// from sobangoai can then be told apart from touching soba.
        /// </summary>
        static void Seed()
        {
            Exec("INSERT INTO current.soba VALUES ('2026000001', false, false)");
            Exec("INSERT INTO current.sobangoai VALUES ('2026000001', false, false), ('2026000002', true, false), ('2026000003', false, true)");
        }

        [Fact]
        public void XemSoBANgoaiListsItsTableUnderItsCaption()
        {
            OnUi(() =>
            {
                Seed();
                var f = OpenMain();
                Form list = null;
                // The list is modal, so this handler runs from the answerer timer while Click is
                // blocked. Closing the dialog lets Click return.
                OnDialog = d =>
                {
                    list = d;
                    var grid = ((FrmCheckCapSo)d).dgData;
                    Assert.Equal(Application.ProductName + " - Số BA ngoại", d.Text);
                    Assert.Equal("Số BA ngoại", grid.RootTable.Columns["sobn"].Caption);
                    Assert.Equal(3, grid.RowCount);
                    Assert.Equal("2026000001", grid.GetValue("sobn"));
                    Assert.Equal(false, grid.GetValue("tam"));
                    d.Close();
                };
                Click(f, "btnSoBANgoai");
                Assert.NotNull(list);
                // Closing the list leaves the main window shown.
                Assert.True(f.Visible);
                Assert.Empty(Errors);
            });
        }

        /// <summary>The list of outpatient record numbers with its delete buttons shown, as a caller shows them.</summary>
        static FrmCheckCapSo OpenList()
        {
            Seed();
            var list = new FrmCheckCapSo("select maba as mabn,tam,dacap from current.sobangoai", 4);
            list.Show();
            list.btnXoa.Visible = list.btnXoaChiTiet.Visible = true;
            return list;
        }

        [Fact]
        public void DeleteAllEmptiesOnlyItsTableAndDisablesTheButtons()
        {
            OnUi(() =>
            {
                var list = OpenList();
                Assert.True(list.btnXoa.Enabled && list.btnXoaChiTiet.Enabled);
                // "Có" accepts the confirmation. Afterwards soba still holds its one row, and with
                // an empty grid both delete buttons are disabled.
                Answers.Enqueue("Có");
                list.btnXoa.PerformClick();
                Assert.Equal(0L, Scalar("SELECT count(*) FROM current.sobangoai"));
                Assert.Equal(1L, Scalar("SELECT count(*) FROM current.soba"));
                Assert.Equal(0, list.dgData.RowCount);
                Assert.False(list.btnXoa.Enabled || list.btnXoaChiTiet.Enabled);
            });
        }

        [Fact]
        public void DeleteOneRemovesTheSelectedNumberAndADeclinedConfirmationNothing()
        {
            OnUi(() =>
            {
                var list = OpenList();
                // Row 1 holds 2026000002, so the single delete removes that number and leaves
                // 000001 and 000003.
                list.dgData.CurrentCell = list.dgData.Rows[1].Cells[0];
                Answers.Enqueue("Có");
                list.btnXoaChiTiet.PerformClick();
                Assert.Equal(new object[] { "2026000001", "2026000003" }, Rows("SELECT maba FROM current.sobangoai ORDER BY 1").ConvertAll(r => r[0]));
                Assert.Equal(2, list.dgData.RowCount);

                Answers.Enqueue("Không");
                list.btnXoa.PerformClick();
                Answers.Enqueue("Không");
                list.btnXoaChiTiet.PerformClick();
                Assert.Equal(2L, Scalar("SELECT count(*) FROM current.sobangoai"));
                // Three boxes in all: the accepted confirmation and the two declined ones, with no
                // other message.
                Assert.Equal(3, Boxes.Count);
            });
        }
    }
}
