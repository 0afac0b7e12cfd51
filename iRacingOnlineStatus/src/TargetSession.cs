/*
 * Holds a target session's ids, user role, status, join URL, registration status with its reason,
 * practice options and two start times, all as public fields with no logic.
 */
namespace iRacingOnlineStatus
{
    public class TargetSession
    {
		public long targetsessionid;
		public int userrole;
        public long sessionid;
        public int status;
		public string joinurl;
		public string regStatus;

		/// <summary>
		/// practicesessionid is an int, while the other session ids here are long.
		/// </summary>
		public int practicesessionid;
		public bool sendRacersToOpenPracticeEnabled;
		public string regStatusReason;
		public bool sendRacersToOpenPractice;
		public long targetstarttime;
		public long starttime;


	}
}
