/*
 * Models a friends list. Friends wraps an array of Friend entries, and each entry nests a
 * Broadcast, a PrivateSession and a Helmet, with the last two declared in PrivateSession.cs. All
 * of these are field-only classes with no logic.
 */
using Newtonsoft.Json;

namespace iRacingOnlineStatus
{
	public class Friends
	{
		/// <summary>
		/// JsonProperty pins the key to "fsRacers", so renaming this field does not change which
		/// JSON key fills it.
		/// </summary>
		[JsonProperty("fsRacers")]
		public Friend[] fsRacers;
	}

    public class Friend
    {
		public int userRole;

		[JsonProperty("broadcast")]
		public Broadcast broadcast;
		

		public bool driverChanges;
		/// <summary>
		/// lastLogin, lastSeen and startTime are kept as raw long values, and no time conversion
		/// happens here.
		/// </summary>
		public long lastLogin;
		public int maxUsers;
		public int hasGrid;
		public int trackId;
		public string sessionStatus;
		public int sessionTypeId;

		/// <summary>
		/// When the JSON has no such key, Json.NET leaves this reference null, so readers must
		/// check it before use.
		/// </summary>
		public PrivateSession privateSession;

		public int seriesId;
		public bool regOpen;
		public int catId;
		public int eventTypeId;
		public int spotterAccess;
		public long lastSeen;
		public int seasonId;
		public Helmet helmet;
		public int privateSessionId;
		public int inGrid;
		public int custId;
		public string name;
		public long startTime;
	}
	
	public class Broadcast
	{
		public int maxUsers;
		public int numDrivers;
		public bool canWatch;
		public int numBroadcasters;
		public int availSpectatorSlots;
		public int numSpectators;
		public int availReservedBCasterSlots;
		public int numSpectatorSlots;
		public bool isBroadcaster;
		public bool canBroadcast;
		public long subSessionId;
	}
}
