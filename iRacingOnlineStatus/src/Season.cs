/*
 * Describes one season of a series: licence and eligibility limits, team-size bounds, start and
 * end values, and nested SeasonTrack and SeasonCarClass arrays. Each SeasonCarClass lists its cars
 * as SeasonCarsInClass entries. The classes are field-only, so nothing checks that minimums stay
 * below maximums.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace iRacingOnlineStatus
{
    public class Season
    {
        public float minsr;
        public bool driverChanges;
        public int serieslicgroupid;
        public string prefimg;
        public bool isRegionCompetition;
        public int year;
        /// <summary>
        /// carNumberMap is an untyped JObject, so its keys are only known at run time.
        /// </summary>
        public JObject carNumberMap;
        public bool isClubAllowed;
        public int licgroupid;
        public int minlicenselevel;
        public bool licenseEligible;
        public string seriesname;
        public int catid;
        public string lowerseriesshortname;
        public string whatshotimg;
        public string seriesshortname;
        public bool ignoreLicenseForPractice;
        /// <summary>
        /// start and end are raw long values, and nothing here checks that start comes before end.
        /// </summary>
        public long end;
        public JArray allowedMembers;
        public int cautionTypeRoad;
        public string seasonshortname;
        public int currentTrack;
        public int maxlicenselevel;
        public long start;
        public bool active;
        public bool restrictedToCar;
        public bool islite;
        public int driverChangeRule;
        public int seriesid;
        public int cautionTypeOval;
        public SeasonCarClass[] carclasses;
        public SeasonTrack[] tracks;
        public bool isOfficial;
        public bool multiclass;
        public int maxTeamDrivers;
        /// <summary>
        /// cars uses the same SeasonCarClass type as carclasses. JSON keys that have no matching
        /// field are ignored by Json.NET's default settings and are not rejected.
        /// </summary>
        public SeasonCarClass[] cars;
        public bool restrictedByMember;
        public bool isFixedSetup;
        public long seasonid;
        public string lowerseasonshortname;
        public bool isWorldCup;
        public string rookieseason;
        public bool complete;
        public int category;
        public int raceweek;
        public int quarter;
        public int minTeamDrivers;
    }


    public class SeasonTrack
    {
        public string lowername;
        public string name;
        public int id;
        public int pkgid;
        public int priority;
        public int raceweek;
        public string config;
        public int timeOfDay;

    }

    public class SeasonCarClass
    {
        public string lowername;
        public string name;
        /// <summary>
        /// This array is null when the JSON has no carsinclass key.
        /// </summary>
        public SeasonCarsInClass[] carsinclass;
        public int id;
        public string shortname;
        public long sku;
        /// <summary>
        /// This field binds to a key named pkid, unlike the pkgid field in SeasonTrack.
        /// </summary>
        public int pkid;

    }

    public class SeasonCarsInClass
    {
        public string name;
        public int id;

    }
}
