/*
 * Pairs a numeric ID with a display Name, and the capitalised fields still bind lowercase JSON
 * keys.
 */
using Newtonsoft.Json;

namespace iRacingOnlineStatus
{
    public class TimeOfDay
    {
        public int ID;
        public string Name;
    }
}
