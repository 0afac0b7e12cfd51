/*
 * Maps a service status JSON document onto classes that Newtonsoft.Json can fill in. iRacingStatus
 * is the root, and its Tests property groups the checks into four categories: configuration flags,
 * websites, race server network and backend services. Each category class uses JsonProperty to map
 * JSON keys that contain spaces, dashes or parentheses onto legal C# property names. Every
 * per-check class has the same four properties, and only ClassicMemberSiteinMaintenanceMode adds
 * logic, a read of the first row of its result. A key absent from the JSON leaves its property
 * null, so callers must check for null before going deeper.
 */
using System;
using System.Collections.Generic;

namespace iRacingOnlineStatus.iRacing
{
    /// <summary>
    /// Result is a list of rows, each a list of numbers; nothing in this class reads them, so their
    /// meaning comes only from the consumer.
    /// </summary>
    public class IRacingUIinMaintenanceMode
    {
        public string description { get; set; }
        public List<List<double>> result { get; set; }
        public string summary_label { get; set; }
        public int summary_level { get; set; }
    }

    /// <summary>
    /// Same four-property shape as the other per-check classes, differing only in which JSON key it
    /// is bound to.
    /// </summary>
    public class TestDriveAvailable
    {
        public string description { get; set; }
        public List<List<double>> result { get; set; }
        public string summary_label { get; set; }
        public int summary_level { get; set; }
    }

    public class ClassicMemberSiteinMaintenanceMode
    {
        public string description { get; set; }
        public List<List<double>> result { get; set; }
        public string summary_label { get; set; }
        public int summary_level { get; set; }

        /// <summary>
        /// Needs result non-null, with at least one row that has two or more entries; a null result
        /// throws NullReferenceException, and an empty list or a short row throws
        /// ArgumentOutOfRangeException. The comparison is exact on a double, so [[t, 1]] or [[t,
        /// 1.0]] gives true, while [[t, 0]] or [[t, 0.5]] gives false.
        /// </summary>
        public bool isMaintenance()
        {
            //result [completed at, is currently in maintenance?]
            //if value of [0][1] is 1, it means it's in maintenance mode
            return result[0][1] == 1;
        }
    }

    /// <summary>
    /// Groups the flag-style checks; isMaintenance is defined only on the classic member site
    /// entry, so the other two flags expose raw rows only.
    /// </summary>
    public class ConfigurationFlags
    {
        /// <summary>
        /// The JSON key has spaces, which a C# identifier cannot hold, so the attribute supplies
        /// the exact key to bind.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("iRacing UI in Maintenance Mode")]
        public IRacingUIinMaintenanceMode iRacingUIinMaintenanceMode { get; set; }

        [Newtonsoft.Json.JsonProperty("TestDrive Available")]
        public TestDriveAvailable TestDriveAvailable { get; set; }

        [Newtonsoft.Json.JsonProperty("Classic Member Site in Maintenance Mode")]
        public ClassicMemberSiteinMaintenanceMode ClassicMemberSiteinMaintenanceMode { get; set; }
    }

    /// <summary>
    /// Per-check shape again; populated only when the JSON key named in Websites is present.
    /// </summary>
    public class PublicSiteWwwIracingCom
    {
        public string description { get; set; }
        public List<List<double>> result { get; set; }
        public string summary_label { get; set; }
        public int summary_level { get; set; }
    }

    public class ClassicMemberSiteMembersIracingCom
    {
        public string description { get; set; }
        public List<List<double>> result { get; set; }
        public string summary_label { get; set; }
        public int summary_level { get; set; }
    }

    public class MemberForums
    {
        public string description { get; set; }
        public List<List<double>> result { get; set; }
        public string summary_label { get; set; }
        public int summary_level { get; set; }
    }

    public class Downloads
    {
        public string description { get; set; }
        public List<List<double>> result { get; set; }
        public string summary_label { get; set; }
        public int summary_level { get; set; }
    }

    /// <summary>
    /// Three properties carry explicit key names, while Downloads has no attribute and binds by its
    /// property name, which Newtonsoft matches case-insensitively when no exact match exists.
    /// </summary>
    public class Websites
    {
        [Newtonsoft.Json.JsonProperty("Public Site (www.iracing.com)")]
        public PublicSiteWwwIracingCom PublicSiteWwwIracingCom { get; set; }

        [Newtonsoft.Json.JsonProperty("Classic Member Site (members.iracing.com)")]
        public ClassicMemberSiteMembersIracingCom ClassicMemberSiteMembersIracingCom { get; set; }

        [Newtonsoft.Json.JsonProperty("Member Forums")]
        public MemberForums MemberForums { get; set; }

        public Downloads Downloads { get; set; }
    }

    /// <summary>
    /// One class per race server region; all six are identical in shape and differ only in their
    /// mapped key.
    /// </summary>
    public class RaceserverCapacityBoston
    {
        public string description { get; set; }
        public List<List<double>> result { get; set; }
        public string summary_label { get; set; }
        public int summary_level { get; set; }
    }

    public class RaceserverCapacityFrankfurt
    {
        public string description { get; set; }
        public List<List<double>> result { get; set; }
        public string summary_label { get; set; }
        public int summary_level { get; set; }
    }

