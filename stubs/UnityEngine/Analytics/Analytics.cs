// Stand-in for UnityEngine.Analytics.Analytics: no service is reached; each event is written as a
// line with its parameters.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName)
        {
            Engine.Log("analytics: " + customEventName);
        }

        public static void CustomEvent(string customEventName, IDictionary<string, object> eventData)
        {
            List<string> parameters = new List<string>();
            foreach (KeyValuePair<string, object> pair in eventData)
            {
                parameters.Add(pair.Key + "=" + pair.Value);
            }
            Engine.Log("analytics: " + customEventName + " " + string.Join(" ", parameters));
        }
    }
}
