/*
 * Describes a hosted private session and the smaller types it nests. RubberSettings holds rubber
 * levels, Allowed holds club, league and team id lists, Admin lists administrators, and Helmet is
 * used by Admin and Friend. Every class here is fields only, so nothing checks ranges, interprets
 * the integer codes or ties related values together.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace iRacingOnlineStatus
{
	public class PrivateSession
    {
        public int heatFilterAmount;
        public int practiceLength;
        /// <summary>
        /// If the JSON has no admins key, this array stays null rather than empty.
        /// </summary>
        public Admin[] admins;
        public int incidentLimit;
        /// <summary>
        /// allowedEntities is an untyped JArray, so its element shape is not fixed by any class.
        /// </summary>
        public JArray allowedEntities;
        public int maxIR;
        public int minLicLevel;
        public long rootPrivateSessionId;
        public string desc;
        public int fastTows;
        public int driverChangeRule;
        public int[] carClassIds;
        public int qualLength;
        public int raceLength;
        public int restrictResults;
        public int hardcoreLevel;
        public long id;
        public int maxLicLevel;
        public int weatherWindSpeedUnits;
        public bool expired;
        public int weatherWindSpeedValue;
        public int qualLaps;
        public Allowed allowed;
        public int raceLaps;
        public int maxTeamDrivers;
        public int weatherRH;
        public int numServers;
        public long custid;
        /// <summary>
        /// league is a raw JObject, and it is null when the key is absent.
        /// </summary>
        public JObject league;
        public int heatGridType;
        public bool luckyDog;
        /// <summary>
        /// expires, launchAt and created are stored as raw long values with no conversion to a date
        /// type.
        /// </summary>
        public long expires;
        public int heatAddedDrivers;
        public int numServersFinished;
        public int multiClass;
        public bool qualifierMustStartRace;
        public int restrictViewing;
        public string sessionName;
        public int[] carIds;
        public string reason;
        public int trackId;
        public long launchAt;
        public int maxDrivers;
        public int weatherType;
        /// <summary>
        /// Nothing in this class checks that weightPenalties or maxPercentFuelFills have the same
        /// length as carIds.
        /// </summary>
        public int[] weightPenalties;
        public int weatherWindDir;
        public long sessionId;
        public long heatGridsId;
        public long parentPrivateSessionId;
        public int weatherFogDensity;
        public string[] qualSetupFileNames;
        public string[] raceSetupFileNames;
        public int heatSessionType;
        public int heatFilterType;
        public int heatFinal;
        public int weatherTempUnits;
        public long created;
        public bool cautions;
        public int weatherTempValue;
        public int restartType;
        public int fixedSetup;
        public int[] qualSetupIds;
        /// <summary>
        /// Weather settings arrive as separate integer fields with matching unit fields, and no
        /// conversion between units is done here.
        /// </summary>
        public int weatherSkies;
        public int[] raceSetupIds;
        public int timeLimit;
        public bool pwdProtected;
        public int farmId;
        public int status;
        public RubberSettings rubberSettings;
        public int loneQualify;
        public int rollingStarts;
        public int numServersStarted;
        public int timeOfDay;
        public int[] maxPercentFuelFills;
        public bool driverChanges;
        public int minIR;
        public int minTeamDrivers;
    }

    /// <summary>
    /// Rubber levels are strings, not enums, so any text in the JSON is accepted as is.
    /// </summary>
    public class RubberSettings{
        public string rubberLevelWarmUp;
        public string rubberLevelRace;
        public string rubberLevelQualify;
        public string rubberLevelPractice;
        public bool leaveMarbles;
    }

    /// <summary>
    /// All three id lists are untyped JArrays, so their element types are not enforced.
    /// </summary>
    public class Allowed{
        public JArray clubIds;
        public JArray leagueIds;
        public JArray teamIds;
    }

    public class Admin{
        public Helmet helmet;
        public string displayName;
        public long custId;
    } 

    /// <summary>
    /// Admin and Friend both reference this class, so changing its fields alters how both of them
    /// bind.
    /// </summary>
    public class Helmet{
        public int ll;
        public string c3;
        public int hp;
        public string c1;
        public string c2;
    }

}
