/*
 * Runs every WinForms test body on one STA thread fed by a queue, with reflection helpers that
 * read private fields and call private methods of the app's forms, and a timer that answers modal
 * windows while a body runs. StandIns is an xUnit collection fixture that copies the member-site
 * data file to a temp path, starts the member-site and simulator processes on that copy and waits
 * until their ports accept connections. App writes the saved settings, builds a private app
 * folder, then starts and logs in Form1. Settings should be called before Start, and all form work
 * must happen inside Ui.Run.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using iRacingOnlineStatus;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    //WinForms under Mono wants one thread: every test body runs on this one
    public static class Ui
    {
        /// <summary>
        /// The thread started below takes these actions in order, so only one test body runs at a
        /// time and all WinForms objects live on that thread.
        /// </summary>
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            // GetConsumingEnumerable blocks while the queue is empty and never ends, because
            // nothing marks it complete; IsBackground lets the process exit anyway.
            var thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
            thread.IsBackground = true;
            // SetApartmentState only works before Start, and WinForms dialogs expect STA.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            // The body's exception is caught on the UI thread and rethrown here as an inner
            // exception, so xUnit reports it on the test's own thread.
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try { body(); } catch (Exception e) { error = e; }
                done.Set();
            });
            // On timeout the body keeps running on the UI thread, and every later queued body
            // waits behind it.
            Assert.True(done.Wait(TimeSpan.FromMinutes(2)), "the test's windows did not finish");
            if (error != null) throw new Exception(error.Message, error);
        }

        public static void WaitFor(Func<bool> condition, string what, int ms = 20000)
        {
            DateTime until = DateTime.Now.AddMilliseconds(ms);
            // The condition is checked before any pumping, so an already true condition returns at
            // once; otherwise DoEvents lets timers and handlers run, which only helps when called
            // on the UI thread.
            while (!condition())
            {
                Assert.True(DateTime.Now < until, "timed out waiting for " + what);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Get<T>(object o, string name)
        {
            // Passing a Type reads a static field with a null target, e.g.
            // Get<bool>(typeof(Form1), name).
            Type t = o as Type ?? o.GetType();
            FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            return (T)f.GetValue(o is Type ? null : o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            // Instance methods only, and no parameter types are given, so the name must not be
            // overloaded.
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        //Answers the modal windows that open while the body runs; returns the text of each message box
        public static List<string> Answering(Func<Form, bool> answer, Action body)
        {
            // Text of each message box, read from its private msgbox_text field.
            var seen = new List<string>();
            // Forms for which answer returned true are never offered again; a form answered false
            // is offered on every tick.
            var handled = new HashSet<Form>();
            // A WinForms timer ticks on the UI thread only while messages are pumped, so the body
            // must show a modal dialog or wait with WaitFor.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The snapshot keeps enumeration valid when answering closes a form.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || handled.Contains(f)) continue;
                    if (f.GetType().Name == "MessageBoxForm") seen.Add(Get<string>(f, "msgbox_text"));
                    if (answer(f)) handled.Add(f);
                }
            };
            timer.Start();
            // Stopping in finally keeps a failed body's timer from answering windows in later
            // tests.
            try { body(); } finally { timer.Stop(); timer.Dispose(); }
            return seen;
        }

        public static bool IsMessageBox(Form f)
        {
            return f.GetType().Name == "MessageBoxForm";
        }
    }

    //The member-site and simulator stand-ins, started on a copy of the data file
    public sealed class StandIns : IDisposable
    {
        /// <summary>
        /// The simulator has no constant; it is always waited on at 32034.
        /// </summary>
        public const int SitePort = 18090;
        public static readonly string Root = FindRoot();
        /// <summary>
        /// Each fixture gets its own copy, so edits never touch the shipped data file.
        /// </summary>
        public readonly string World = Path.Combine(Path.GetTempPath(), "world-" + Guid.NewGuid().ToString("N") + ".json");
        private readonly List<Process> processes = new List<Process>();

        public StandIns()
        {
            // The copy has to exist before both processes start, since each gets its path;
            // processes[0] is the site and processes[1] the simulator, which Reset relies on.
            File.Copy(Path.Combine(Root, "stubs/membersite/world.json"), World);
            processes.Add(Start("python3", Quote(Root + "/stubs/membersite/membersite.py") + " " + World + " " + SitePort, null));
            processes.Add(StartSimulator());
            WaitForPort(SitePort);
            WaitForPort(32034);
        }

        public static string Quote(string s)
        {
            return "\"" + s + "\"";
        }

        private static string FindRoot()
        {
            // Walks up from the test binaries until a folder holds stubs/membersite; TrimEnd makes
            // GetDirectoryName return the parent instead of the same folder.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs/membersite"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        public static Process Start(string file, string args, string dir)
        {
            // A null dir means the repository root.
            var psi = new ProcessStartInfo(file, args) { UseShellExecute = false, WorkingDirectory = dir ?? Root };
            return Process.Start(psi);
        }

        public static void WaitForPort(int port)
        {
            // Up to 100 tries 100 ms apart, roughly ten seconds; each connection is closed at
            // once.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) return; } catch (SocketException) { Thread.Sleep(100); }
            }
            throw new Exception("stand-in on port " + port + " did not start");
        }

        //Back to the data file as shipped and a simulator that isn't running
        public void Reset()
        {
            // The member site keeps running and keeps the same file path.
            File.Copy(Path.Combine(Root, "stubs/membersite/world.json"), World, true);
            processes[1].Kill();
            // Waiting for exit frees the old simulator's port, so WaitForPort below cannot succeed
            // against the dying process.
            processes[1].WaitForExit();
            processes[1] = StartSimulator();
            WaitForPort(32034);
        }

        private Process StartSimulator()
        {
            return Start("sh", Quote(Root + "/stubs/simservice/start.sh") + " " + World, null);
        }

        public JObject Read()
        {
            return JObject.Parse(File.ReadAllText(World));
        }

        public void Edit(Action<JObject> change)
        {
            // Whole-file read, change and write; anything written to the file between Read and
            // WriteAllText is lost.
            JObject w = Read();
            change(w);
            File.WriteAllText(World, w.ToString());
        }

        public JObject Friend(JObject w, string name)
        {
            // First throws if no friend has that name.
            return (JObject)w["friends"].First(f => (string)f["name"] == name);
        }

        public void Dispose()
        {
            foreach (Process p in processes)
            {
                // A process may already have exited, so Kill's failure is ignored.
                try { p.Kill(); } catch (Exception) { }
            }
            File.Delete(World);
        }
    }

    [CollectionDefinition("stand-ins")]
    public class StandInsCollection : ICollectionFixture<StandIns>
    {
    }

    //Form1 started as Program starts it, in a folder of its own
    public static class App
    {
        /// <summary>
        /// Fresh temp folder holding the version file and the update server URL; the tests use
        /// 18099 as a port with no server behind it.
        /// </summary>
        public static string Folder(string version = "0.0.2a", int updatePort = 18099)
        {
            string dir = Path.Combine(Path.GetTempPath(), "app-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "version.ver"), version);
            File.WriteAllText(Path.Combine(dir, "update_server.dat"), "http://127.0.0.1:" + updatePort);
            return dir;
        }

        public static void Settings(bool remember = false)
        {
            var s = iRacingOnlineStatus.Properties.Settings.Default;
            s["iRacingSite"] = "http://127.0.0.1:" + StandIns.SitePort;
            s["statusUrl"] = "http://127.0.0.1:" + StandIns.SitePort + "/status.json";
            s.remember = remember;
            s.password = "";
            s.username = "";
            s.NotifyOnline = s.NotifyOffline = s.NotifySession = s.NotifyLeaveSession = true;
            s.NotifyInGame = false;
            s.NotifyWithSound = false;
            s.Save();
            // simRunning is static and outlives earlier forms in the process, so it is reset here.
            Form1.simRunning = false;
        }

        public static Form1 Start(string dir)
        {
            // Changes the whole process's current directory, so Form1 reads version.ver and
            // update_server.dat from this folder.
            Environment.CurrentDirectory = dir;
            var form = new Form1();
            // Show rather than ShowDialog returns at once; the caller must pump messages, e.g.
            // with WaitFor.
            form.Show();
            return form;
        }

        public static bool AtLogin(Form1 form)
        {
            return Ui.Get<Panel>(form, "LoginPanel").Visible && Ui.Get<TextBox>(form, "user").Visible;
        }

        public static Form1 LoggedIn(string user = "driver@example.com", string pass = "secret")
        {
            Settings();
            Form1 form = Start(Folder());
            Ui.WaitFor(() => AtLogin(form), "the login panel");
            Login(form, user, pass);
            Ui.WaitFor(() => Ui.Get<Panel>(form, "FriendsPanel").Visible && Items(form).Count > 0, "the friends list");
            return form;
        }

        public static void Login(Form1 form, string user, string pass)
        {
            Ui.Get<TextBox>(form, "user").Text = user;
            Ui.Get<TextBox>(form, "pass").Text = pass;
            // Invokes the login button's handler directly with a null sender.
            Ui.Call(form, "customButton2_Click", null, EventArgs.Empty);
        }

        public static List<iRacingOnlineStatus.ListControl.IListItem> Items(Form1 form)
        {
            return Ui.Get<iRacingOnlineStatus.ListControl.ListView>(form, "listView1").Items;
        }
    }
}
