// Stand-ins for Unity Ads (no ad network here: never ready), Unity Analytics (prints each event)
// and SmartLocalization (imported, nothing called).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady() => false;
        public static void Show() => Console.WriteLine("Ad shown");
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData) =>
            Console.WriteLine("Analytics " + customEventName + " " + string.Join(" ", eventData.Select(p => p.Key + "=" + p.Value)));
    }
}

namespace SmartLocalization
{
}
