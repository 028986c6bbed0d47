/*
 * Tests the main window's periodic check of the working day and the number pools. Each test sets
 * the window's private seconds counter by reflection and calls timer1_Tick directly, then reads
 * the tables back with the Harness query helpers. Every body runs through OnUi, so the settings,
 * schema and system keys start fresh for each test. Open sets the check interval, the minimum free
 * count and the added count on the window's editors, and later checks go through Check.
 */
using System;
using System.Linq;
using DevExpress.XtraEditors;
using HosServices.Forms;
using Xunit;
using static HosServices.Tests.Harness;

namespace HosServices.Tests
{
    /// <summary>The working day and the number pools, driven through the main window's timer tick.</summary>
    public class CheckBenhAnTests
    {
        /// <summary>
        /// Both are read once, when the class loads. Year is the four-digit year that prefixes the
        /// yearly pools. YyMm is the two-digit year followed by the month, and prefixes the sokb
        /// numbers.
        /// </summary>
        static readonly string Year = DateTime.Today.ToString("yyyy"), YyMm = DateTime.Today.ToString("yyMM");

        /// <summary>Opens the main window with a check on the next tick, minimum 5 free, 10 numbers added.</summary>
        static FrmServices Open()
        {
            var f = OpenMain();
            Get<TextEdit>(f, "txtTgKiemTra").EditValue = 1;
            Get<TextEdit>(f, "txtMinData").EditValue = 5;
            // A txtDataIns of 9 yields ten numbers per pool, suffixes 000001 through 000010, which
            // is what the assertions below expect.
            Get<TextEdit>(f, "txtDataIns").EditValue = 9;
            return f;
        }

        /// <summary>
        /// Check resets the counter to 0 and then ticks once; with the interval at 1, the tests
        /// rely on that tick running the check.
        /// </summary>
        static void Check(FrmServices f)
        {
            Set(f, "seconds", 0);
            Tick(f);
        }

        /// <summary>
        /// Converting each first column to a string lets pool contents compare with the string
        /// arrays built by Numbers.
        /// </summary>
        static string[] Column(string sql) => Rows(sql).Select(r => r[0].ToString()).ToArray();

        /// <summary>
        /// The prefix is followed by the number left-padded with zeros, so Numbers("X", 9, 2) gives
        /// X000009 and X000010.
        /// </summary>
        static string[] Numbers(string prefix, int from, int count, int width = 6) =>
            Enumerable.Range(from, count).Select(i => prefix + i.ToString().PadLeft(width, '0')).ToArray();

        [Fact]
        public void CheckFillsEveryPoolAndRollsTheWorkingDay()
        {
            OnUi(() =>
            {
                // The interval was lowered to 1 after five ticks, below the count.
                var f = Open();
                // Starting from 5, above the interval of 1, the tick still runs the check and
                // resets the counter to 0.
                Set(f, "seconds", 5);
                Tick(f);
                Assert.Equal(0, Get<int>(f, "seconds"));
                var seeded = Numbers(Year, 1, 10);
                Assert.Equal(seeded, Column("SELECT mabn FROM current.sobn ORDER BY 1"));
                Assert.Equal(Numbers(YyMm, 1, 10), Column("SELECT makb FROM current.sokb ORDER BY 1"));
                Assert.Equal(seeded, Column("SELECT maba FROM current.soba ORDER BY 1"));
                Assert.Equal(seeded, Column("SELECT maba FROM current.sobangoai ORDER BY 1"));
                Assert.Equal(seeded, Column("SELECT socv FROM current.socv ORDER BY 1"));
                // Every number in a pool has the same width, so text order matches numeric order
                // and element i lines up with stt i + 1. The first row reads Year + "000001", a
                // space, Year, a space, 1.
                foreach (var table in new[] { "soluutru", "soluutrungoai" })
                    Assert.Equal(seeded.Select((n, i) => n + " " + Year + " " + (i + 1)),
                        Column("SELECT soluutru || ' ' || nam || ' ' || stt FROM current." + table + " ORDER BY 1"));
                Assert.Equal(seeded.Select((n, i) => n + " " + Year + " " + (i + 1)),
                    Column("SELECT socs || ' ' || nam || ' ' || stt FROM current.socs ORDER BY 1"));
                // No row of a freshly seeded pool carries either flag.
                Assert.Equal(0L, Scalar("SELECT count(*) FROM current.sobn WHERE tam OR dacap"));
                Assert.Equal(DateTime.Today.ToString("dd/MM/yyyy"), Scalar("SELECT giatri FROM current.system WHERE tents = 'ngaylv'"));
                // Exactly one open ngaylv row exists for today, with the month written MM/yyyy.
                Assert.Equal(new[] { DateTime.Today.ToString("MM/yyyy") }, Column("SELECT thang FROM current.ngaylv WHERE ngay = CURRENT_DATE AND NOT dakhoa"));
                Assert.Empty(Errors);
            });
        }

