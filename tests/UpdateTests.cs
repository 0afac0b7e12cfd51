using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iRacingOnlineStatus;
using Xunit;

namespace Tests
{
    //The update server stand-in serving a newer version made from a release folder
    public sealed class UpdateServer : IDisposable
    {
        public const int Port = 18091;
        /// <summary>
        /// Field initializers run before the constructor body, so the release folder always says
        /// 0.0.3, whatever version is passed to the script.
        /// </summary>
        public readonly string Release = App.Folder("0.0.3");
        private readonly Process process;

        public UpdateServer(string version = "0.0.3")
        {
            File.WriteAllText(Path.Combine(Release, "changed.txt"), "new");
            // A marker update.exe in the release; the updater test expects the installed updater
            // to survive unchanged.
            File.WriteAllText(Path.Combine(Release, "update.exe"), "must not be extracted");
            process = StandIns.Start("bash", StandIns.Quote(StandIns.Root + "/stubs/updateserver/start.sh") + " " + version + " " + Port + " " + Release, null);
            StandIns.WaitForPort(Port);
        }

        public void Dispose()
        {
            process.Kill();
            // Waiting for exit frees the port before the next test starts its own server.
            process.WaitForExit();
        }
    }

    [Collection("stand-ins")]
    public class UpdateTests
    {
        /// <summary>
        /// The built updater and its zip library are copied from here into each test folder.
        /// </summary>
        private static string Install = Path.Combine(StandIns.Root, "install");

        private static string Tooltip(Form1 form)
        {
            return Ui.Get<ToolTip>(form, "toolDrive").GetToolTip(Ui.Get<niceButton>(form, "updateButton"));
        }

        [Fact]
        public void Start_without_update_server_reaches_login_and_finishes_a_pending_update()
        {
            Ui.Run(() =>
            {
                App.Settings();
                string dir = App.Folder();
                // A pending update: by the time the login panel shows, update.tmp should have
                // replaced update.exe and update.zip should be gone.
                File.WriteAllText(Path.Combine(dir, "update.tmp"), "new updater");
                File.WriteAllText(Path.Combine(dir, "update.exe"), "old updater");
                File.WriteAllText(Path.Combine(dir, "update.zip"), "left over");
                Form1 form = App.Start(dir);
                // The title shows the version from version.ver.
                Assert.Equal("iRacing Friends (v 0.0.2a)", form.Text);
                Ui.WaitFor(() => App.AtLogin(form), "the login panel");
                Assert.Equal("new updater", File.ReadAllText(Path.Combine(dir, "update.exe")));
                Assert.False(File.Exists(Path.Combine(dir, "update.zip")));
                form.Dispose();
            });
        }

        [Fact]
        public void Start_without_update_server_dat_says_missing_file()
        {
            Ui.Run(() =>
            {
                App.Settings();
                string dir = App.Folder();
                File.Delete(Path.Combine(dir, "update_server.dat"));
                Form1 form = null;
                bool answered = false;
                // Every form returns true, so each is answered once; OK closes the message box and
                // the flag ends the wait.
                var shown = Ui.Answering(f => { if (Ui.IsMessageBox(f)) { f.DialogResult = DialogResult.OK; answered = true; } return true; }, () =>
                {
                    form = App.Start(dir);
                    Ui.WaitFor(() => answered, "the message box");
                });
                // Single asserts that exactly one message box appeared.
                Assert.Contains("Missing file: update_server.dat", shown.Single());
                form.Dispose();
            });
        }

