using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using iRacingOnlineStatus;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Syncfusion.Windows.Forms.Tools;
using Xunit;

namespace Tests
{
    [Collection("stand-ins")]
    public class SessionTests
    {
        private readonly StandIns site;

        public SessionTests(StandIns site)
        {
            this.site = site;
            site.Reset();
        }

        private static Friend FriendOf(Form1 form, string name)
        {
            // First throws InvalidOperationException when no list item has that name.
            return App.Items(form).First(i => i.FriendName == name).friend;
        }

        private static Button Button(Form f, string name)
        {
            return Ui.Get<Button>(f, name);
        }

        //The user picks the carousel's middle car
        private static void PickCar(iRacingLauncher launcher)
        {
            Carousel carousel = Ui.Get<Carousel>(launcher, "carousel1");
            // The click goes to the middle of the carousel with one click and a wheel delta of 0.
            Ui.Call(carousel, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, carousel.Width / 2, carousel.Height / 2, 0));
        }

        //Opens a friend's details popup, clicks its "Join Session" and answers what shows up
        private static System.Collections.Generic.List<string> Join(Form1 form, string name, Func<Form, bool> answer)
        {
            var list = Ui.Get<iRacingOnlineStatus.ListControl.ListView>(form, "listView1");
            // showPopup fills the details popup for this friend, and the assert stops the test
            // early if Join Session is disabled for that friend.
            list.showPopup(FriendOf(form, name));
            Assert.True(Ui.Get<Control>(list, "customButton1").Enabled, "Join Session can be clicked");
            // Callers treat the returned list as the texts of the message boxes shown during the
            // join, as the Single() checks further down do.
            return Ui.Answering(answer, () =>
            {
                Ui.Call(list, "customButton1_Click", null, EventArgs.Empty);
                // The join counts as over when every open form is Form1, is hidden, or is a
                // PopupWindow, the host that stays open for popups and toasts.
                Ui.WaitFor(() => Application.OpenForms.Cast<Form>().All(f => f is Form1 || !f.Visible || f.GetType().Name == "PopupWindow"), "the join to end");
            });
        }

        private JObject Registration()
        {
            // JObject's indexer gives null for a missing key, so this is null when the test user
            // has no registration, which is what the withdraw and wrong-password tests assert.
            return (JObject)site.Read()["registrations"]["driver@example.com"];
        }

        private static string SimStatus()
        {
            return new WebClient().DownloadString("https://127.0.0.1:32034/get_sim_status?object=simStatus");
        }

        [Fact]
        public void Drive_registers_for_the_official_session_and_starts_the_simulator()
        {
            Ui.Run(() =>
            {
                Form1 form = App.LoggedIn();
                bool spectateShown = false;
                Join(form, "Ben Carter", f =>
                {
                    if (!(f is iRacingLauncher)) return false;
                    PickCar((iRacingLauncher)f);
                    // Spectate is only recorded here, so the check that it was visible next to
                    // Drive happens after the join has ended.
                    spectateShown = Button(f, "btnSpectate").Visible;
                    Assert.True(Button(f, "btnDrive").Visible);
                    Button(f, "btnDrive").PerformClick();
                    return true;
                });
                Assert.True(spectateShown);
                Assert.True(form.Enabled);
                Assert.Equal(40002002L, (long)Registration()["sessionid"]);
                // The registration's userrole is 0 after Drive, while the spectate test below
                // expects 1 after Spectate.
                Assert.Equal(0, (int)Registration()["userrole"]);
                Assert.Equal("running:1", SimStatus());
                Assert.Equal("reg_ok_to_join", Form1.targetSession.regStatus);
                // LastSessionResultLink is a static member of Form1 read by name. It is expected
                // to link to Ben's subsession 40002002.
                Assert.Equal("http://127.0.0.1:18090/membersite/member/EventResult.do?subsessionid=40002002&SessionType=TargetedSession", Ui.Get<string>(typeof(Form1), "LastSessionResultLink"));
                // A tick of the registration timer is what enables the session result button.
                Ui.Call(form, "tmrSessionReg_Tick", null, EventArgs.Empty);
                Ui.WaitFor(() => Ui.Get<niceButton>(form, "btnSessionResult").Enabled, "the session result button");
                form.Dispose();
            });
        }

