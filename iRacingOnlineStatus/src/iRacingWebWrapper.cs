/*
 * Logs in to the iRacing member site and fetches JSON from it, handing results to subscribers
 * through events. Login posts the form asynchronously and reads the outcome from the page the
 * request ended on. It then loads seasons, cars, member cars, tracks and times of day into static
 * lists with blocking calls before raising onLoginSucsess; any failure raises onLoginFailed
 * instead. The Get and Update methods each start one async download on the shared cookie
 * container, so they depend on the session cookie that Login obtains. getCarFromID and
 * getMemberCarFromID search lists that are empty until Login loads them.
 */
using iRacingOnlineStatus.iRacing;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Net;

namespace iRacingOnlineStatus
{
    //Talks with the iRacing member site, raises its events on the thread that made the call
    public class iRacingWebWrapper : Component
    {
        /// <summary>
        /// SERVER covers a transport error and a failed list download or parse; the other two are
        /// chosen from the path of the page the login ended on.
        /// </summary>
        public enum LOGIN_ERROR
        {
            PASSUSER, EXPIRED, SERVER
        }

        public delegate void LoginFailedEventHandler(iRacingWebWrapper sender, LOGIN_ERROR error);
        public delegate void LoginSucsessEventHandler(iRacingWebWrapper sender);
        public delegate void FriendListReceived(iRacingWebWrapper sender, Friends list);
        public delegate void RegisteredSessionUpdate(iRacingWebWrapper sender, TargetSession session);
        public delegate void IracingStatus(iRacingWebWrapper sender, iRacingStatus status);

        public event LoginFailedEventHandler onLoginFailed;
        public event LoginSucsessEventHandler onLoginSucsess;
        public event FriendListReceived onFriendListReceived;
        public event RegisteredSessionUpdate onRegisteredSessionUpdate;
        public event IracingStatus onIracingStatus;

        //Holds the login cookie, every call uses its CookieContainer
        public static CookieAwareWebClient web = new CookieAwareWebClient(new CookieContainer());
        /// <summary>
        /// These lists are static, so every instance shares them; Login replaces all five, and
        /// UpdateSeason replaces availSeason.
        /// </summary>
        public static List<Season> availSeason = new List<Season>();
        public static List<Track> availTracks = new List<Track>();
        public static List<TimeOfDay> tod = new List<TimeOfDay>();
        private static List<Car> cars = new List<Car>();
        private static List<MemberCars> memberCars = new List<MemberCars>();

        /// <summary>
        /// Becomes true only after the login and all five list downloads succeed. It is cleared
        /// when Login starts and when GetFriendList lands on login.jsp.
        /// </summary>
        private bool loggedIn = false;