    public class RaceserverCapacitySaoPaulo
    {
        public string description { get; set; }
        public List<List<double>> result { get; set; }
        public string summary_label { get; set; }
        public int summary_level { get; set; }
    }

    public class RaceserverCapacitySydney
    {
        public string description { get; set; }
        public List<List<double>> result { get; set; }
        public string summary_label { get; set; }
        public int summary_level { get; set; }
    }

    public class RaceserverCapacityTokyo
    {
        public string description { get; set; }
        public List<List<double>> result { get; set; }
        public string summary_label { get; set; }
        public int summary_level { get; set; }
    }

    public class RaceserverCapacityUSWestCoast
    {
        public string description { get; set; }
        public List<List<double>> result { get; set; }
        public string summary_label { get; set; }
        public int summary_level { get; set; }
    }

    public class SessionSchedulerLatency
    {
        public string description { get; set; }
        public List<List<double>> result { get; set; }
        public string summary_label { get; set; }
        public int summary_level { get; set; }
    }

    /// <summary>
    /// Holds six regional capacity checks plus the scheduler latency check; each is null when its
    /// key is missing.
    /// </summary>
    public class RaceserverNetwork
    {
        [Newtonsoft.Json.JsonProperty("Raceserver Capacity - Boston")]
        public RaceserverCapacityBoston RaceserverCapacityBoston { get; set; }

        [Newtonsoft.Json.JsonProperty("Raceserver Capacity - Frankfurt")]
        public RaceserverCapacityFrankfurt RaceserverCapacityFrankfurt { get; set; }

        [Newtonsoft.Json.JsonProperty("Raceserver Capacity - Sao Paulo")]
        public RaceserverCapacitySaoPaulo RaceserverCapacitySaoPaulo { get; set; }

        [Newtonsoft.Json.JsonProperty("Raceserver Capacity - Sydney")]
        public RaceserverCapacitySydney RaceserverCapacitySydney { get; set; }

        [Newtonsoft.Json.JsonProperty("Raceserver Capacity - Tokyo")]
        public RaceserverCapacityTokyo RaceserverCapacityTokyo { get; set; }

        /// <summary>
        /// Dashes and spaces in the key are why every member here needs an explicit JsonProperty.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Raceserver Capacity - US West Coast")]
        public RaceserverCapacityUSWestCoast RaceserverCapacityUSWestCoast { get; set; }

        [Newtonsoft.Json.JsonProperty("Session Scheduler Latency")]
        public SessionSchedulerLatency SessionSchedulerLatency { get; set; }
    }

    /// <summary>
    /// Per-check shape for the first backend entry; the other backend classes below repeat it.
    /// </summary>
    public class UIBackendServices
    {
        public string description { get; set; }
        public List<List<double>> result { get; set; }
        public string summary_label { get; set; }
        public int summary_level { get; set; }
    }

    public class LoginandAuthentication
    {
        public string description { get; set; }
        public List<List<double>> result { get; set; }
        public string summary_label { get; set; }
        public int summary_level { get; set; }
    }

    public class RaceResultsProcessing
    {
        public string description { get; set; }
        public List<List<double>> result { get; set; }
        public string summary_label { get; set; }
        public int summary_level { get; set; }
    }

    public class StatsAPI
    {
        public string description { get; set; }
        public List<List<double>> result { get; set; }
        public string summary_label { get; set; }
        public int summary_level { get; set; }
    }

    /// <summary>
    /// Groups four backend checks, each mapped from a spaced key.
    /// </summary>
    public class BackendServices
    {
        [Newtonsoft.Json.JsonProperty("UI Backend Services")]
        public UIBackendServices UIBackendServices { get; set; }

        [Newtonsoft.Json.JsonProperty("Login and Authentication")]
        public LoginandAuthentication LoginandAuthentication { get; set; }

        [Newtonsoft.Json.JsonProperty("Race Results Processing")]
        public RaceResultsProcessing RaceResultsProcessing { get; set; }

        [Newtonsoft.Json.JsonProperty("Stats API")]
        public StatsAPI StatsAPI { get; set; }
    }

    /// <summary>
    /// Websites has no attribute and binds by name; the other three categories need explicit keys.
    /// </summary>
    public class Tests
    {
        [Newtonsoft.Json.JsonProperty("Configuration Flags")]
        public ConfigurationFlags ConfigurationFlags { get; set; }
        public Websites Websites { get; set; }

        [Newtonsoft.Json.JsonProperty("Raceserver Network")]
        public RaceserverNetwork RaceserverNetwork { get; set; }

        [Newtonsoft.Json.JsonProperty("Backend Services")]
        public BackendServices BackendServices { get; set; }
    }

    /// <summary>
    /// Root object for deserialization; lowercase property names bind directly to the document's
    /// top-level keys.
    /// </summary>
    public class iRacingStatus
    {
        public string rss_announcements { get; set; }
        /// <summary>
        /// Kept as a double, so fractional values in the JSON survive; no conversion to a date type
        /// happens here.
        /// </summary>
        public double timestamp { get; set; }
        public Tests tests { get; set; }
        /// <summary>
        /// Element type is object, so Newtonsoft fills entries with its generic token or primitive
        /// values, and callers must inspect each one before use.
        /// </summary>
        public List<object> maint_messages { get; set; }
    }
}
