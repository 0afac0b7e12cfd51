/*
 * Holds one member's paint and number setup for a car: colour strings, pattern, font and sponsor
 * numbers, and two rule sets kept as raw JObject. These are plain public fields for JSON binding,
 * and nothing here parses the colour strings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace iRacingOnlineStatus
{
    public class MemberCars
    {
        public int numFont;
        public string dirpath;
        public string numColor1;
        public int pattern;
        public int numberSlant;
        public string numColor2;
        public string carNum;
        public string numColor3;
        public bool sponsor1available;
        /// <summary>
        /// The capital S still binds a lowercase key, because Json.NET's default name matching
        /// ignores case.
        /// </summary>
        public JObject SpecialPaintRules;
        public JObject wheelsRules;
        public string carColor1;
        public bool loaded;
        public string carColor2;
        public bool isDefault;
        public bool sponsor2available;
        public string wheelsColor;
        public string carColor3;
        public int sponsor2;
        public string wheelsChrome;
        public string name;
        public int sponsor1;
        public int id;
        public int numPatterns;
    }
}
