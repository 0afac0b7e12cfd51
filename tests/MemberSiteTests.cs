using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using iRacingOnlineStatus;
using iRacingOnlineStatus.ListControl;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit runs the classes of one collection one at a time and gives them the same collection
    /// fixture, so all of them share this StandIns instance.
    /// </summary>
    [Collection("stand-ins")]
    public class MemberSiteTests
    {
        private readonly StandIns site;

        public MemberSiteTests(StandIns site)
        {
            this.site = site;
            // The fixture outlives each test, so without this reset one test's Edit calls would
            // change what the next test sees.
            site.Reset();
        }

        private static string Row(IListItem i)
        {
            // inSession is checked before online, so a friend who is both gets the "session"
            // group, as Anna Berg's row "session:Anna Berg:Race" shows.
            string group = i.inSession ? "session" : (i.online ? "online" : "offline");
            return group + ":" + i.FriendName + ":" + Ui.Get<string>(i, "text");
        }

        private static string Toast(Form1 form)
        {
            // The toast's text is read from buttonPanel2, so a test can check the last
            // notification even after it has been hidden.
            return Ui.Get<ButtonPanel>(form, "buttonPanel2").Text;
        }

        //Changes the world and waits for the list to show it
        private void Refresh(Form1 form, Action<JObject> change, string name, Func<IListItem, bool> state)
        {
            site.Edit(change);
            Ui.Call(form, "timer1_Tick", null, EventArgs.Empty);
            // Rows with isRemoving set are skipped because a friend who moves keeps an old row for
            // a while next to the new one. The friends test below waits for the count to drop back
            // to 8 for this reason.
            Ui.WaitFor(() => App.Items(form).Any(i => i.FriendName == name && !i.isRemoving && state(i)), name + " to move");
        }

        [Fact]
        public void Login_failures_show_their_reason_and_a_name_without_at_sends_nothing()
        {
            Ui.Run(() =>
            {
                App.Settings();
                Form1 form = App.Start(App.Folder());
                Ui.WaitFor(() => App.AtLogin(form), "the login panel");
                Label label3 = Ui.Get<Label>(form, "label3");
                // A name without '@' leaves label3 hidden, so this login fails without any message
                // from the site.
                App.Login(form, "driver.example.com", "secret");
                Assert.False(label3.Visible);
                App.Login(form, "driver@example.com", "wrong");
                Ui.WaitFor(() => label3.Text == "Wrong username/password!", "the wrong password message");
                App.Login(form, "lapsed@example.com", "secret");
                Ui.WaitFor(() => label3.Text == "Account Expired", "the expired message");
                // Points the member site setting at a different port, so the correct password that
                // follows gives "Server Error!" and the form stays on the login panel.
                iRacingOnlineStatus.Properties.Settings.Default["iRacingSite"] = "http://127.0.0.1:18099";
                App.Login(form, "driver@example.com", "secret");
                Ui.WaitFor(() => label3.Text == "Server Error!", "the server error message");
                Assert.True(App.AtLogin(form));
                form.Dispose();
            });
        }

        [Fact]
        public void Login_remembers_the_member_lists_friends_by_group_and_logs_in_again_at_start()
        {
            Ui.Run(() =>
            {
                App.Settings();
                Form1 form = App.Start(App.Folder());
                Ui.WaitFor(() => App.AtLogin(form), "the login panel");
                // checkBox1 is what sets settings.remember, which is checked after the login
                // together with the saved username.
                Ui.Get<CheckBox>(form, "checkBox1").Checked = true;
                App.Login(form, "driver@example.com", "secret");
                Ui.WaitFor(() => App.Items(form).Count == 8, "the friends list");
                var rows = App.Items(form).Select(Row).ToList();
                // The order is session rows first, then online, then offline. The text shows the
                // session type, with "[Private] - Hosted Session" or "[Spectating]" where it
                // applies.
                Assert.Equal(new[] { "session:Anna Berg:Race", "session:Ben Carter:Practice", "session:Clara Diaz:[Private] - Hosted Session",
                    "session:Dan Evans:Race[Spectating]", "online:Eva Fischer:", "online:Finn Gray:" }, rows.Take(6));
                // Gus Hall's text goes on after "Last Login:" with a value from the site, so only
                // its start is compared.
                Assert.StartsWith("offline:Gus Hall:Last Login:", rows[6]);
                Assert.Equal("offline:Hana Ito:Information is private", rows[7]);
                Assert.StartsWith("Last Update:", Ui.Get<StatusStrip>(form, "statusStrip1").Items[0].Text);
                var settings = iRacingOnlineStatus.Properties.Settings.Default;
                Assert.Equal("driver@example.com", settings.username);
                Assert.True(settings.remember);
                // The saved password differs from "secret", but the second start below puts
                // "secret" back into the pass box, so it is stored in a form the app can read
                // back.
                Assert.NotEqual("secret", settings.password);
                form.Dispose();

                // With remember set, a new form logs in from the saved settings without the login
                // panel being filled in.
                Form1 again = App.Start(App.Folder());
                Ui.WaitFor(() => App.Items(again).Count == 8, "the automatic login");
                Assert.Equal("secret", Ui.Get<TextBox>(again, "pass").Text);
                again.Dispose();
            });
        }

        [Fact]
        public void Friends_changing_state_move_and_notify_but_not_while_the_simulator_runs()
        {
            Ui.Run(() =>
            {
                Form1 form = App.LoggedIn();
                // A lastSeen of 0 takes Eva offline, and the toast puts two spaces before the name
                // and before the state line.
                Refresh(form, w => site.Friend(w, "Eva+Fischer")["lastSeen"] = 0, "Eva Fischer", i => !i.online && !i.inSession);
                Assert.Equal("  Eva Fischer\n\n  Logged off.", Toast(form));
                // A non-zero lastSeen brings Gus back online with a "Logged on." toast.
                Refresh(form, w => site.Friend(w, "Gus+Hall")["lastSeen"] = 1718003600000, "Gus Hall", i => i.online);
                Assert.EndsWith("Logged on.", Toast(form));
                Refresh(form, w => { var f = site.Friend(w, "Finn+Gray"); f["seasonId"] = 3002; f["eventTypeId"] = 2; }, "Finn Gray", i => i.inSession);
                Assert.EndsWith("Registered for Session:\n  Global Mazda MX-5 Fanatec Cup", Toast(form));
                // An eventTypeId of -1 takes Ben out of his session, but he stays online.
                Refresh(form, w => site.Friend(w, "Ben+Carter")["eventTypeId"] = -1, "Ben Carter", i => i.online);
                Assert.EndsWith("Left the session", Toast(form));
                Ui.WaitFor(() => App.Items(form).Count == 8, "the old rows to be dropped");

                // While simRunning is set, Gus still moves to offline but no toast is shown, so
                // the toast still holds the text of Ben leaving.
                Form1.simRunning = true;
                Refresh(form, w => site.Friend(w, "Gus+Hall")["lastSeen"] = 0, "Gus Hall", i => !i.online);
                Assert.EndsWith("Left the session", Toast(form));
                form.Dispose();
            });
        }

        [Fact]
        public void Maintenance_shows_the_red_line_and_its_end_logs_in_again()
        {
            Ui.Run(() =>
            {
                Form1 form = App.LoggedIn();
                Label label4 = Ui.Get<Label>(form, "label4");
                site.Edit(w => w["maintenance"] = true);
                // GetIracingStatus is called directly instead of waiting for the form's timer.
                form.client.GetIracingStatus();
                Ui.WaitFor(() => label4.Text == "iRacing is down for maintenance", "the maintenance line");
                Assert.Equal(Color.Red, label4.ForeColor);
                Assert.EndsWith("iRacing is down for maintenance", Toast(form));
                site.Edit(w => w["maintenance"] = false);
                // The list is emptied so that reaching 8 rows again can only come from the new
                // login after maintenance ends.
                App.Items(form).Clear();
                form.client.GetIracingStatus();
                Ui.WaitFor(() => label4.Text == "iRacing is Online" && App.Items(form).Count == 8, "the new login");
                Assert.EndsWith("iRacing has finished maintenance", Toast(form));
                form.Dispose();
            });
        }

        [Fact]
        public void A_lost_login_returns_to_the_login_panel()
        {
            Ui.Run(() =>
            {
                Form1 form = App.LoggedIn();
                // A new, empty cookie container drops the login cookies, so the next tick finds
                // the login gone.
                iRacingWebWrapper.web.CookieContainer = new System.Net.CookieContainer();
                Ui.Call(form, "timer1_Tick", null, EventArgs.Empty);
                Ui.WaitFor(() => App.AtLogin(form), "the login panel");
                Assert.False(form.client.hasLoggedIn());
                form.Dispose();
            });
        }

        [Fact]
        public void Options_turn_a_notification_off_and_it_stays_off()
        {
            Ui.Run(() =>
            {
                Form1 form = App.LoggedIn();
                // The handler answers only the options dialog: it unticks online notifications and
                // presses OK. Returning false leaves other forms to the default handling.
                Ui.Answering(f =>
                {
                    if (!(f is frmOptions)) return false;
                    Ui.Get<CheckBox>(f, "chkOnline").Checked = false;
                    Ui.Get<Button>(f, "btnOK").PerformClick();
                    return true;
                }, () => Ui.Call(form, "button1_Click_1", null, EventArgs.Empty));
                Refresh(form, w => site.Friend(w, "Gus+Hall")["lastSeen"] = 1718003600000, "Gus Hall", i => i.online);
                // splashPanel1 stays hidden, so Gus coming online shows no toast once that option
                // is off.
                Assert.False(Ui.Get<Control>(form, "splashPanel1").Visible);
                // Reload reads the stored settings again, so the asserts check what was saved and
                // not only the values held in memory.
                iRacingOnlineStatus.Properties.Settings.Default.Reload();
                Assert.False(iRacingOnlineStatus.Properties.Settings.Default.NotifyOnline);
                form.Dispose();
            });
        }

        [Fact]
        public void Moving_and_resizing_the_window_is_saved()
        {
            Ui.Run(() =>
            {
                Form1 form = App.LoggedIn();
                // Moving and resizing the form alone is expected to save PosLeft, PosTop and
                // Height, which the Reload below shows.
                form.Location = new Point(150, 120);
                form.Height = 500;
                var settings = iRacingOnlineStatus.Properties.Settings.Default;
                settings.Reload();
                Assert.Equal(new[] { 150, 120, 500 }, new[] { settings.PosLeft, settings.PosTop, settings.Height });
                form.Dispose();
            });
        }
    }
}