        [Fact]
        public void Newer_version_asks_and_cancel_goes_to_login_with_update_button()
        {
            using (new UpdateServer())
            {
                Ui.Run(() =>
                {
                    App.Settings();
                    Form1 form = null;
                    string title = null;
                    Ui.Answering(f =>
                    {
                        // Cancel declines the update; the recorded title proves the dialog
                        // appeared.
                        if (f is DialogUpdate) { title = f.Text; f.DialogResult = DialogResult.Cancel; }
                        return true;
                    }, () =>
                    {
                        string dir = App.Folder(updatePort: UpdateServer.Port);
                        // A line break after the URL; the test expects the form to reach the
                        // server anyway.
                        File.AppendAllText(Path.Combine(dir, "update_server.dat"), "\r\n");
                        form = App.Start(dir);
                        Ui.WaitFor(() => title != null && App.AtLogin(form), "the update dialog, then the login panel");
                    });
                    Assert.Equal("Update 0.0.3", title);
                    // After Cancel, the offered version stays in the button's Tag and tooltip.
                    Assert.Equal("0.0.3", Ui.Get<niceButton>(form, "updateButton").Tag);
                    Assert.StartsWith("Update available", Tooltip(form));
                    App.Login(form, "driver@example.com", "secret");
                    Ui.WaitFor(() => App.Items(form).Count > 0, "the friends list");
                    // A second check after login shows the offer as a toast in buttonPanel2.
                    form.GetUpdates();
                    Ui.WaitFor(() => Ui.Get<ButtonPanel>(form, "buttonPanel2").Text.Contains("Version:0.0.3"), "the update toast");
                    form.Dispose();
                });
            }
        }

        [Fact]
        public void Same_version_is_up_to_date()
        {
            using (new UpdateServer("0.0.2a"))
            {
                Ui.Run(() =>
                {
                    App.Settings();
                    Form1 form = App.Start(App.Folder(updatePort: UpdateServer.Port));
                    Ui.WaitFor(() => Tooltip(form) == "You application is up to date", "the up to date tooltip");
                    Assert.True(App.AtLogin(form));
                    // No Tag means no update was offered.
                    Assert.Null(Ui.Get<niceButton>(form, "updateButton").Tag);
                    form.Dispose();
                });
            }
        }

        private static Process RunUpdater(string dir)
        {
            foreach (string f in new[] { "update.exe", "DotNetZip.dll" })
            {
                File.Copy(Path.Combine(Install, f), Path.Combine(dir, f), true);
            }
            var psi = new ProcessStartInfo("mono", "update.exe") { UseShellExecute = false, WorkingDirectory = dir };
            // MONO_IOMAP=all makes mono ignore case and separator differences in file paths.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(psi);
        }

        [Fact]
        public void Updater_extracts_the_new_version_but_itself()
        {
            using (var server = new UpdateServer())
            {
                string dir = App.Folder(updatePort: UpdateServer.Port);
                File.AppendAllText(Path.Combine(dir, "update_server.dat"), "\r\n");
                Process p = RunUpdater(dir);
                Assert.True(p.WaitForExit(60000), "update.exe did not end");
                // The release's version and changed file arrive, while update.exe stays byte-equal
                // to the installed updater.
                Assert.Equal("0.0.3", File.ReadAllText(Path.Combine(dir, "version.ver")));
                Assert.Equal("new", File.ReadAllText(Path.Combine(dir, "changed.txt")));
                Assert.Equal(File.ReadAllBytes(Path.Combine(Install, "update.exe")), File.ReadAllBytes(Path.Combine(dir, "update.exe")));
            }
        }

        [Fact]
        public void Updater_shows_a_failed_download_or_an_unreachable_server_and_ends()
        {
            using (var server = new UpdateServer())
            {
                // Removes the served zip so the download fails; Single requires exactly one zip
                // there.
                File.Delete(Directory.GetFiles(StandIns.Root + "/stubs/updateserver/www", "*.zip").Single());
                // The first pass hits a running server with no zip; the second pass uses 18099,
                // where nothing listens.
                foreach (int port in new[] { UpdateServer.Port, 18099 })
                {
                    string dir = App.Folder(updatePort: port);
                    Process p = RunUpdater(dir);
                    // Waits for a window titled exactly Error and presses Return to close it.
                    Process search = StandIns.Start("xdotool", "search --sync --name ^Error$ key Return", null);
                    Assert.True(search.WaitForExit(30000), "no error window");
                    Assert.True(p.WaitForExit(30000), "update.exe did not end");
                    // A failed update leaves version.ver as written by App.Folder.
                    Assert.Equal("0.0.2a", File.ReadAllText(Path.Combine(dir, "version.ver")));
                }
            }
        }
    }
}
