/*
 * Holds one car's catalogue record as public fields with no behaviour. Json.NET can fill them by
 * matching JSON keys to field names, and by default it ignores case. maxWeightPenaltyLB and
 * maxWeightPenaltyKG are separate fields, and nothing here keeps the two units consistent.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace iRacingOnlineStatus
{
    public class Car
    {
        public bool forceNotChrome;
        public double maxWeightPenaltyLB;
        public string skuname;
        public string defaultimg;
        public bool freeWithSubscription;
        public float price;
        public string lowername;
        public int id;
        public bool forceChrome;
        public long sku;
        public long forumID;
        public bool allowWheelColor;
        public string detailVideo;
        public double maxWeightPenaltyKG;
        public bool allowSponsor2;
        public string priceDisplay;
        public bool allowSponsor1;
        public string dirpath;
        public string abbrevname;
        public int allowNumberColors;
        public string name;
        public int pkgid;
        public String[] discountGroupNames;
        public bool allowSelectChrome;
        /// <summary>
        /// paintRules stays an untyped JObject, so its keys are read by name at run time and are
        /// not checked against a class.
        /// </summary>
        public JObject paintRules;
        public string templatepath;

    }
}
