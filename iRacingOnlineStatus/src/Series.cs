/*
 * Holds a short series entry: name, season id, an eligibility flag and a category, as public
 * fields for JSON binding.
 */
using Newtonsoft.Json;

namespace iRacingOnlineStatus
{
    public class Series
    {
        public string seriesname;
        public long seasonid;
        public bool eligible;
        public int category;
    }
}