        /// <summary>
        /// Adding itself to the container means the component is disposed together with that
        /// container.
        /// </summary>
        public iRacingWebWrapper(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// The setting is read on each use, so a changed site applies to the next call.
        /// </summary>
        private static string site
        {
            get { return Properties.Settings.Default.iRacingSite; }
        }

        /// <summary>
        /// Gives the first car with that id, or the type's default when none matches, which
        /// includes any lookup before a login.
        /// </summary>
        public static Car getCarFromID(int id)
        {
            return cars.FirstOrDefault(car => car.id == id);
        }

        public static MemberCars getMemberCarFromID(int id)
        {
            return memberCars.FirstOrDefault(car => car.id == id);
        }

        public bool hasLoggedIn()
        {
            return loggedIn;
        }

        public void Login(string username, string password)
        {
            loggedIn = false;
            // A new container drops any earlier session cookie. Every client made afterwards, in
            // getList and download, is built on this same container, so they all send the cookie
            // this login receives.
            web.CookieContainer = new CookieContainer();
            CookieAwareWebClient wc = new CookieAwareWebClient(web.CookieContainer);
            NameValueCollection form = new NameValueCollection();
            form.Add("username", username);
            form.Add("password", password);
            // Minutes to add to local time to reach UTC: a zone at UTC+2 sends -120, and one at
            // UTC-5 sends 300.
            form.Add("utcoffset", ((int)-TimeZoneInfo.Local.GetUtcOffset(DateTime.Now).TotalMinutes).ToString());
            wc.UploadValuesCompleted += (sender, e) =>
            {
                wc.Dispose();
                if (e.Error != null)
                {
                    raiseLoginFailed(LOGIN_ERROR.SERVER);
                    return;
                }
                // A path containing failedlogin maps to PASSUSER and one containing expired maps
                // to EXPIRED; any other path counts as a successful login.
                string page = wc.ResponseUri.AbsolutePath;
                if (page.Contains("failedlogin"))
                {
                    raiseLoginFailed(LOGIN_ERROR.PASSUSER);
                    return;
                }
                if (page.Contains("expired"))
                {
                    raiseLoginFailed(LOGIN_ERROR.EXPIRED);
                    return;
                }
                // These downloads block inside the completion handler. A failure in any of them,
                // network or JSON, turns the whole login into a SERVER failure, and lists assigned
                // before the failing one keep their new values.
                try
                {
                    //Lists the friends list and the launcher look up
                    availSeason = getList<Season>("/membersite/member/GetSeasons");
                    cars = getList<Car>("/membersite/member/GetCars");
                    memberCars = getList<MemberCars>("/membersite/member/GetMemberCars");
                    availTracks = getList<Track>("/membersite/member/GetTracks");
                    tod = getList<TimeOfDay>("/membersite/member/GetTimeOfDay");
                }
                catch (Exception)
                {
                    raiseLoginFailed(LOGIN_ERROR.SERVER);
                    return;
                }
                // Set only here, so hasLoggedIn() turns true only after every list has loaded.
                loggedIn = true;
                if (onLoginSucsess != null)
                {
                    onLoginSucsess(this);
                }
            };
            wc.UploadValuesAsync(new Uri(site + "/membersite/Login"), form);
        }

        private void raiseLoginFailed(LOGIN_ERROR error)
        {
            if (onLoginFailed != null)
            {
                onLoginFailed(this, error);
            }
        }

        /// <summary>
        /// Blocking GET of site plus path with the shared cookies, the body parsed as a JSON array
        /// of T. Download and parse exceptions pass to the caller.
        /// </summary>
        private static List<T> getList<T>(string path)
        {
            string s;
            using (CookieAwareWebClient wc = new CookieAwareWebClient(web.CookieContainer))
            {
                s = wc.DownloadString(site + path);
            }
            return JsonConvert.DeserializeObject<List<T>>(s);
        }

        //Async GET on the member site, done gets null when it failed
        private void download(string url, Action<string, CookieAwareWebClient> done)
        {
            CookieAwareWebClient wc = new CookieAwareWebClient(web.CookieContainer);
            wc.DownloadStringCompleted += (sender, e) =>
            {
                wc.Dispose();
                // The client is passed on after Dispose; GetFriendList reads its ResponseUri.
                done(e.Error == null ? e.Result : null, wc);
            };
            wc.DownloadStringAsync(new Uri(url));
        }

        public void GetFriendList()
        {
            // Subscribers get null when the download fails, the JSON does not parse or the site
            // redirects to login.jsp, and only the last case clears loggedIn. So after a null
            // list, hasLoggedIn() tells whether the session is gone.
            download(site + "/membersite/member/GetDriverStatus?friends=1", (s, wc) =>
            {
                Friends list = null;
                if (s != null)
                {
                    try
                    {
                        list = JsonConvert.DeserializeObject<Friends>(s);
                    }
                    catch (JsonException)
                    {
                    }
                    //Sent to the login page, the session is gone
                    if (wc.ResponseUri.AbsolutePath.EndsWith("login.jsp"))
                    {
                        loggedIn = false;
                        list = null;
                    }
                }
                if (onFriendListReceived != null)
                {
                    onFriendListReceived(this, list);
                }
            });
        }

        public void GetRegisteredSession()
        {
            download(site + "/membersite/member/GetRegisteredSession?invokedBy=racepanel", (s, wc) =>
            {
                // Failed downloads, bad JSON and a missing subscriber all end here or in the catch
                // with no event raised.
                if (s == null || onRegisteredSessionUpdate == null)
                {
                    return;
                }
                try
                {
                    onRegisteredSessionUpdate(this, JsonConvert.DeserializeObject<TargetSession>(s));
                }
                catch (JsonException)
                {
                }
            });
        }

        public void GetIracingStatus()
        {
            // Unlike the member site calls, this address is the whole statusUrl setting rather
            // than a path appended to site.
            download(Properties.Settings.Default.statusUrl, (s, wc) =>
            {
                if (s == null || onIracingStatus == null)
                {
                    return;
                }
                iRacingStatus status = null;
                try
                {
                    status = JsonConvert.DeserializeObject<iRacingStatus>(s);
                }
                catch (JsonException)
                {
                    return;
                }
                onIracingStatus(this, status);
            });
        }

        public void UpdateSeason()
        {
            // Refreshes availSeason in the background and raises no event; on any failure the
            // previous list stays.
            download(site + "/membersite/member/GetSeasons", (s, wc) =>
            {
                if (s == null)
                {
                    return;
                }
                try
                {
                    availSeason = JsonConvert.DeserializeObject<List<Season>>(s);
                }
                catch (JsonException)
                {
                }
            });
        }
    }
}