        [Fact]
        public void A_second_join_in_the_run_reaches_the_launcher_and_spectates_a_started_race()
        {
            Ui.Run(() =>
            {
                Form1 form = App.LoggedIn();
                bool driveShown = false;
                Func<Form, bool> spectate = f =>
                {
                    // On the second join the user is still registered for Ben's session, and a
                    // message box is answered Yes so the join goes on.
                    if (Ui.IsMessageBox(f)) { f.DialogResult = DialogResult.Yes; return true; }
                    if (!(f is iRacingLauncher)) return false;
                    PickCar((iRacingLauncher)f);
                    driveShown = Button(f, "btnDrive").Visible;
                    Button(f, "btnSpectate").PerformClick();
                    return true;
                };
                Join(form, "Ben Carter", spectate);
                Assert.Equal(40002002L, (long)Registration()["sessionid"]);
                Join(form, "Anna Berg", spectate);
                // Anna's race has already started, so the launcher never shows Drive for it, and
                // the new registration has userrole 1.
                Assert.False(driveShown);
                Assert.Equal(40001001L, (long)Registration()["sessionid"]);
                Assert.Equal(1, (int)Registration()["userrole"]);
                form.Dispose();
            });
        }

        [Fact]
        public void Protected_hosted_session_asks_the_password_and_refuses_a_wrong_one()
        {
            Ui.Run(() =>
            {
                Form1 form = App.LoggedIn();
                // The same hosted session is joined twice, first with a wrong password and then
                // with the right one, each time with a fresh list of messages.
                foreach (string password in new[] { "guess", "letmein" })
                {
                    var shown = new System.Collections.Generic.List<string>();
                    Join(form, "Clara Diaz", f =>
                    {
                        if (f is iRacingLauncher)
                        {
                            PickCar((iRacingLauncher)f);
                            Button(f, "btnDrive").PerformClick();
                            return true;
                        }
                        // The password prompt is the SessionLoader while its pnlPassword panel is
                        // visible.
                        if (f is SessionLoader && Ui.Get<Panel>(f, "pnlPassword").Visible)
                        {
                            Ui.Get<TextBox>(f, "txtPassword").Text = password;
                            Button(f, "btnOK").PerformClick();
                            return true;
                        }
                        if (Ui.IsMessageBox(f))
                        {
                            shown.Add(Ui.Get<string>(f, "msgbox_text"));
                            f.DialogResult = DialogResult.OK;
                            return true;
                        }
                        return false;
                    });
                    if (password == "guess")
                    {
                        // A wrong password gives exactly one message containing "Wrong password"
                        // and creates no registration.
                        Assert.Contains("Wrong password", shown.Single());
                        Assert.Null(Registration());
                    }
                }
                Assert.Equal(40003003L, (long)Registration()["sessionid"]);
                form.Dispose();
            });
        }

        [Fact]
        public void Being_registered_already_offers_to_withdraw()
        {
            Ui.Run(() =>
            {
                Form1 form = App.LoggedIn();
                // Registers the user for session 40001001, Anna's session in the spectate test, so
                // joining Ben first offers to withdraw from it.
                site.Edit(w => w["registrations"]["driver@example.com"] = JObject.FromObject(new { sessionid = 40001001, regStatus = "reg_ok_to_join" }));
                bool launcherShown = false;
                Join(form, "Ben Carter", f =>
                {
                    // Answering No keeps the registration and no launcher appears. The handler
                    // accepts every form, so nothing else is answered by default.
                    if (Ui.IsMessageBox(f)) f.DialogResult = DialogResult.No;
                    launcherShown |= f is iRacingLauncher && f.Visible;
                    return true;
                });
                Assert.False(launcherShown);
                Assert.NotNull(Registration());
                Join(form, "Ben Carter", f =>
                {
                    // Answering Yes withdraws: the registration goes away and the launcher opens,
                    // and the handler closes it straight away.
                    if (Ui.IsMessageBox(f)) f.DialogResult = DialogResult.Yes;
                    if (f is iRacingLauncher) { launcherShown = true; f.Close(); }
                    return true;
                });
                Assert.True(launcherShown);
                Assert.Null(Registration());
                // Without the login cookies the session info can't be read, and the join ends with
                // one message.
                iRacingWebWrapper.web.CookieContainer = new CookieContainer();
                Assert.StartsWith("Unable to get session info", Join(form, "Ben Carter", f => { if (Ui.IsMessageBox(f)) f.DialogResult = DialogResult.OK; return true; }).Single());
                form.Dispose();
            });
        }