        [Fact]
        public void PoolsRefillFromTheirMaxOnlyWhenTooFewAreFree()
        {
            OnUi(() =>
            {
                var f = Open();
                Check(f);
                // A second check on the same day adds no numbers and no second working-day row.
                Check(f);
                Assert.Equal(10L, Scalar("SELECT count(*) FROM current.sobn"));
                Assert.Equal(1L, Scalar("SELECT count(*) FROM current.ngaylv"));

                // Flagging 000001 through 000006 leaves 4 of 10 free, below the minimum of 5. The
                // next check therefore adds ten more after the current max, 000011 through 000020.
                Exec("UPDATE current.sobn SET dacap = true WHERE mabn <= @p0", Year + "000006");
                // The same rule applies to soluutru through its stt: six flagged rows push
                // max(stt) from 10 to 20.
                Exec("UPDATE current.soluutru SET tam = true WHERE stt <= 6");
                Check(f);
                Assert.Equal(Numbers(Year, 1, 20), Column("SELECT mabn FROM current.sobn ORDER BY 1"));
                Assert.Equal(20L, Scalar("SELECT max(stt) FROM current.soluutru"));
                // soba was not touched, so its ten free numbers meet the minimum and it stays at
                // 10.
                Assert.Equal(10L, Scalar("SELECT count(*) FROM current.soba"));
            });
        }

        [Fact]
        public void OnlyANewDayEmptiesOrdersAndMonitorAndFreesRooms()
        {
            OnUi(() =>
            {
                var f = Open();
                Exec("INSERT INTO current.dmphong VALUES ('P1', 3); INSERT INTO current.tb_order DEFAULT VALUES; INSERT INTO current.monitor DEFAULT VALUES");
                // Setting the stored working day to yesterday makes the next check see a new day.
                SetSystem("ngaylv", DateTime.Today.AddDays(-1).ToString("dd/MM/yyyy"));
                Check(f);
                // The plain 0 matches the integer column succhua, while count(*) comes back as a
                // long, hence the 0L asserts.
                Assert.Equal(0, Scalar("SELECT succhua FROM current.dmphong"));
                Assert.Equal(0L, Scalar("SELECT count(*) FROM current.tb_order"));
                Assert.Equal(0L, Scalar("SELECT count(*) FROM current.monitor"));

                Exec("UPDATE current.dmphong SET succhua = 3; INSERT INTO current.tb_order DEFAULT VALUES; INSERT INTO current.monitor DEFAULT VALUES");
                // A second check on the same day leaves the refilled room, order and monitor rows
                // in place.
                Check(f);
                Assert.Equal(3, Scalar("SELECT succhua FROM current.dmphong"));
                Assert.Equal(1L, Scalar("SELECT count(*) FROM current.tb_order"));
                Assert.Equal(1L, Scalar("SELECT count(*) FROM current.monitor"));
            });
        }

        [Fact]
        public void SokytucapsoSeedsWithTheTwoDigitYear()
        {
            OnUi(() =>
            {
                // With sokytucapso at 2, the yearly prefixes use the two-digit year.
                SetSystem("sokytucapso", "2");
                Check(Open());
                string yy = DateTime.Today.ToString("yy");
                Assert.Equal(yy + "000001", Scalar("SELECT min(mabn) FROM current.sobn"));
                // The year column holds int.Parse of the two-digit year, so a yy of 07 is stored
                // as 7.
                Assert.Equal(yy + "000001 " + int.Parse(yy) + " 1", Scalar("SELECT soluutru || ' ' || nam || ' ' || stt FROM current.soluutru ORDER BY 1 LIMIT 1"));
                // sokb keeps its year-and-month prefix regardless of the setting.
                Assert.Equal(YyMm + "000001", Scalar("SELECT min(makb) FROM current.sokb"));
            });
        }

        [Fact]
        public void AClosedAccountingMonthWritesNothing()
        {
            OnUi(() =>
            {
                // A thangkt row for this month, dated yesterday, marks the accounting month as
                // closed.
                Exec("INSERT INTO current.thangkt VALUES (@p0, CURRENT_DATE - 1)", DateTime.Today.ToString("MM/yyyy"));
                Check(Open());
                Assert.Equal(0L, Scalar("SELECT count(*) FROM current.sobn"));
                Assert.Equal(0L, Scalar("SELECT count(*) FROM current.ngaylv"));
                // The system key stays at its shipped empty value, and no error box is shown.
                Assert.Equal("", Scalar("SELECT giatri FROM current.system WHERE tents = 'ngaylv'"));
                Assert.Empty(Errors);
            });
        }

        [Fact]
        public void AFailingStepRollsEveryStepBackAndReports()
        {
            OnUi(() =>
            {
                // An accounting month too short to read fails before the first write.
                SetSystem("thanglv", DateTime.Today.ToString("MM/yy"));
                var f = Open();
                Check(f);
                Assert.Equal(0L, Scalar("SELECT count(*) FROM current.sobn"));
                Assert.Single(Errors);

                // An archive number no longer than the year fails after the day and five pools were written.
                SetSystem("thanglv", DateTime.Today.ToString("MM/yyyy"));
                // A soluutru number that is just the year leaves no digits after the prefix.
                Exec("INSERT INTO current.soluutru VALUES (@p0, 0, 0, true, false)", Year);
                Check(f);
                // Tables written before the failure are empty again, so every step of the check
                // was undone together.
                Assert.Equal(0L, Scalar("SELECT count(*) FROM current.sobn"));
                Assert.Equal(0L, Scalar("SELECT count(*) FROM current.socv"));
                Assert.Equal("", Scalar("SELECT giatri FROM current.system WHERE tents = 'ngaylv'"));
                // One error box appears for each failed check.
                Assert.Equal(2, Errors.Count);
            });
        }
    }
}
