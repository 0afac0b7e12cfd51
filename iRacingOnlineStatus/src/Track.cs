/*
 * Describes a track as offered for purchase and use: price and SKU fields, scoring flags, map
 * settings, and name and config strings. All are public fields with no behaviour.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace iRacingOnlineStatus
{
    public class Track
    {
        public bool isPurchasable;
        public string skuname;
        public int catid;
        public bool freeWithSubscription;
        public string lowername;
        public float price;
        public int retired;
        /// <summary>
        /// id is a long here, while Car.id is an int.
        /// </summary>
        public long id;
        public long sku;
        public bool isStageScoring;
        public int lapScoring;
        public string priceDisplay;
        public string htmlTrackMapPath;
        /// <summary>
        /// includedBy and discountGroupNames are untyped JArrays, unlike Car, where
        /// discountGroupNames is a string array.
        /// </summary>
        public JArray includedBy;
        public bool useHtmlTrackMap;
        public bool hasNightLighting;
        public int priority;
        public string lowerNameAndConfig;
        public double nominalLapTime;
        public string name;
        public int pkgid;
        public bool techTrack;
        public JArray discountGroupNames;
        public bool isCircuitScoring;
        public string config;



    }
}
