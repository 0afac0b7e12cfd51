/*
 * Runs the main window of a friend-status tracker. At load it restores settings, asks the update
 * server for the current version, and then shows the login panel, logging in automatically when
 * "Remember" is set. After a successful login, two timers poll the friends list, the service
 * status, the registered session and the local simulator status. The web wrapper reports back
 * through events (login result, friend list, registered session, service status); each handler
 * marshals onto the UI thread with Invoke. updateList then merges the friends into listView1 and
 * raises splash notifications on status changes. Settings are written back to Properties.Settings
 * on login, move and resize, but only once Form1_Load has set hasInit.
 */
using iRacingOnlineStatus.iRacing;
using iRacingOnlineStatus.ListControl;
using MRG.Controls.UI;
using Newtonsoft.Json.Linq;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Net;
using System.Net.Cache;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using System.Windows.Forms;

namespace iRacingOnlineStatus
{
    public partial class Form1 : MetroForm
    {
        #region CONSTANTS
        /// <summary>
        /// Copied from IListItem.oHeight when the type initialises. modifyItemOrAdd uses it as the
        /// full height of a visible row, as opposed to 0.
        /// </summary>
        public static int listItemHeight = IListItem.oHeight;
        /// <summary>
        /// Notification popups are sized as this value times 3.5 or 4.5. While it is 0,
        /// sendCustomNotify keeps the splash panel's designer size.
        /// </summary>
        public static float FontHeightinPixel = 0;
        #endregion
        /// <summary>
        /// Assigned in the constructor, so it refers to the most recently constructed form.
        /// </summary>
        public static Form1 INSTANCE;
        /// <summary>
        /// Read and trimmed when the field initialises; empty if the file is absent. Form1_Load
        /// stops early in that case, so no update check starts from load.
        /// </summary>
        private string updateUrl = File.Exists("update_server.dat") ? File.ReadAllText("update_server.dat").Trim() : "";

        Assembly assembly = Assembly.GetExecutingAssembly();
        /// <summary>
        /// The four players are built in the constructor from embedded wave resources and chosen
        /// per notification type.
        /// </summary>
        System.Media.SoundPlayer sessionSound;
        System.Media.SoundPlayer onlineSound;
        System.Media.SoundPlayer offlineSound;
        System.Media.SoundPlayer customSound;
        
        /// <summary>
        /// Holds the last session delivered by onRegisteredSessionUpdate, including null.
        /// </summary>
        public static TargetSession registeredforsession = null;
        public bool notifySound = false;

        public static Form1 frm;
        /// <summary>
        /// Guards the move and resize handlers. The position and height restored inside Form1_Load
        /// are therefore not written straight back before loading has finished.
        /// </summary>
        private bool hasInit = false;
        private bool hasshown = false;
        /// <summary>
        /// Set in Form1_UpdateCheckDone to whether the friends panel is showing. When true, a found
        /// update only marks the button and sends one popup instead of opening the update dialog.
        /// </summary>
        private bool inProg = true;
        /// <summary>
        /// Ensures the "Update available" popup appears at most once per run, even though the check
        /// repeats while logged in.
        /// </summary>
        private bool updatenoticeSent = false;

        //Notification Settings, persistent code
        bool notifyOnline = true;
        bool notifyOffline = true;
        bool notifySession = true;
        bool notifyLeaveSession = true;
        bool notifyInGame = false;
        /// <summary>
        /// Remembers the last maintenance state, so a notification fires only when the state flips,
        /// not on every status poll.
        /// </summary>
        private bool maintenance = false;
        /// <summary>
        /// Counts friend-list deliveries so the season list is refreshed on every 21st one.
        /// </summary>
        private int friendsUpdateCounter = 0;

        /// <summary>
        /// Holds the subsession id last passed to SetLastRsult.
        /// </summary>
        long lastSession = 0;
        private static string LastSessionResultLink = "";
        public static TargetSession targetSession = null;
        /// <summary>
        /// Counts tmrSessionReg ticks while logged in; at 10 it triggers an update check and
        /// resets.
        /// </summary>
        public int timUpdate = 0;

        /// <summary>
        /// Set from the local simulator status reply. While true, notifications are suppressed
        /// unless notifyInGame is set, and the drive button shows image 8.
        /// </summary>
        public static bool simRunning = false;
        public delegate void UpdateCheckEventHandler(string result, bool ok);
        public event UpdateCheckEventHandler UpdateCheckDone;

        /// <summary>
        /// One-shot cooldown for the manual refresh button. Its interval is set on each click, and
        /// its tick handler disables it again.
        /// </summary>
        System.Windows.Forms.Timer updateCooldown = new System.Windows.Forms.Timer();
        [STAThread]
        private void raiseUpdateCheck(string result, bool ok)
        {
            if (UpdateCheckDone != null)
            {
                UpdateCheckDone(result, ok);
            }
        }

        /// <summary>
        /// Selects the message text, the per-type setting that enables it and the sound in
        /// sendNotify.
        /// </summary>
        private enum NOTIFY_TYPE
        {
            OFFLINE, ONLINE, SESSION, LEFTSESSION
        }