        [Fact]
        public void A_car_the_simulator_cannot_draw_or_owning_no_car_gives_its_message()
        {
            Ui.Run(() =>
            {
                Func<Form, bool> ok = f =>
                {
                    if (Ui.IsMessageBox(f)) f.DialogResult = DialogResult.OK;
                    return Ui.IsMessageBox(f);
                };
                // Only "skipbarber" is installed, so the series car of Ben's session is reported
                // as missing.
                site.Edit(w => w["installedCars"] = new JArray("skipbarber"));
                Form1 form = App.LoggedIn();
                Assert.Contains("Missing car 'Global Mazda MX-5 Cup'", Join(form, "Ben Carter", ok).Single());
                form.Dispose();

                // Site edits add up within this test, so this case still has the reduced installed
                // cars, and the next one also has no member cars.
                site.Edit(w => w["memberCars"] = new JArray());
                form = App.LoggedIn();
                Assert.StartsWith("No cars found", Join(form, "Ben Carter", ok).Single());
                form.Dispose();

                site.Edit(w => w["cars"] = new JArray());
                form = App.LoggedIn();
                Assert.StartsWith("No cars found", Join(form, "Ben Carter", ok).Single());
                form.Dispose();
            });
        }

        //What Drive and Spectate allow for a friend's session, read off the launcher
        private static Tuple<bool, bool> Allowed(Season season, Friend friend)
        {
            // The flags come from the buttons' Tag values, which are set even when the launcher is
            // only shown and closed, so no car needs to be picked.
            bool drive = false, spectate = false;
            var launcher = new iRacingLauncher();
            Ui.Answering(f =>
            {
                if (f != launcher) return false;
                drive = (bool)Button(f, "btnDrive").Tag;
                spectate = (bool)Button(f, "btnSpectate").Tag;
                f.Close();
                return true;
            }, () => launcher.showSeriesCars(season, friend));
            return Tuple.Create(drive, spectate);
        }

        [Fact]
        public void Drive_and_spectate_follow_the_session_rules()
        {
            Ui.Run(() =>
            {
                Form1 form = App.LoggedIn();
                Friend practice = FriendOf(form, "Ben Carter");
                // Each call copies the practice season through a JSON round trip, so the changes
                // to team and noLicense don't touch the entry in availSeason.
                Func<Season> season = () => JsonConvert.DeserializeObject<Season>(JsonConvert.SerializeObject(iRacingWebWrapper.availSeason.First(s => s.seasonid == practice.seasonId)));
                Assert.Equal(Tuple.Create(true, true), Allowed(season(), practice));

                Season team = season();
                team.maxTeamDrivers = 2;
                // A season that allows team drivers (maxTeamDrivers 2) turns Drive off.
                Assert.False(Allowed(team, practice).Item1);

                Season noLicense = season();
                noLicense.licenseEligible = false;
                // Without license eligibility Drive stays on while ignoreLicenseForPractice lets
                // practice ignore the license, and turning that off turns Drive off.
                Assert.True(Allowed(noLicense, practice).Item1);
                noLicense.ignoreLicenseForPractice = false;
                Assert.False(Allowed(noLicense, practice).Item1);

                Friend race = FriendOf(form, "Anna Berg");
                Season raceSeason = iRacingWebWrapper.availSeason.First(s => s.seasonid == race.seasonId);
                // Anna's race gives Spectate only.
                Assert.Equal(Tuple.Create(false, true), Allowed(raceSeason, race));

                Friend hosted = FriendOf(form, "Clara Diaz");
                hosted.privateSession.expired = true;
                // An expired private session, passed with no season, allows neither button.
                Assert.Equal(Tuple.Create(false, false), Allowed(null, hosted));
                form.Dispose();
            });
        }

        [Fact]
        public void Registered_session_enables_drive_and_the_simulator_status_switches_it()
        {
            Ui.Run(() =>
            {
                Form1 form = App.LoggedIn();
                niceButton drive = Ui.Get<niceButton>(form, "btnDrive");
                ToolTip tip = Ui.Get<ToolTip>(form, "toolDrive");
                site.Edit(w => w["registrations"]["driver@example.com"] = JObject.FromObject(new { sessionid = 40002002, regStatus = "reg_ok_to_join", joinurl = "https://127.0.0.1:32034/join?subsessionid=40002002" }));
                Ui.Call(form, "tmrSessionReg_Tick", null, EventArgs.Empty);
                Ui.WaitFor(() => drive.Enabled, "the drive button");
                Ui.Call(form, "btnDrive_Click", null, EventArgs.Empty);
                Assert.Equal("running:1", SimStatus());
                Ui.Call(form, "tmrSessionReg_Tick", null, EventArgs.Empty);
                // After the simulator starts, a further tick switches the button to image 8 and
                // its tooltip to the running text.
                Ui.WaitFor(() => drive.ImageIndex == 8, "the running image");
                Assert.Equal("Simulator is running.", tip.GetToolTip(drive));
                form.Dispose();
            });
        }
    }
}
