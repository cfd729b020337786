// Stand-in for Firebase Analytics' event logger (service not available here).
using System.Globalization;
using System.Linq;
using UnityEngine;

namespace Firebase.Analytics
{
    /// <summary>
    /// Sends analytics events: here each event is printed as one line.
    /// </summary>
    public static class FirebaseAnalytics
    {
        public static void LogEvent(string name, params Parameter[] parameters)
        {
            var values = parameters.Select(parameter => string.Format(CultureInfo.InvariantCulture, "{0}={1}", parameter.Name, parameter.Value));
            Debug.Log("[Analytics] " + name + "(" + string.Join(", ", values) + ")");
        }
    }
}