        /// <summary>
        /// A positive seasonId is looked up in iRacingWebWrapper.availSeason, and the first match's
        /// URL-decoded series name is returned. Otherwise a positive privateSessionId gives the
        /// private session's decoded name. An unmatched season, or neither id set, gives an empty
        /// string.
        /// </summary>
        public String getSessionName(Friend f)
        {
            String sessionName = "";
            int sid = f.seasonId;
            if (sid > 0)
            {
                //Find Season
                var season = iRacingWebWrapper.availSeason.Where((availSeason) => { return availSeason.seasonid == sid; });

                if ((season != null) && (season.Count() > 0))
                {
                    sessionName = HttpUtility.UrlDecode(season.First().seriesname);
                }
            }
            else if (f.privateSessionId > 0)
            {
                sessionName = HttpUtility.UrlDecode(f.privateSession.sessionName);
            }

            return sessionName;
        }

        /// <summary>
        /// True only when every bit of value is also set in flag. For example, flag 0b1101 with
        /// value 0b0101 gives true, and value 0b0010 gives false. A value of 0 always gives true.
        /// </summary>
        public bool CheckFlag(long flag, long value)
        {
            return (flag & value) == value;
        }

        //Stored password is bound to the current Windows user
        private static string protectPassword(string plain)
        {
            // Encrypts with Windows DPAPI in CurrentUser scope, so only the same Windows account
            // can decrypt it, and stores the result as Base64. Null or empty input gives an empty
            // string.
            if (String.IsNullOrEmpty(plain))
            {
                return "";
            }
            byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(plain), null, DataProtectionScope.CurrentUser);
            return Convert.ToBase64String(data);
        }

        private static string unprotectPassword(string stored)
        {
            // Reverses protectPassword. Text that is not valid Base64, or that DPAPI cannot
            // decrypt for this user, is returned unchanged rather than raising an error.
            if (String.IsNullOrEmpty(stored))
            {
                return "";
            }
            try
            {
                byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(data);
            }
            catch (FormatException)
            {
                return stored;
            }
            catch (CryptographicException)
            {
                return stored;
            }
        }

        /// <summary>
        /// The numeric values are compared against Friend.eventTypeId, which GetSeesionDescription
        /// casts to this enum. The values are explicit and not in declaration order.
        /// </summary>
        public enum SessionType
        {
            NONE = -1,
            TEST = 1,
            PRACTICE = 2,
            RACE = 5,
            QUALY = 3,
            TIMETRIAL = 4
        }

        public Form1()
        {
            // Must run first so that the controls and the client exist before anything else
            // touches them.
            InitializeComponent();
            sessionSound = new SoundPlayer(assembly.GetManifestResourceStream("iRacingOnlineStatus.sms-alert-3-sound_author_a.wav"));
            onlineSound = new SoundPlayer(assembly.GetManifestResourceStream("iRacingOnlineStatus.80921__sound_author_b__buttonchime02up.wav"));
            offlineSound = new SoundPlayer(assembly.GetManifestResourceStream("iRacingOnlineStatus.138420__sound_author_c__ping-1.wav"));
            customSound = new SoundPlayer(assembly.GetManifestResourceStream("iRacingOnlineStatus.202029__sound_author_d__notification-chime.wav"));
            Form1.INSTANCE = this;
        }

        /// <summary>
        /// The two file checks come before hasInit is set. If a file is missing, the form stays
        /// inert: no login panel handling, no update check, and no saving of position.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {

