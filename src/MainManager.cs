/*
 * Sends one custom analytics event whose data holds the single entry value.
 */
using System.Collections.Generic;
using UnityEngine.Analytics;

public static class MainManager
{
    public static void AnaliticEvent(string name, string value)
    {
        Analytics.CustomEvent(name, new Dictionary<string, object> { { "value", value } });
    }
}
