// Shared test setup: the root settings file beside the test exe, a fresh database, one UI thread
// for every window, and the answers given to the message boxes that the program shows.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;
using HosServices.Forms;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HosServices.Tests
{
    /// <summary>
    /// Every test goes through these helpers. The program reads its connection from RootXml, while
    /// the direct Exec and Rows helpers use ConnString; both point at the same test database.
    /// </summary>
    static class Harness
    {
        /// <summary>
        /// TEST_PGPORT overrides the default port 55432.
        /// </summary>
        public static readonly string Port = Environment.GetEnvironmentVariable("TEST_PGPORT") ?? "55432";
        public static string Dir => Path.GetDirectoryName(Application.ExecutablePath);
        /// <summary>
        /// This is the settings file the program reads, named after the running exe with .xml
        /// appended.
        /// </summary>
        public static string RootXml => Application.ExecutablePath + ".xml";
        /// <summary>
        /// Answer treats a form with exactly one of these captions as a message box; any other
        /// modal form goes to OnDialog.
        /// </summary>
        static readonly string[] BoxCaptions = { "Thông báo", "Cảnh báo", "Lỗi", "Câu hỏi", "Xác nhận" };

        /// <summary>Button texts to click on the next boxes, in order; a box beyond them gets "Không" or "Đồng ý".</summary>
        public static readonly Queue<string> Answers = new Queue<string>();
        /// <summary>Every box seen: caption, a tab, then its text.</summary>
        public static readonly List<string> Boxes = new List<string>();
        /// <summary>Called once with the next other dialog that opens (e.g. FrmCheckCapSo).</summary>
        public static Action<Form> OnDialog;

        /// <summary>
        /// Overwrites the whole file with only a Connection section, user postgres and an empty
        /// password.
        /// </summary>
        public static void WriteSettings(string database = "hosservices_test")
        {
            File.WriteAllText(RootXml, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<settings>\n  <section name=\"Connection\">\n"
                + "    <entry name=\"Server\">127.0.0.1</entry>\n    <entry name=\"Port\">" + Port + "</entry>\n"
                + "    <entry name=\"Database\">" + database + "</entry>\n    <entry name=\"UserName\">postgres</entry>\n"
                + "    <entry name=\"Password\"></entry>\n  </section>\n</settings>\n");
        }

        /// <summary>
        /// Pooling=false gives every helper call its own server session, closed when the call ends.
        /// </summary>
        public static string ConnString(string database = "hosservices_test") =>
            "Host=127.0.0.1;Port=" + Port + ";Database=" + database + ";Username=postgres;Pooling=false";

        /// <summary>A clean start: settings, schema and system keys as shipped, no cached connections or stopped senders.</summary>
        public static void Reset()
        {
            WriteSettings();
            // Dropping the cached connections makes the program reconnect with the settings just
            // written.
            LibraryApp.ClsConnection.v_conn = null;
            LibraryApp.ClsConnection.v_conn_for_services = null;
            ClsSendData.UserStopVGui.Clear();
            Answers.Clear();
            Boxes.Clear();
            OnDialog = null;
            // Each registered service is stopped if it runs, then removed through sc, so no
            // service carries over between tests.
            foreach (var service in ServiceController.GetServices())
            {
                if (service.Status == ServiceControllerStatus.Running) service.Stop();
                Sc("delete " + service.ServiceName);
            }
            // The schema is dropped and rebuilt from schema.sql beside the test exe. CASCADE
            // removes every object inside it.
            Exec("DROP SCHEMA IF EXISTS current CASCADE;\n" + File.ReadAllText(Path.Combine(Dir, "schema.sql")));
        }

        /// <summary>Runs the sc command on PATH (stubs/Win32's off Windows).</summary>
        public static void Sc(string args)
        {
            using (var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("sc", args) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                // Reading all of standard output before WaitForExit keeps a full pipe from
                // blocking sc. The output itself is discarded.
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
            }
        }

        public static void Exec(string sql, params object[] values)
        {
            using (var conn = new NpgsqlConnection(ConnString()))
            {
                conn.Open();
                var cmd = new NpgsqlCommand(sql, conn);
                // Values bind in order to @p0, @p1 and so on; Npgsql infers each type from the
                // .NET value.
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("p" + i, values[i]);
                cmd.ExecuteNonQuery();
            }
        }

        public static List<object[]> Rows(string sql)
        {
            var rows = new List<object[]>();
            using (var conn = new NpgsqlConnection(ConnString()))
            {
                conn.Open();
                using (var r = new NpgsqlCommand(sql, conn).ExecuteReader())
                    while (r.Read())
                    {
                        var row = new object[r.FieldCount];
                        // GetValues fills the array in column order, with DBNull.Value for SQL
                        // nulls.
                        r.GetValues(row);
                        rows.Add(row);
                    }
            }
            return rows;
        }

        /// <summary>
        /// Returns the first column of the first row, or null when there are no rows.
        /// </summary>
        public static object Scalar(string sql) => Rows(sql).Select(r => r[0]).FirstOrDefault();

        public static void SetSystem(string key, string value) =>
            Exec("UPDATE current.system SET giatri = @p1 WHERE tents = @p0", key, value);

        #region UI thread
        /// <summary>
        /// Queued bodies run one by one on the single UI thread, so every window is created and
        /// pumped there.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static Thread ui;

        /// <summary>Runs a test body on the one UI thread, where the box answerer runs too.</summary>
        public static void OnUi(Action body)
        {
            // The thread is created on first use. This check assumes one caller at a time, which
            // the assembly-level setting that disables test parallelization provides.
            if (ui == null)
            {
                ui = new Thread(() =>
                {
                    // A WinForms timer fires only while its thread pumps messages. It therefore
                    // answers a box while the body waits inside a modal loop or in Pump.
                    var answerer = new System.Windows.Forms.Timer { Interval = 100 };
                    answerer.Tick += (s, e) => Answer();
                    answerer.Start();
                    // The thread blocks here waiting for the next body. As a background thread, it
                    // does not keep the process alive.
                    foreach (var a in work.GetConsumingEnumerable()) a();
                }) { IsBackground = true };
                // WinForms needs a single-threaded apartment.
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
            }
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                // Every body starts from Reset. A thrown exception is kept so the test thread can
                // raise it.
                try { Reset(); body(); }
                catch (Exception ex) { error = ex; }
                finally
                {
                    // Forms still open are disposed so the next test starts with none. done is set
                    // in finally, so the caller is released even when the body fails.
                    foreach (var f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
                    done.Set();
                }
            });
            done.Wait();
            // The failure is raised on the test thread with the original exception as its inner
            // exception.
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>
        /// A form is handled once. Otherwise the timer would act again on a box or dialog that is
        /// still visible.
        /// </summary>
        static readonly HashSet<Form> answered = new HashSet<Form>();

        static void Answer()
        {
            foreach (var f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || answered.Contains(f)) continue;
                if (BoxCaptions.Contains(f.Text))
                {
                    answered.Add(f);
                    // Label texts are joined by spaces after the caption and a tab, for example
                    // "Câu hỏi", a tab, then the question.
                    Boxes.Add(f.Text + "\t" + string.Join(" ", All(f).OfType<Label>().Select(l => l.Text)));
                    var buttons = All(f).OfType<Button>().ToList();
                    // A queued answer wins. With the queue empty, a box with a "Không" button gets
                    // "Không", and any other box gets "Đồng ý". First throws
                    // InvalidOperationException when no button has the wanted text.
                    string want = Answers.Count > 0 ? Answers.Dequeue() : buttons.Any(b => b.Text == "Không") ? "Không" : "Đồng ý";
                    buttons.First(b => b.Text == want).PerformClick();
                }
                else if (f.Modal && OnDialog != null)
                {
                    answered.Add(f);
                    // The handler is cleared before it runs, so it handles only one dialog even if
                    // it pumps messages itself.
                    var handler = OnDialog;
                    OnDialog = null;
                    handler(f);
                }
            }
        }

        /// <summary>
        /// Walks depth first: each control comes before its own children.
        /// </summary>
        public static IEnumerable<Control> All(Control c) =>
            c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>Pumps messages until the condition holds, failing after the timeout.</summary>
        public static void Pump(Func<bool> until, int seconds = 20)
        {
            // Each pass checks the condition, fails with "timed out" once the deadline passes,
            // then lets queued messages and timers run.
            var end = DateTime.Now.AddSeconds(seconds);
            while (!until())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
        #endregion

        #region the main window
        /// <summary>Creates and shows the main window as Program does, and waits for its first tick.</summary>
        public static FrmServices OpenMain()
        {
            var f = new FrmServices();
            f.Show();
            // exitFlag turning true is taken to mean the window's first tick has run.
            Pump(() => Get<bool>(f, "exitFlag"));
            return f;
        }

        /// <summary>
        /// Static and non-public members are included so tests can reach private fields and
        /// timer1_Tick.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string name)
        {
            // Passing a Type reads a static member with a null target.
            var t = o as Type ?? o.GetType();
            var f = t.GetField(name, Any);
            // A field is looked up first and a property second. A name matching neither fails when
            // GetValue is called on the missing property.
            return (T)(f != null ? f.GetValue(o is Type ? null : o) : t.GetProperty(name, Any).GetValue(o is Type ? null : o));
        }

        public static void Set(object o, string name, object value)
        {
            var t = o as Type ?? o.GetType();
            var f = t.GetField(name, Any);
            if (f != null) f.SetValue(o is Type ? null : o, value);
            else t.GetProperty(name, Any).SetValue(o is Type ? null : o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            var t = o as Type ?? o.GetType();
            // The reflection wrapper is removed so tests see the exception the program's method
            // threw.
            try { return t.GetMethod(name, Any).Invoke(o is Type ? null : o, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>One tick of the main window's timer, as the timer raises it.</summary>
        public static void Tick(FrmServices f) => Call(f, "timer1_Tick", f, EventArgs.Empty);

        /// <summary>Clicks a button of the main window by its name.</summary>
        public static void Click(FrmServices f, string button) => Get<Button>(f, button).PerformClick();

        /// <summary>Whether a process of that exe runs.</summary>
        public static bool Running(string exe) => PELBETOR.Common.ClsAppRun.existProcessByName(exe);

        /// <summary>
        /// Errors lists the recorded boxes whose caption begins with "Lỗi".
        /// </summary>
        public static List<string> Errors => Boxes.Where(b => b.StartsWith("Lỗi")).ToList();
        #endregion
    }
}