            if (!File.Exists("update_server.dat"))
            {
                MessageBox.Show("Missing file: update_server.dat\nReinstall the application or contact the author to report the problem.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!File.Exists("version.ver"))
            {
                MessageBox.Show("Missing file: version.ver\nReinstall the application or contact the author to report the problem.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Icon = Properties.Resources.driver;
            updateCooldown.Tick += UpdateCooldown_Tick;
            Form1.frm = this;
            
            updateButton.Enabled = false;
            updateButton.Icon = Properties.Resources.tick;
            ShowLoading("Checking for updates...");
            
            // The contents of version.ver are shown as-is in the caption.
            this.Text = "iRacing Friends (v " + File.ReadAllText("version.ver") + ")";
            user.Text = Properties.Settings.Default.username;
            pass.Text = unprotectPassword(Properties.Settings.Default.password);
            checkBox1.Checked = Properties.Settings.Default.remember;

            // hasInit is still false here, so the LocationChanged and SizeChanged events raised by
            // these assignments do not save the settings again.
            this.Left = Properties.Settings.Default.PosLeft;
            this.Top = Properties.Settings.Default.PosTop;
            this.Height = Properties.Settings.Default.Height;
            ListControl.IListItem.FontSize = Properties.Settings.Default.fontSize;
            checkScreenBounds();

            notifySound = Properties.Settings.Default.NotifyWithSound;
            notifyOnline = Properties.Settings.Default.NotifyOnline;
            notifyOffline = Properties.Settings.Default.NotifyOffline;
            notifySession = Properties.Settings.Default.NotifySession;
            notifyLeaveSession = Properties.Settings.Default.NotifyLeaveSession;
            notifyInGame = Properties.Settings.Default.NotifyInGame;


            // A staged update.tmp becomes update.exe. The old file is deleted first because
            // File.Move throws when the target already exists.
            if (File.Exists("update.tmp"))
            {
                if (File.Exists("update.exe"))
                {
                    File.Delete("update.exe");
                };
                File.Move("update.tmp", "update.exe");
            }

            if (File.Exists("update.zip")) {
                File.Delete("update.zip");
            }
            // Must be subscribed before GetUpdates runs, because the worker calls Invoke on this
            // delegate directly and would fail with no handler attached.
            UpdateCheckDone += Form1_UpdateCheckDone;
            
            LoginPanel.Show();
            FriendsPanel.Hide();
            Invalidate();
            hasInit = true;
            // Lets the panels paint before the network calls begin.
            Application.DoEvents();
            client.GetIracingStatus();
            // The reply lands in Form1_UpdateCheckDone, which either offers the update or reveals
            // the login panel.
            GetUpdates(); //Query Version
        }

        //Make sure form is visible on a screen
        private void checkScreenBounds()
        {
            // Clamps the form onto the screen that contains it. Right and bottom are checked after
            // left and top, so they win when the form is larger than the screen. For example, on a
            // screen 0–1920 wide, a form 229 wide at Left 1800 has Right 2029 and moves to Left
            // 1691. Any exception is ignored.
            if (Visible)
            {
                try
                {
                    Rectangle scrn = Screen.GetBounds(this);
                    if (scrn.Left > Left)
                    {
                        Left = scrn.Left;
                    }
                    if (Right > scrn.Right)
                    {
                        Left = (scrn.Right - Width);
                    }
                    if (Top < scrn.Top)
                    {
                        Top = scrn.Top;
                    }
                    if (scrn.Bottom < Bottom)
                    {
                        Top = (scrn.Bottom - Height);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
        }

        //Try to get file from updateserver

        public void GetUpdates()
        {
            // Runs the download on a thread-pool thread so the UI stays responsive.
            ThreadPool.QueueUserWorkItem(new WaitCallback(GetUpdatesThread));
        }

        private void GetUpdatesThread(object data)
        {
            // Fetches version.ver from updateUrl as text. Invoke blocks this worker until the
            // handler returns, including any modal dialog it opens. Any exception is reported as
            // ("", false), so the handler still runs on failure.
            CookieAwareWebClient wc = new CookieAwareWebClient(new CookieContainer());
            try { 
                string resp = wc.DownloadString(updateUrl + "/version.ver");
                this.Invoke(UpdateCheckDone, new object[] { resp, true });
                wc.Dispose();
            }
            catch (Exception ex) {
                wc.Dispose();
                this.Invoke(UpdateCheckDone, new object[] { "", false });
                return;
            }
        }


        public void askToStartUpdate(String result)
        {
            // Shows the changelog from the update server. On OK, Application.Exit is called first,
            // and update.exe is started elevated through the "runas" verb only if no form
            // cancelled the exit.
            DialogResult r = DialogUpdate.ShowDialog("Update " + result, updateUrl + "/changelog.htm", this);
            if (r == System.Windows.Forms.DialogResult.OK)
            {
                var psi = new ProcessStartInfo(Application.StartupPath + "\\update.exe");
                psi.Verb = "runas";
                CancelEventArgs arg = new CancelEventArgs();
                Application.Exit(arg);
                //Close now running Iracing app
                try
                {
                    if (!arg.Cancel)
                    {
                        // An exception here, such as a declined elevation prompt, is swallowed and
                        // the method simply returns.
                        Process.Start(psi);
                    }
                }
                catch (Exception e)
                {
                    //User cancelled update...
                    return;
                }
            } else
            {
                //User dont want update...
                HideLoading();
                // Declining restores the login panel exactly as the up-to-date path does,
                // including the automatic login when "Remember" is checked.
                LoginPanel.Show();
                FriendsPanel.Hide();
                LoginPanel.Update();
                if (checkBox1.Checked)
                {
                    customButton2_Click(null, null);
                }
            }
        }


        [STAThread]
        private void Form1_UpdateCheckDone(string result, bool ok)
        {
            // FriendsPanel is visible only after login. A check at startup therefore sees false
            // and may open the update prompt; later periodic checks see true and only mark the
            // button.
            inProg = FriendsPanel.Visible;
            String lastUpdateVer = "";
            if (File.Exists("version.ver"))
            {
                lastUpdateVer = File.ReadAllText("version.ver");
            }
            if (ok)
            {
                // An exact string comparison against the local version.ver, so any difference at
                // all, whitespace included, counts as an update.
                if (lastUpdateVer != result)
                {
                    updateButton.Icon = Properties.Resources.cloud;
                    toolDrive.SetToolTip(updateButton, "Update available\nVersion: "+result);
                    // The Tag carries the server version for updateButton_Click; null means
                    // nothing to install.
                    updateButton.Tag = result;
                    if (inProg && !updatenoticeSent)
                    {
                        updatenoticeSent = true;
                        sendCustomNotify("Version:"+result, "Update available");
                    }
                    updateButton.Flash(true);
                }
                else
                {
                    updateButton.Icon = Properties.Resources.tick;
                    toolDrive.SetToolTip(updateButton, "You application is up to date");
                    updateButton.Tag = null;
                    updateButton.Flash(false);
                }
            }
            // This second block decides the startup flow. A newer version opens the prompt;
            // otherwise the login panel appears.
            if (ok)
            {
                if (lastUpdateVer != result)
                {
                    if (!inProg)
                    {
                        askToStartUpdate(result);
                    }
                }
                else
                {
                    if (!inProg)
                    {
                        HideLoading();
                        LoginPanel.Show();
                        FriendsPanel.Hide();
                        LoginPanel.Update();
                        if (checkBox1.Checked)
                        {
                            customButton2_Click(null, null);
                        }
                    }
                }
            }
            else
            {
                // A failed check is treated like "up to date" at startup, so login can still
                // proceed.
                if (!inProg)
                {
                    HideLoading();
                    LoginPanel.Show();
                    FriendsPanel.Hide();
                    LoginPanel.Update();
                    if (checkBox1.Checked)
                    {
                        customButton2_Click(null, null);
                    }
                }
            }

        }

        private void sendCustomNotify(String text, String title)
        {
            // With in-game notifications off, nothing is shown while GameChecker reports the game
            // running. With them on, the simRunning test below is bypassed too.
            if ((!notifyInGame) && GameChecker.isRunning())
            {
                return;
            }

            if ((notifyInGame || !simRunning))
            {

                // Height for two text lines plus spacing. For example, FontHeightinPixel 16 gives
                // (int)(16 × 3.5) = 56 pixels.
                int size = (int)((FontHeightinPixel) * (3.5));
                buttonPanel2.Font = new System.Drawing.Font(this.Font.FontFamily, ListControl.IListItem.FontSize);
                buttonPanel2.overRideAlignTop = true;
                buttonPanel2.AlignText = StringAlignment.Near;
                buttonPanel2.Text = "  " + title;
                splashPanel1.AnimationSteps = 50;
                
                if (FontHeightinPixel!=0)
                {
                    splashPanel1.BeforeTouchSize = new Size(this.Width, size);
                    splashPanel1.Size = new Size(this.Width, size);
                }
                // The layout is the title, a blank line, then the text, each indented by two
                // spaces.
                buttonPanel2.Text += "\n\n  " + text;
    
                splashPanel1.ShowSplash(Point.Empty, this);
    
                if (notifySound)
                {
                    customSound.Play();
                }
            }
        }

        

        private void sendNotify(NOTIFY_TYPE t, Friend f)
        {
            // Uses the same gating as sendCustomNotify. Each case below also requires its own
            // per-type setting, so a disabled type shows nothing and plays no sound.
            if ((!notifyInGame) && GameChecker.isRunning())
            {
                return;
            }

            if ((notifyInGame || !simRunning))
            {

                int size = (int)((FontHeightinPixel) * (3.5));
                // SESSION messages carry an extra line for the session name. For example,
                // FontHeightinPixel 16 gives 72 pixels instead of 56.
                int sizeWithSession = (int)((FontHeightinPixel) * (4.5));
                buttonPanel2.Font = new System.Drawing.Font(this.Font.FontFamily, ListControl.IListItem.FontSize);
                splashPanel1.ShowAsTopMost = true;
                buttonPanel2.overRideAlignTop = true;
                buttonPanel2.AlignText = StringAlignment.Near;
                buttonPanel2.Text = "  " + HttpUtility.UrlDecode(f.name);
                splashPanel1.AnimationSteps = 50;
                splashPanel1.Size = new Size(this.Width, size);
                splashPanel1.BeforeTouchSize = new Size(this.Width, size);
                switch (t)
                {
                    case NOTIFY_TYPE.OFFLINE:
                        if (notifyOffline)
                        {
                            buttonPanel2.Text += "\n\n  Logged off.";
                            splashPanel1.ShowSplash(Point.Empty, this);
                            if (notifySound)
                            {
                                offlineSound.Play();
                            }
                        }
                        break;
                    case NOTIFY_TYPE.ONLINE:
                        if (notifyOnline)
                        {
                            buttonPanel2.Text += "\n\n  Logged on.";
                            splashPanel1.ShowSplash(Point.Empty, this);
                            if (notifySound)
                            {
                                onlineSound.Play();
                            }
                        }
                        break;
                    case NOTIFY_TYPE.SESSION:

                        if (notifySession)
                        {
                            splashPanel1.BeforeTouchSize = new Size(this.Width, sizeWithSession);
                            splashPanel1.Size = new Size(this.Width, sizeWithSession);
                            String fname = getSessionName(f);
                            buttonPanel2.Text += "\n\n  Registered for Session:\n  " + fname;
                            splashPanel1.ShowSplash(Point.Empty, this);
                            if (notifySound)
                            {
                                sessionSound.Play();
                            }
                        }

                        break;
                    case NOTIFY_TYPE.LEFTSESSION:
                        if (notifyLeaveSession)
                        {
                            buttonPanel2.Text += "\n\n  Left the session";
                            splashPanel1.ShowSplash(Point.Empty, this);
                            if (notifySound)
                            {
                                sessionSound.Play();
                            }
                        }
                        break;
                }
            }
        }

     

        /// <summary>
        /// Rebuilds the list in three name-sorted passes: in a session (eventTypeId &gt; 0), in the
        /// lobby (lastSeen ≠ 0 and not in a session), and offline (lastSeen = 0 and eventTypeId
        /// &lt; 1). Every friend falls into exactly one pass. lastAdded carries across passes, so
        /// each row is placed after the previously handled friend and the group order is kept.
        /// </summary>
        private void updateList(Friends res)
        {
            String sessionText = "";
            

            if (res == null)
            {
                return;
            }
            Friend lastAdded = null;

            if ((res == null) || (res.fsRacers == null))
            {
                return;
            }

            foreach (Friend f in res.fsRacers.Where((fsRacers) => { return (fsRacers.eventTypeId > 0); }).OrderBy((fsRacers) => { return fsRacers.name; }))
            {
                sessionText = GetSeesionDescription(f);


                // Index 7 of imageList1 is the image shown for friends in a session.
                IListItem item = new IListItem(HttpUtility.UrlDecode(f.name), sessionText,null , imageList1.Images[7], false, true);
                item.friend = f;
                // A successful removal from the offline or lobby rows means the friend just moved
                // into a session, which triggers the SESSION notice. A friend already in a
                // session, or newly listed, triggers none.
                bool notlast = listView1.RemoveFriendOffline(HttpUtility.UrlDecode(f.name));
                if (!notlast)
                {
                    notlast = listView1.RemoveFriendOnline(HttpUtility.UrlDecode(f.name));
                }
                //If new or switched sessions
                if (notlast)
                {
                    sendNotify(NOTIFY_TYPE.SESSION, f);
                }
                modifyItemOrAdd(lastAdded, f, item, notlast);
                lastAdded = f;
            }
           

            
            //Inlobby
            foreach (Friend f in res.fsRacers.Where((fsRacers) => { return ((fsRacers.lastSeen != 0) && !(fsRacers.eventTypeId>0)); }).OrderBy((fsRacers) => { return fsRacers.name; }))
            {
                IListItem item = new IListItem(HttpUtility.UrlDecode(f.name), "", null, null, true);
                // Leaving the offline group produces ONLINE. Otherwise, leaving the in-session
                // group produces LEFTSESSION. A friend already in the lobby stays in place without
                // a notice.
                bool attemptroRemove = listView1.RemoveFriendOffline(HttpUtility.UrlDecode(f.name));
                if (attemptroRemove)
                {
                    sendNotify(NOTIFY_TYPE.ONLINE, f);
                }
                else
                {
                    attemptroRemove = listView1.RemoveFriendInSession(HttpUtility.UrlDecode(f.name));
                    if (attemptroRemove) {
                        sendNotify(NOTIFY_TYPE.LEFTSESSION, f);
                    }
                }
               
                modifyItemOrAdd(lastAdded, f, item, attemptroRemove);
                lastAdded = f;
            }

            //Offline ( if one is removed in the future/other status )
            foreach (Friend f in res.fsRacers.Where((fsRacers) => { return ((fsRacers.lastSeen == 0) && (fsRacers.eventTypeId<1)); }).OrderBy((fsRacers) => { return fsRacers.name; }))
            {
                // lastLogin is milliseconds since the Unix epoch, converted to ticks. For example,
                // 60000 ms becomes 600,000,000 ticks, one minute after the epoch. No local-time
                // conversion is applied, so ToString shows the UTC clock value.
                long dateBase = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks;
                DateTime lastLogin = new DateTime(dateBase + f.lastLogin * TimeSpan.TicksPerMillisecond);
                // A lastLogin of 0 or less shows "Information is private" instead of a time.
                IListItem item = new IListItem(HttpUtility.UrlDecode(f.name), f.lastLogin>0 ? ("Last Login:"+lastLogin.ToString()) : "Information is private", null, null);
                bool attemptroRemove = false;
                // A friend who was in the lobby or a session and is now offline triggers the
                // OFFLINE notice.
                attemptroRemove = listView1.RemoveFriendInSessionOrOnline(HttpUtility.UrlDecode(f.name));
                if (attemptroRemove)
                {
                    sendNotify(NOTIFY_TYPE.OFFLINE, f);
                }
                modifyItemOrAdd(lastAdded, f, item, attemptroRemove);
                lastAdded = f;

            }

            listView1.Refresh();
            toolStripStatusLabel1.Text = "Last Update:" + DateTime.Now.ToString();
            updateButton.Enabled = true;
            // The refresh button is re-enabled only when its 15-second cooldown is not running;
            // otherwise UpdateCooldown_Tick does it.
            if (!updateCooldown.Enabled)
            {
                niceButton2.Enabled = true;
            }
        }

        private string GetSeesionDescription(Friend f, bool skipDetail=false)
        {
            String text = "";
            String sessionText = "";
            // Public sessions map the event type to a label, and unmatched numbers give "HIDING".
            // For example, eventTypeId 5 with userRole 2 gives "Race[Spectating]". A private
            // session skips this block, so its text starts empty.
            if  ((f.eventTypeId!=-1) && (f.privateSessionId==0))
            {
                switch ((SessionType)f.eventTypeId)
                {
                    case SessionType.PRACTICE:
                        text = "Practice";
                        break;
                    case SessionType.RACE:
                        text = "Race";
                        break;
                    case SessionType.TIMETRIAL:
                        text = "Time Trial";
                        break;
                    case SessionType.QUALY:
                        text = "Qualifying";
                        break;
                    case SessionType.TEST:
                        text = "Testing";
                        break;
                    case SessionType.NONE: //Lobby..

                        break;
                    default:
                        text = "HIDING";
                        break;
                }
                if (f.userRole == 2)
                {
                    text += "[Spectating]";
                };
                sessionText = text;
            }

            // Private sessions build prefixes instead. For example, a password-protected session
            // watched as a spectator gives "[Spectating] - [Private] - Hosted Session", or the
            // same text without the last part when skipDetail is set.
            if (f.privateSessionId > 0)
            {
                if (f.userRole == 2)
                {
                    sessionText += "[Spectating] - ";
                }
                if (f.privateSession.pwdProtected)
                {
                    sessionText += "[Private] - ";
                }
                if (!skipDetail)
                {
                    sessionText += "Hosted Session";
                }
            }
            return sessionText;
        }

        /// <summary>
        /// When rem is true, the friend has just changed group: the new row is inserted after
        /// Last's row, or at the top when Last is null or not found. When rem is false, an existing
        /// row for the friend is replaced in place at full height. A friend not yet listed is
        /// inserted after Last, or at the top at full height. Inserted rows get height 0 unless
        /// they land at the end. For example, with [A,B,C] and Last=B, the row goes to index 2 with
        /// height 0; with Last=C, it goes to index 3 with full height.
        /// </summary>
        public void modifyItemOrAdd(Friend Last, Friend d, IListItem it, bool rem)
        {
            int index = -1; 
            if (rem)
            {
                if (Last != null)
                {
                    index = listView1.getIndexOF(HttpUtility.UrlDecode(Last.name));
                }
                if (index == -1)
                {
                    it.Height = 0;
                    listView1.Items.Insert(0, it);
                    return;
                }
                it.Height = index == listView1.Items.Count-1 ? listItemHeight : 0;
                listView1.Items.Insert(index + 1, it);
                return;
            }
            index = listView1.getIndexOF(HttpUtility.UrlDecode(d.name));
            if (index == -1)
            {
                if (Last!=null) {
                    index = listView1.getIndexOF(HttpUtility.UrlDecode(Last.name));
                }
                
                if (index == -1)
                {
                    it.Height = listItemHeight;
                    listView1.Items.Insert(0, it);
                    return;
                }
                it.Height = index == listView1.Items.Count - 1 ? listItemHeight : 0;
                listView1.Items.Insert(index + 1, it);
                return;
            }
            it.Height = listItemHeight;
            listView1.Items[index] = it;
        }

        public void Client_onIracingStatus(iRacingWebWrapper sender, iRacingStatus status)
        {
            // Maintenance changes are edge-triggered through the maintenance field. Label updates
            // go through Invoke because this event may arrive off the UI thread.
            if (status.tests.ConfigurationFlags.ClassicMemberSiteinMaintenanceMode.isMaintenance())
            {
                if (!maintenance)
                {
                    sendCustomNotify("iRacing is down for maintenance", "iRacing");
                    this.Invoke(new MethodInvoker(() =>
                    {
                        label4.Text = "iRacing is down for maintenance";
                        label4.ForeColor = Color.Red;
                    }));
                    maintenance = true;
                }
            }
            else {
                if (maintenance)
                {
                    sendCustomNotify("iRacing has finished maintenance", "iRacing");
                    maintenance = false;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        label4.Text = "iRacing is Online";
                        label4.ForeColor = Color.Green;
                        // Retries the login when maintenance ends. customButton2_Click does
                        // nothing unless both fields are filled.
                        customButton2_Click(null, null);
                    }));
                }
            }
        }

        private void UpdateFriends()
        {
            // The list arrives later through onFriendListReceived.
            client.GetFriendList();
        }

        /// <summary>
        /// Replaces the login inputs with an enlarged spinner and a message. The designer radii of
        /// 5 and 11 grow to 16 and 32.
        /// </summary>
        public void ShowLoading(string message = "Please wait...")
        {
            user.Visible = false;
            pass.Visible = false;
            customButton2.Visible = false;
            loadingCircle1.Visible = true;
            loadingCircle1.InnerCircleRadius = 16;
            loadingCircle1.OuterCircleRadius = 32;
            loadingCircle1.Active = true;
            label3.Text = message;
            label3.ForeColor = Color.LightBlue;
            label3.Visible = true;
            label4.Visible = false;
            checkBox1.Visible = false;
        }


        /// <summary>
        /// label3 is hidden here, so callers that want to show a message, such as a failed login,
        /// must make it visible again afterwards.
        /// </summary>
        public void HideLoading()
        {
            user.Visible = true;
            pass.Visible = true;
            customButton2.Visible = true;
            loadingCircle1.Visible = false;

            label3.Visible = false;
            label4.Visible = true;
            checkBox1.Visible = true;

        }

        private void panel1_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping and restarting measures the 30-second interval from the end of this work.
            // It also means that calling this handler for a manual refresh resets the interval.
            timer1.Stop();
            if (client.hasLoggedIn())
            {
                UpdateFriends();
            }
            client.GetIracingStatus();
            timer1.Start();
        }

        private void client_onFriendListReceived(iRacingWebWrapper sender, Friends list)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                // A null list while logged out returns to the login screen. A null list while
                // still logged in reaches updateList, which returns without changes.
                if ((list == null)&&(!client.hasLoggedIn()))
                {
                    LoginPanel.Show();
                    FriendsPanel.Hide();
                    HideLoading();
                    
                    return;
                }
                updateList(list);
                friendsUpdateCounter++;
                // The season list is refreshed on the 21st delivery, then counting restarts. With
                // only the 30-second timer driving it, that is about every 10.5 minutes.
                if (friendsUpdateCounter > 20)
                {
                    friendsUpdateCounter = 0;
                    client.UpdateSeason();
                }
                

            }));
        }

        private void client_onLoginFailed(iRacingWebWrapper sender, iRacingWebWrapper.LOGIN_ERROR error)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                LoginPanel.Show();
                FriendsPanel.Hide();
                HideLoading();
                label3.Visible = true;
                // PASSUSER and EXPIRED get specific messages; any other error reads "Server
                // Error!".
                label3.Text = error == iRacingWebWrapper.LOGIN_ERROR.PASSUSER ? "Wrong username/password!" : (error == iRacingWebWrapper.LOGIN_ERROR.EXPIRED ? "Account Expired" : "Server Error!");
                label3.ForeColor = Color.Red;
                label4.Visible = true;
            }));

        }

        private void client_onLoginSucsess(iRacingWebWrapper sender)
        {

            this.Invoke(new MethodInvoker(() =>
            {
                Properties.Settings.Default.username = user.Text;
                // The username is always saved. The password is saved, DPAPI-protected, only when
                // "Remember" is checked; otherwise it is cleared.
                if (checkBox1.Checked)
                {
                    Properties.Settings.Default.password = protectPassword(pass.Text);
                }
                else
                {
                    Properties.Settings.Default.password = "";
                }

                Properties.Settings.Default.remember = checkBox1.Checked;
                Properties.Settings.Default.Save();
                HideLoading();
                LoginPanel.Hide();
                FriendsPanel.Show();
                // Starts the first friend poll immediately instead of waiting for timer1.
                UpdateFriends();
            }));

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Changes only the in-memory setting. It is written to disk at the next Save, on login
            // success, move or resize.
            Properties.Settings.Default.remember = checkBox1.Checked;
        }

        private void listView1_Load(object sender, EventArgs e)
        {

        }

        private void client_onRegisteredSessionUpdate(iRacingWebWrapper sender, TargetSession session)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                registeredforsession = session;
                sessionReceived(session);
            }));
        }

        public void SetLastRsult(long session)
        {
            // Builds the result page link from the iRacingSite setting with the id as
            // subsessionid. btnSessionResult is enabled only at the next sessionReceived call.
            LastSessionResultLink = Properties.Settings.Default.iRacingSite + "/membersite/member/EventResult.do?subsessionid="+session.ToString()+"&SessionType=TargetedSession";
            toolTip2.SetToolTip(btnSessionResult, "Show result for last registered session");
            lastSession = session;
        }

        /// <summary>
        /// Sets the drive button state. A joinable registration while the sim is not running gives
        /// an enabled button with image 9. A running sim gives an enabled button with image 8,
        /// whatever the registration. Anything else, including a null session, disables it.
        /// </summary>
        internal void sessionReceived(TargetSession session)
        {
            
            targetSession = session;
            if (session != null)
            {
                if (session.regStatus == "reg_ok_to_join" && !simRunning)
                {
                    btnDrive.Enabled = true;
                    btnDrive.ImageIndex = 9;
                    toolDrive.SetToolTip(btnDrive, "Launch iRacing and join the currently registered session.");
                }
                else if (simRunning)
                {
                    btnDrive.Enabled = true;
                    btnDrive.ImageIndex = 8;
                    toolDrive.SetToolTip(btnDrive, "Simulator is running.");
                }
                else {
                    btnDrive.Enabled = false;
                }

            } else
            {
                btnDrive.Enabled = false;
            }
            if (LastSessionResultLink.Length > 0)
            {
                btnSessionResult.Enabled = true;
            } else
            {
                btnSessionResult.Enabled = false;
            }
            this.Refresh();
        }

        

        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            if (hasInit)
            {
                // Clamping may move the form, which raises LocationChanged and saves the position
                // as well.
                checkScreenBounds();
                Properties.Settings.Default.Height = this.Height;
                Properties.Settings.Default.Save();
            }
        }

        private void Form1_LocationChanged(object sender, EventArgs e)
        {
            if (hasInit)
            {
                checkScreenBounds();
                Properties.Settings.Default.PosLeft = this.Left;
                Properties.Settings.Default.PosTop = this.Top;
                Properties.Settings.Default.Save();
            }
        }

        private void popupControlContainer1_BeforePopup(object sender, CancelEventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Busy-waits until the given time while pumping window messages, so the UI keeps
        /// repainting during the wait.
        /// </summary>
        private void waitLoop(DateTime time)
        {
            while (DateTime.Now < time)
            {
                Application.DoEvents();
            }
        }

        private void btnDrive_Click(object sender, EventArgs e)
        {
            // Launches only for a joinable registration. While the sim is running the button is
            // enabled, but a click does nothing unless the status is "reg_ok_to_join".
            if (targetSession != null && targetSession.regStatus == "reg_ok_to_join")
            {
                SessionLoader l = new SessionLoader();
                l.LaunchIracing(targetSession);
            }
        }

        private void tmrSessionReg_Tick(object sender, EventArgs e)
        {
            // Runs every 20 seconds, but only while logged in.
            if (client.hasLoggedIn())
            {
                timUpdate++;
                if (timUpdate >= 10 ) // ( 10*20000) = Every 200 seconds
                {
                    GetUpdates();
                    timUpdate = 0;
                }
                client.GetRegisteredSession();
                
               
                //Get Sim Status
                CookieAwareWebClient webC = new CookieAwareWebClient(iRacingWebWrapper.web.CookieContainer);
                webC.DownloadStringCompleted += (sender2, e2) => {

                    // A failed request is ignored, leaving simRunning at its previous value.
                    if (e2.Error != null)
                    {
                        return;
                    }
                    
                    this.Invoke(new MethodInvoker(() =>
                    {
                        // Reads the first character after the first "running:". For example,
                        // "...running:1..." sets simRunning true, and any other digit sets it
                        // false.
                        if (e2.Result.Split(new string[] { "running:" }, StringSplitOptions.None)[1][0] == '1')
                        {
                            simRunning = true;
                        }
                        else
                        {
                            simRunning = false;
                        }
                        
                        btnDrive.ImageIndex = simRunning ? 8 : 9;
                        if (btnDrive.ImageIndex == 9)
                        {
                            toolDrive.SetToolTip(btnDrive, "Launch iRacing and join the currently registered session.");
                        } else
                        {
                            toolDrive.SetToolTip(btnDrive, "Simulator is running.");
                        }
                    }));
                };
                webC.DownloadStringAsync(new Uri("https://127.0.0.1:32034/get_sim_status?object=simStatus"));

            }
        }

        private void btnDrive_Click_1(object sender, EventArgs e)
        {
            btnDrive_Click(sender, e);
        }

        private void btnDrive_Load(object sender, EventArgs e)
        {

        }

        private void buttonPanel2_Load(object sender, EventArgs e)
        {

        }
        private void button1_Load(object sender, EventArgs e)
        {

        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            // The options dialog is modal. The notification flags are reloaded from settings only
            // after it closes, so changes take effect on return.
            frmOptions f = new frmOptions(this);
            f.ShowDialog(this);
            notifyOnline = Properties.Settings.Default.NotifyOnline;
            notifyOffline = Properties.Settings.Default.NotifyOffline;
            notifySession = Properties.Settings.Default.NotifySession;
            notifyLeaveSession = Properties.Settings.Default.NotifyLeaveSession;
            notifyInGame = Properties.Settings.Default.NotifyInGame;
            notifySound = Properties.Settings.Default.NotifyWithSound;
            this.Refresh();

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void customButton1_Load(object sender, EventArgs e)
        {

        }

        private void customButton1_Click(object sender, EventArgs e)
        {
            
        }

        private void customButton2_Load(object sender, EventArgs e)
        {

        }

        private void customButton2_Click(object sender, EventArgs e)
        {
            // Login is attempted only with a non-empty user name containing "@" and a non-empty
            // password; otherwise the click does nothing and shows no message.
            if ((user.Text != "") && user.Text.Contains("@") && (pass.Text != ""))
            {
                client.Login(user.Text, pass.Text);
                ShowLoading("Please wait...");
            }
        }

        private void updateButton_Load(object sender, EventArgs e)
        {

        }

        private void updateButton_Click(object sender, EventArgs e)
        {
            // Tag is non-null only after an update check found a different server version.
            if (updateButton.Tag!=null)
            {
                askToStartUpdate((String)updateButton.Tag);
            }
        }

        //Throttle updating every 15s
        private void niceButton2_Click(object sender, EventArgs e)
        {
            // Starts the cooldown, polls at once, and disables the button. updateList will not
            // re-enable it while the cooldown is running.
            updateCooldown.Interval = 15000;
            updateCooldown.Enabled = true;
            timer1_Tick(null, null);
            niceButton2.Enabled = false;
        }

        private void UpdateCooldown_Tick(object sender, EventArgs e)
        {
            // Disabling itself makes the timer fire only once per click.
            updateCooldown.Enabled = false;
            niceButton2.Enabled = true;
        }

        private void btnSessionResult_Load(object sender, EventArgs e)
        {

        }

        private void btnSessionResult_Click(object sender, EventArgs e)
        {
            // Opens the stored result link through the shell's default handler.
            Process.Start(LastSessionResultLink);
        }

        private void buttonPanel1_Click(object sender, EventArgs e)
        {

        }

        private void Form1_Shown_1(object sender, EventArgs e)
        {

        }
    }
}
