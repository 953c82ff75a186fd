// Stand-in for the Umeng analytics SDK (namespace Umeng; the native SDK is not here): events are
// only kept in a list, nothing is sent.
using System.Collections.Generic;

namespace Umeng
{
    public class Analytics
    {
        public static readonly List<string> s_listEvents = new List<string>();

        public static void Event(string eventId, Dictionary<string, string> attributes)
        {
            s_listEvents.Add("Event " + eventId);
        }
    }

    public class GA : Analytics
    {
        /// <summary>Payment channel ids; the code only casts numbers to it.</summary>
        public enum PaySource
        {
        }

        public static void Buy(string item, int amount, double price) { s_listEvents.Add("Buy " + item + " " + amount + " " + price); }
        public static void Use(string item, int amount, double price) { s_listEvents.Add("Use " + item + " " + amount + " " + price); }
        public static void Pay(double cash, PaySource source, double coin) { s_listEvents.Add("Pay " + cash + " " + (int)source + " " + coin); }
        public static void ProfileSignIn(string userId, string provider) { s_listEvents.Add("ProfileSignIn " + userId + " " + provider); }
    }
}
