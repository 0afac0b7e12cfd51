using System;
using System.Net;
using System.Web;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace iRacingOnlineStatus
{
    public partial class SessionLoader : Form
    {
        /// <summary>
        /// polling gives up on the first tick where the whole elapsed seconds exceed this, so at
        /// least 61 s after registration succeeded
        /// </summary>
        private const int JoinTimeoutSeconds = 60;

        /// <summary>
        /// kept so btnOK_Click can resend the same registration with the password appended
        /// </summary>
        private string registerUrl;
        private bool hosted;
        /// <summary>
        /// set at the start of closing; both download handlers return early on it, so a late answer
        /// cannot show a message, start the timer or launch the simulator
        /// </summary>
        private bool closing = false;
        private DateTime pollStart;
        /// <summary>
        /// both clients share the wrapper's cookie container, so every request carries the member
        /// site login
        /// </summary>
        private CookieAwareWebClient registerClient;
        private CookieAwareWebClient pollClient;

        public SessionLoader()
        {
            InitializeComponent();
        }

        //registers with the member site through url, waits until the session can be joined and starts the simulator
        public void SetupSession(string url, bool passwordProtected, bool hosted)
        {
            registerUrl = url;
            this.hosted = hosted;
            //the launcher hid its dialog for this; Mono leaves the windows it disabled (main window, session popup) disabled after a hidden dialog
            foreach (Form form in Application.OpenForms)
            {
                form.Enabled = true;
            }
            Show();
            // for a password session nothing is sent until btnOK adds the password to registerUrl
            if (passwordProtected)
            {
                setStep(0, "This session is password protected.", false);
                pnlPassword.Visible = true;
                pnlPassword.BringToFront();
                txtPassword.Focus();
            }
            else
            {
                register(url);
            }
        }

        //asks the simulator's local service to join the session
        public void LaunchIracing(TargetSession session)
        {
            // synchronous, so the UI thread waits for the local service; any failure becomes a
            // message box instead of an exception
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.DownloadString(session.joinurl);
                }
            }
            catch (Exception e)
            {
                showMessage("Unable to start iRacing: " + e.Message, MessageBoxIcon.Error);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // the panel is hidden before registering, so further clicks cannot send a second
            // registration
            if (!pnlPassword.Visible)
            {
                return;
            }
            pnlPassword.Visible = false;
            // encoded so characters like & or = stay inside the pwd value, e.g. "a&b" is sent as
            // "a%26b"
            register(registerUrl + "&pwd=" + HttpUtility.UrlEncode(txtPassword.Text));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void register(string url)
        {
            setStep(1, hosted ? "Registering for hosted session..." : "Registering for session...", true);
            registerClient = new CookieAwareWebClient(iRacingWebWrapper.web.CookieContainer);
            registerClient.DownloadStringCompleted += registerClient_DownloadStringCompleted;
            registerClient.DownloadStringAsync(new Uri(url));
        }

        private void registerClient_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // Cancelled comes from CancelAsync in SessionLoader_FormClosing
            if (closing || e.Cancelled)
            {
                return;
            }

            string reason = null;
            if (e.Error != null)
            {
                reason = e.Error.Message;
            }
            else
            {
                try
                {
                    JObject answer = JObject.Parse(e.Result);
                    // anything but result "ok" is a failure, including an answer with no result
                    // field
                    if ((string)answer["result"] != "ok")
                    {
                        reason = (string)answer["reason"] ?? "unknown error";
                    }
                }
                catch (JsonException)
                {
                    reason = "unexpected answer from the member site";
                }
            }

            if (reason != null)
            {
                showMessage("Unable to register for the session: " + reason, MessageBoxIcon.Warning);
                Close();
                return;
            }

            // the first poll goes out on the first tick; pollStart is taken here so the time limit
            // counts from successful registration
            setStep(2, "Waiting for the session...", true);
            pollClient = new CookieAwareWebClient(iRacingWebWrapper.web.CookieContainer);
            pollClient.DownloadStringCompleted += pollClient_DownloadStringCompleted;
            pollStart = DateTime.Now;
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            int waited = (int)(DateTime.Now - pollStart).TotalSeconds;
            if (waited > JoinTimeoutSeconds)
            {
                timer1.Stop();
                showMessage("The session could not be joined within " + JoinTimeoutSeconds + " seconds, try again later.", MessageBoxIcon.Warning);
                Close();
                return;
            }

            lblStatus.Text = "Waiting for the session... (" + waited + " s)";
            // WebClient runs one request at a time; while one is pending a tick only updates the
            // label
            if (!pollClient.IsBusy)
            {
                pollClient.DownloadStringAsync(new Uri(Properties.Settings.Default.iRacingSite + "/membersite/member/GetRegisteredSession?invokedBy=racepanel"));
            }
        }

        private void pollClient_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // failed requests are dropped and the next tick asks again
            if (closing || e.Cancelled || e.Error != null)
            {
                return;
            }

            TargetSession session;
            try
            {
                session = JsonConvert.DeserializeObject<TargetSession>(e.Result);
            }
            catch (JsonException)
            {
                //not JSON (e.g. the login page): keep asking until the time limit
                return;
            }

            // any other status keeps polling; the timer stops first so no tick polls during the
            // blocking launch
            if (session != null && session.regStatus == "reg_ok_to_join")
            {
                timer1.Stop();
                Form1.registeredforsession = session;
                Form1.targetSession = session;
                setStep(3, "Starting iRacing...", true);
                LaunchIracing(session);
                Close();
            }
        }

        private void SessionLoader_FormClosing(object sender, FormClosingEventArgs e)
        {
            // set before cancelling so completions raised by CancelAsync are ignored
            closing = true;
            timer1.Stop();
            if (registerClient != null && registerClient.IsBusy)
            {
                registerClient.CancelAsync();
            }
            if (pollClient != null && pollClient.IsBusy)
            {
                pollClient.CancelAsync();
            }
        }

        private void setStep(int step, string text, bool busy)
        {
            // step runs from 0 to 3, so progressBar1 must allow that range; Value outside
            // Minimum..Maximum throws
            progressBar1.Value = step;
            lblStatus.Text = text;
            loadingCircle1.Visible = busy;
            loadingCircle1.Active = busy;
            // repaints at once because the caller may block the UI thread next, as LaunchIracing
            // does
            if (Visible)
            {
                Update();
            }
        }

        private void showMessage(string text, MessageBoxIcon icon)
        {
            // the box is owned by this form only while the form is shown
            if (Visible)
            {
                MessageBox.Show(this, text, "iRacing Friends", MessageBoxButtons.OK, icon);
            }
            else
            {
                MessageBox.Show(text, "iRacing Friends", MessageBoxButtons.OK, icon);
            }
        }
    }
}
