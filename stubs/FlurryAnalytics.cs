// Stand-in for Prime31's FlurryAnalytics plug-in: an analytics service, so each call is only logged with its
// parameters (no network).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
    public static class FlurryAnalytics
    {
        public static void startSession(string apiKey, bool enableCrashReporting)
        {
            Debug.Log("Flurry: session started with key '" + apiKey + "'");
        }

        public static void logEvent(string eventName)
        {
            Debug.Log("Flurry: event " + eventName);
        }

        public static void logEvent(string eventName, Dictionary<string, string> parameters)
        {
            Debug.Log("Flurry: event " + eventName + " {" + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)) + "}");
        }
    }
}
