/*
 * Checks that the check settings are saved, read back at the next start and left unchanged on
 * cancel. It also checks that database settings saved through the configuration dialog are used by
 * the next connection. SaveDatabase fills the dialog through OnDialog before the button opens it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Npgsql;
using PELBETOR;
using Xunit;
using static HosServices.Tests.Harness;

namespace HosServices.Tests
{
    /// <summary>The check settings and the database settings.</summary>
    public class SettingsTests
    {
        [Fact]
        public void SavedSettingsAreReadBackAtTheNextStartAndCancelSavesNothing()
        {
            OnUi(() =>
            {
                var f = OpenMain();
                var boxes = new[] { "txtTgKiemTra", "txtMinData", "txtDataIns" }.Select(n => Get<TextEdit>(f, n)).ToArray();
                // Edit mode shows Save and Cancel and makes the three boxes writable. Cancel makes
                // them read-only again.
                Click(f, "btnChinh");
                Assert.True(Get<Button>(f, "btnLuu").Visible && Get<Button>(f, "btnBoQua").Visible);
                Assert.All(boxes, b => Assert.False(b.ReadOnly));
                Click(f, "btnBoQua");
                Assert.All(boxes, b => Assert.True(b.ReadOnly));
                // The root file still lacks any HospitalServices entry, so cancelling wrote
                // nothing.
                Assert.DoesNotContain("HospitalServices", File.ReadAllText(RootXml));

                Click(f, "btnChinh");
                boxes[0].Text = "7";
                boxes[1].Text = "8";
                boxes[2].Text = "9";
                // Saving leaves edit mode. The values must come back when a new window opens.
                Click(f, "btnLuu");
                Assert.True(Get<Button>(f, "btnChinh").Visible);
                Assert.All(boxes, b => Assert.True(b.ReadOnly));
                f.Close();

                var g = OpenMain();
                Assert.Equal(new[] { 7, 8, 9 }, new[] { "txtTgKiemTra", "txtMinData", "txtDataIns" }.Select(n => Convert.ToInt32(Get<TextEdit>(g, n).EditValue)));
            });
        }

        /// <summary>
        /// The handler is set before the click so that it fills txtDatabase and presses the save
        /// button when the dialog appears.
        /// </summary>
        static void SaveDatabase(HosServices.Forms.FrmServices f, string database)
        {
            OnDialog = d =>
            {
                All(d).OfType<TextBox>().First(t => t.Name == "txtDatabase").Text = database;
                All(d).OfType<Button>().First(b => b.Text == "Lưu").PerformClick();
            };
            Click(f, "btnCauHinhCSDL");
        }

        [Fact]
        public void TheNextConnectionUsesTheSavedDatabaseSettings()
        {
            OnUi(() =>
            {
                var f = OpenMain();
                SaveDatabase(f, "khong_co");
                // With a database that does not exist, both connection paths throw, so each reads
                // the saved settings when it next connects.
                Assert.ThrowsAny<NpgsqlException>(() => LibraryApp.ClsConnection.conn);
                Assert.ThrowsAny<NpgsqlException>(() => ClsPostgres.CmdPgSQLConn.GetString("SELECT 1", ClsPostgres.ConnPgSQL.newConnOnServices));

                SaveDatabase(f, "hosservices_test");
                // After saving the test database, both connections report it as their current
                // database.
                Assert.Equal("hosservices_test", ClsPostgres.CmdPgSQLConn.GetString("SELECT current_database()", ClsPostgres.ConnPgSQL.newConnOnServices));
                Assert.Equal("hosservices_test", new NpgsqlCommand("SELECT current_database()", LibraryApp.ClsConnection.conn).ExecuteScalar());
            });
        }
    }
}
