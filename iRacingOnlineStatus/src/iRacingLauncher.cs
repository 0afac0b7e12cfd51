/*
 * Shows a modal car-picker dialog for joining an iRacing session, either an open series session or
 * a hosted private one, and then registers the member to drive or spectate. showSeries runs first:
 * it asks the member site whether the member is already registered, offers to withdraw, and then
 * hands off to showSeriesCars. showSeriesCars fills the carousel with one rendered image per car
 * the member owns, puts each car id in its image's Tag, stores whether Drive and Spectate may be
 * used in the buttons' Tag fields, closes the wait form and shows itself with ShowDialog.
 * Selection changes read the car id back into carSelected and enable the buttons from those Tags.
 * A button click hides this form and passes a registration URL to a SessionLoader, and when that
 * loader closes, this form closes too.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json;
using Syncfusion.Windows.Forms.Tools;
using System.Web;

namespace iRacingOnlineStatus
{
    public partial class iRacingLauncher : Syncfusion.Windows.Forms.MetroForm
    {
        /// <summary>
        /// True once showSeriesCars has taken the private-session path; the click handlers use it
        /// to choose between the hosted and the open registration URLs.
        /// </summary>
        bool Hosted = false;
        /// <summary>
        /// Progress form shared by showSeries and showSeriesCars; it is closed before ShowDialog
        /// and on each exit after the cars are loaded.
        /// </summary>
        frmLoadingSessionInfo frmWait = new frmLoadingSessionInfo(); 
        /// <summary>
        /// Car id of the active carousel image, read from that image's Tag; -1 means no selection.
        /// It becomes the carId parameter of every registration URL.
        /// </summary>
        int carSelected = -1;
        /// <summary>
        /// Set to true by showSeriesCars; the selection handler only enables the buttons while it
        /// is true.
        /// </summary>
        bool allowSignup = false;
        /// <summary>
        /// Saved by showSeriesCars so the click handlers can reach the session data after the
        /// dialog is shown.
        /// </summary>
        Season season;
        /// <summary>
        /// Supplies the broadcast sub-session id and the private-session details used by the click
        /// handlers.
        /// </summary>
        Friend fr;

        /// <summary>
        /// Only builds the designer layout; nothing is shown until showSeries or showSeriesCars is
        /// called.
        /// </summary>
        public iRacingLauncher()
        {
            InitializeComponent();
        }

        private void listView1_Load(object sender, EventArgs e)
        {

        }

        private void Form2_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Checks for an existing registration before showing cars. It reuses the cookies of
        /// iRacingWebWrapper.web, so the member must already be logged in for the request to return
        /// session data.
        /// </summary>
        public void showSeries(Season season, Friend fr)
        {
            // Shares the wrapper's cookie container, so this request is sent as the logged-in
            // member.
            CookieAwareWebClient wc = new CookieAwareWebClient(iRacingWebWrapper.web.CookieContainer);

            TargetSession sess;
            try
            {
                // Runs synchronously on the UI thread; the reply is parsed below as TargetSession
                // JSON.
                string s = wc.DownloadString(Properties.Settings.Default.iRacingSite + "/membersite/member/GetRegisteredSession?invokedBy=racepanel");


                // A reply that is not valid JSON throws here and goes to the catch below like a
                // network failure.
                sess = JsonConvert.DeserializeObject<TargetSession>(s);
            }
            catch (Exception)
            {
                //Site down or the login is gone (the login page comes back)
                MessageBox.Show("Unable to get session info, try again later.", "Error getting session", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
                return;
            }


            // A positive sessionid means the member is already registered; zero or less lets them
            // go straight to the car list.
            if (sess.sessionid > 0)
            {

                DialogResult dlg = MessageBox.Show("You are already registered for a session, do you want to unregister?", "Unregister", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dlg == DialogResult.Yes)
                {
                    // The wait form is shown and DoEvents lets it paint before the withdraw
                    // request starts.
                    frmWait.Show();
                    frmWait.setInfo("Unregistering from session...", false, true);
                    Application.DoEvents();

                    CookieAwareWebClient wcs = new CookieAwareWebClient(iRacingWebWrapper.web.CookieContainer);
                    // Runs when the withdraw request finishes; the car list only opens on success,
                    // so a failed withdrawal closes the dialog instead.
                    wcs.DownloadStringCompleted += (sender2, e2) =>
                                            {
                                                frmWait.Hide();
                                                if (e2.Error != null)
                                                {
                                                    MessageBox.Show("Unable to unregister from session, try again later.\n" + e2.Error.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                                    Close();
                                                    return;
                                                }
                                                showSeriesCars(season, fr);
                                            };

                    // Sent asynchronously so the wait form stays responsive; sess.sessionid names
                    // the registration to withdraw.
                    wcs.DownloadStringAsync(new Uri(Properties.Settings.Default.iRacingSite + "/membersite/member/WithdrawFromSession?sessionId=" + sess.sessionid));

                }
                else
                {
                    // Declining to unregister closes the dialog without loading any cars.
                    Close();
                }
            }
            else
            {
                // No current registration, so the car list is built at once.
                showSeriesCars(season, fr);
            }
        }

        /// <summary>
        /// Builds the carousel for either an open season or a private session and ends with
        /// ShowDialog, so the call blocks until the dialog closes. Every failure path shows a
        /// message and closes the form.
        /// </summary>
        public void showSeriesCars(Season season, Friend fr)
        {
            // Both buttons start hidden and disabled; the selection handler reveals them for each
            // chosen car.
            btnDrive.Enabled = false;
            btnSpectate.Enabled = false;
            btnSpectate.Visible = false;
            btnDrive.Visible = false;
            allowSignup = true;
            timer1.Enabled = false;
            carousel1.Enabled = true;
            this.fr = fr;
            this.season = season;

            // At least one of season or fr.privateSession is needed. When season is null, fr is
            // dereferenced here, so fr must not be null.
            if (season == null && fr.privateSession == null)
            {
                MessageBox.Show("Unable to get session info, try again later.", "Error getting session", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Close();
                return;


            }
            // DoEvents lets the wait form repaint its text, since the loading below blocks the UI
            // thread.
            frmWait.setInfo("Loading session info...", false, true);
            Application.DoEvents();
            
            // A privateSessionId of 0 takes the open-season path and a positive one takes the
            // hosted path; a negative value matches neither branch, and nothing is shown.
            if (fr.privateSessionId == 0)
            {

                this.Hosted = false;
                this.season = season;
                this.fr = fr;


                // The series name arrives URL-encoded.
                gradientLabel1.Text = HttpUtility.UrlDecode(season.seriesname);
                label1.Text = "";

                // Keeps everything before the last '/'. For "a/b/c.jpg" the loop stops at index 3,
                // giving "a/b". With no '/' the loop ends at 0 and the result is empty, and an
                // empty string gives -1, which Math.Max clamps to 0.
                string url = HttpUtility.UrlDecode(season.whatshotimg) ?? "";
                int tpos = url.Length - 1;
                for (int t = tpos; t > -1; t--)
                {
                    tpos = t; //(because tpos is not reachable outside the scope of the for loop
                    if (url[t] == '/')
                    {
                        break;
                    }
                }

                url = url.Substring(0, Math.Max(tpos, 0));


                // Cleared so the carousel does not keep images from an earlier load.
                carousel1.ImageListCollection.Clear();

                    List<Car> cars = new List<Car>();
                    List<MemberCars> mcars = new List<MemberCars>();


                    // For every car in every class, collects the car definition and the member's
                    // own car record; only the member records produce carousel images.
                    foreach (SeasonCarClass carclass in season.carclasses)
                    {
                        foreach (SeasonCarsInClass carInClass in carclass.carsinclass)
                        {
                            Car car = iRacingWebWrapper.getCarFromID(carInClass.id);

                            if (car != null)
                                cars.Add(car);

                            MemberCars memberCar = iRacingWebWrapper.getMemberCarFromID(carInClass.id);

                            if (memberCar != null)
                            {
                                mcars.Add(memberCar);
                            }

                        }

                    }

                    frmWait.setInfo("Checking versions...", false, true);


                frmWait.setInfo("Getting cars...", false, true);
                Application.DoEvents();

                WebClient wb = new WebClient();                
                
                byte[] img;

                String carUrl = "http://d3bxz2vegbjddt.cloudfront.net/members/" + (cars.Count > 0 ? cars[0].defaultimg : "");

                    // One carousel image is made for each member car, in the order they were
                    // collected.
                    for (int i = 0; i < mcars.Count; i++)
                    {
                        // The image is rendered by a local service from the member's paint
                        // settings: pattern, colours, number font and number colours. A sponsor
                        // whose available flag is false is sent as 0.
                        carUrl = "http://127.0.0.1:32034/car.png?dirpath=" + mcars[i].dirpath + "&size=2&pat=" + mcars[i].pattern + "&numberslant=" + mcars[i].numberSlant + "&lic=0153db&colors=" + mcars[i].carColor1 + "," + mcars[i].carColor2 + "," + mcars[i].carColor3
                            + "&sponsors=" + (mcars[i].sponsor1available ? mcars[i].sponsor1 : 0) + "," + (mcars[i].sponsor2available ? mcars[i].sponsor2 : 0) + "&numfont=" + mcars[i].numFont + "&numcolors=" + mcars[i].numColor1 + "," + mcars[i].numColor2 + "," + mcars[i].numColor3 + "&club=43&car_number=" + mcars[i].carNum + "&wheels=";

                        try
                        {
                            // A WebException aborts the whole dialog and names the missing car;
                            // other exception types are not caught here.
                            img = wb.DownloadData(carUrl);
                        }
                        catch (WebException e)
                        {
                            MessageBox.Show("Can not load session, Missing car '" + mcars[i].name + "' make sure the web package for the car is installed and up to date.\n" + e.Message, "Error");
                            frmWait.Close();
                            Close();
                            return;
                        }

                        MemoryStream ms = new MemoryStream(img);

                        // The car id goes into the image Tag, where the selection handler reads it
                        // back. The car name is drawn in the carousel font 10 px from the left and
                        // 60 px above the bottom edge.
                        Image carImage = Image.FromStream(ms);
                        CarouselImage ci = new CarouselImage();
                        carImage.Tag = mcars[i].id;
                        Graphics g = Graphics.FromImage(carImage);
                        g.DrawString(mcars[i].name, carousel1.Font, Brushes.DarkGray, 10, carImage.Height - 60);
                        ci.ItemImage = carImage;

                        g.Dispose();

                        ms.Close();
                        carousel1.ImageListCollection.Add(ci);
                        // Set to the loop index, so after three cars it holds 2.
                        carousel1.CarouselBounds = i;
                    }

                    // No images means the member owns none of the session's cars.
                    if (carousel1.ImageListCollection.Count == 0)
                    {
                        MessageBox.Show("No cars found, Make sure you own one of the cars needed for the session", "Error");
                        frmWait.Close();
                        Close();
                        return;
                    }
                    carousel1.BackColor = Color.Black;

                    carousel1.HighlightColor = Color.Black;
                    carousel1.Perspective = 3f;
                    carousel1.Focus();
                    carousel1.ImageshadeColor = Color.FromArgb(0, 0, 0, 0);
                    carousel1.ImageSlides = true;
                    // The first image is made active, and carSelected is taken from its Tag so
                    // that a car is chosen before any selection event fires.
                    carousel1.ActiveImage = carousel1.ImageListCollection[0].ItemImage;
                    carousel1.ActiveItem = carousel1.Items[0];
                    carSelected = (int) carousel1.ActiveImage.Tag;

                    carousel1.Update();
                    carousel1.Refresh();

                    // The permission is kept in Tag; the selection handler copies it to Enabled.
                    btnSpectate.Tag = fr.broadcast.canWatch;

                    // Worked example: a solo, active, license-eligible season whose race has
                    // status "started" gives false, because the RACE clause fails; the same race
                    // before it starts gives true.
                    btnDrive.Tag = season.maxTeamDrivers == 1                                   //its not a team session
                                   && ((season.ignoreLicenseForPractice && fr.eventTypeId == (int)Form1.SessionType.PRACTICE)  //ignore license and its practice
                                   || season.licenseEligible) //license is ok
                                   && season.active  //its an active season
                                 && (fr.eventTypeId != (int)Form1.SessionType.RACE || fr.sessionStatus != "started")  //its not in progress hosted (you can join)
                                 && (fr.eventTypeId != (int)Form1.SessionType.QUALY || fr.sessionStatus == "started");  //a race can only be joined once started


                    // Disabled again so only a selection event, through the Tags, can enable them.
                    btnSpectate.Enabled = false;
                    btnDrive.Enabled = false;
                    frmWait.Close();

                    // Modal; this call returns only after the dialog closes.
                    this.ShowDialog();
                }
            else
                {

                    if (fr.privateSessionId > 0)
                    {


                        // The session name and description arrive URL-encoded.
                        gradientLabel1.Text = HttpUtility.UrlDecode(fr.privateSession.sessionName);
                        label1.Text = HttpUtility.UrlDecode(fr.privateSession.desc);
                        Hosted = true;

                        WebClient wb = new WebClient();                
                
                        byte[] img;

                        frmWait.setInfo("Getting cars...", false, true);
                        Application.DoEvents();
                        // One image is made for each car id the member owns; ids with no member
                        // car are skipped without a message.
                        foreach (int carId in fr.privateSession.carIds)
                        {

                            MemberCars memberCar = iRacingWebWrapper.getMemberCarFromID(carId);

                            if (memberCar != null)
                            {


                                string carUrl = "http://127.0.0.1:32034/car.png?dirpath=" + memberCar.dirpath + "&size=2&pat=" + memberCar.pattern + "&numberslant=" + memberCar.numberSlant + "&lic=0153db&colors=" + memberCar.carColor1 + "," + memberCar.carColor2 + "," + memberCar.carColor3
                                    + "&sponsors=" + (memberCar.sponsor1available ? memberCar.sponsor1 : 0) + "," + (memberCar.sponsor2available ? memberCar.sponsor2 : 0) + "&numfont=" + memberCar.numFont + "&numcolors=" + memberCar.numColor1 + "," + memberCar.numColor2 + "," + memberCar.numColor3 + "&club=43&car_number=" + memberCar.carNum + "&wheels=";

                                try
                                {
                                    // As on the open path, a WebException closes the dialog and
                                    // names the missing car.
                                    img = wb.DownloadData(carUrl);
                                }
                                catch (WebException e)
                                {
                                    MessageBox.Show("Can not load session, Missing car '" + memberCar.name + "' make sure the web package for the car is installed and up to date.\n" + e.Message, "Error");
                                    frmWait.Close();
                                    Close();
                                    return;

                                }
                                MemoryStream ms = new MemoryStream(img);


                                Image carImage = Image.FromStream(ms);
                                CarouselImage ci = new CarouselImage();
                                carImage.Tag = memberCar.id;
                                Graphics g = Graphics.FromImage(carImage);
                                g.DrawString(memberCar.name, carousel1.Font, Brushes.DarkGray, 10, carImage.Height - 60);
                                ci.ItemImage = carImage;
                                g.Dispose();
                                ms.Close();


                                carousel1.ImageListCollection.Add(ci);
                                // In this branch CarouselBounds receives the car id, not a loop
                                // index.
                                carousel1.CarouselBounds = carId;
                            }

                        }

                        if (carousel1.ImageListCollection.Count == 0)
                        {
                            MessageBox.Show("No cars found, Make sure you own one of the cars needed for the session", "Error");
                            frmWait.Close();
                            Close();
                            return;
                        }
                        carousel1.BackColor = Color.Black;

                        carousel1.HighlightColor = Color.Black;
                        carousel1.Perspective = 3f;
                        carousel1.ImageshadeColor = Color.FromArgb(0, 0, 0, 0);
                        carousel1.ImageSlides = true;
                        // carSelected and ActiveItem are not updated here; carSelected keeps its
                        // earlier value until the carousel raises a selection change.
                        carousel1.ActiveImage = carousel1.ImageListCollection[0].ItemImage;
                        carousel1.Focus();

                        // Both permissions depend only on whether the private session has expired.
                        btnDrive.Tag = !fr.privateSession.expired;

                        btnSpectate.Tag = !fr.privateSession.expired;
                       frmWait.Close();

                        this.ShowDialog();
                    }
                }
            }

        

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            

        }

        /// <summary>
        /// Hides every control at once so a second registration cannot start, then hands the
        /// request to a SessionLoader.
        /// </summary>
        private void btnDrive_Click(object sender, EventArgs e)
        {
            btnDrive.Enabled = false;
            btnSpectate.Enabled = false;
            btnSpectate.Visible = false;
            btnDrive.Visible = false;
            carousel1.Enabled = false;


            // Ticks of the Unix epoch, divided below by ticks per millisecond (10,000).
            Int64 unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks;


            // The result changes with every click, so each registration URL differs from the last.
            Int64 nocache = DateTime.Now.Ticks;

            nocache -= unixEpoch / TimeSpan.TicksPerMillisecond;
            SessionLoader loader;
            loader = new SessionLoader();

            // When the loader closes, it is disposed and this dialog closes, which ends the
            // ShowDialog call in showSeriesCars.
            loader.FormClosed += delegate(object form, FormClosedEventArgs fclose)
                                  {
                                      loader.Dispose();
                                      loader = null;

                                      Close();
                                  };
            // Hidden, not closed, so this form stays alive until the loader's FormClosed handler
            // runs.
            this.Hide();
            if (!Hosted)
            {
                // An open session registers with only the sub-session id, the chosen car and
                // nocache.
                loader.SetupSession(Properties.Settings.Default.iRacingSite + "/membersite/member/RegisterForOpenSession.do?&subsessionid=" + fr.broadcast.subSessionId + "&carId=" + carSelected + "&regloc=application&nocache=" + nocache, false, false);
            }
            else
            {
                // Hosted registration also sends the private session id and track id, and passes
                // the session's password flag on to the loader.
                loader.SetupSession(Properties.Settings.Default.iRacingSite + "/membersite/member/RegisterForHostedSession.do?&subsessionid=" + fr.broadcast.subSessionId + "&privatesessionid=" + fr.privateSessionId + "&trackId=" + fr.privateSession.trackId + "&carId=" + carSelected, fr.privateSession.pwdProtected, true);
            }

            // Form1.INSTANCE must already be set, or this call throws after the loader has
            // started.
            Form1.INSTANCE.SetLastRsult(fr.broadcast.subSessionId);

            timer1.Enabled = true;
        }

        /// <summary>
        /// Same flow as Drive, but only Spectate and the carousel are disabled here.
        /// </summary>
        private void btnSpectate_Click(object sender, EventArgs e)
        {


            btnSpectate.Enabled = false;
            carousel1.Enabled = false;

            Int64 unixEpoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks;


            Int64 nocache = DateTime.Now.Ticks;

            nocache -= unixEpoch / TimeSpan.TicksPerMillisecond;

            SessionLoader loader;
            loader = new SessionLoader();

            loader.FormClosed += delegate(object form, FormClosedEventArgs fclose)
                                  {
                                      loader.Dispose();
                                      loader = null;

                                      Close();
                                  };
            this.Hide();
            if (!Hosted)
            {
                // Spectating an open session uses the same parameters as driving, but sends them
                // to the spectator endpoint.
                loader.SetupSession(Properties.Settings.Default.iRacingSite + "/membersite/member/RegisterAsSpectator.do?&subsessionid=" + fr.broadcast.subSessionId + "&carId=" + carSelected + "&regloc=application&nocache=" + nocache, false, false);
            }
            else
            {
                // For hosted sessions the loader's flag comes from restrictViewing, and any value
                // above 0 counts as restricted.
                loader.SetupSession(Properties.Settings.Default.iRacingSite + "/membersite/member/RegisterAsSpectatorForHosted.do?&subsessionid=" + fr.broadcast.subSessionId + "&carId=" + carSelected + "&regloc=application&nocache=" + nocache, fr.privateSession.restrictViewing > 0, false);
            }

            // Records this sub-session on the main form, as the Drive handler does.
            Form1.INSTANCE.SetLastRsult(fr.broadcast.subSessionId);
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the car id from the selected image's Tag, or -1 when there is no image. The button
        /// states only change for a positive id while allowSignup is true.
        /// </summary>
        private void carousel1_OnCarouselItemSelectionChanged(object sender, CarouselItemSelectionChangedArgs e)
        {
                       if (e.SelectedImage != null)
                       {
                           carSelected = (int) e.SelectedImage.Tag;
                       }
                       else
                       {
                           carSelected = -1;
                       }
                      
                      
            if(carSelected > 0)
            { 
                if (allowSignup)
                {
                    // The bool casts need the Tags that showSeriesCars sets, so selection must not
                    // fire before those are assigned.
                    btnDrive.Enabled = (bool) btnDrive.Tag;
                    btnSpectate.Enabled = (bool) btnSpectate.Tag;
                    // An enabled button is shown in green; a disabled one is hidden instead of
                    // being greyed out.
                    if (btnDrive.Enabled)
                    {
                        btnDrive.Visible = true;
                        btnDrive.BackColor = Color.FromArgb(255, 5, 65, 8);
                        btnDrive.FlatAppearance.BorderColor = Color.FromArgb(255, 5, 85, 8);
                        btnDrive.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 5, 105, 8);
                        btnDrive.ForeColor = Color.White;
                    }
                    else
                    {
                        btnDrive.Visible = false;
                    }
                    if (btnSpectate.Enabled)
                    {
                        btnSpectate.Visible = true;
                        btnSpectate.BackColor = Color.FromArgb(255, 5, 65, 8);
                        btnSpectate.FlatAppearance.BorderColor = Color.FromArgb(255, 5, 85, 8);
                        btnSpectate.FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 5, 105, 8);
                        btnSpectate.ForeColor = Color.White;
                    }
                    else
                    {
                        btnSpectate.Visible = false;
                    }
                    return;
                }
            }
            else
            {
                // A zero or negative id hides both buttons and sets their colour back to the
                // form's dark background.
                btnDrive.Visible = false;
                btnSpectate.Visible = false;
                btnDrive.BackColor = Color.FromArgb(255, 45, 45, 48);
                btnSpectate.BackColor = Color.FromArgb(255, 45, 45, 48);
            }
        }

        private void carousel1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void carousel1_Click(object sender, EventArgs e)
        {
        }

        private void carousel1_OnCarouselItemSelectionChanging(object sender, CarouselItemSelectionChangingArgs e)
        {

        }

        private void gradientLabel1_Click(object sender, EventArgs e)
        {

        }


    }
}
