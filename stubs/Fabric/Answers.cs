// Stand-in for Fabric's Answers analytics (service not available here).
using UnityEngine;

namespace Fabric.Answers
{
    /// <summary>
    /// Sends custom analytics events: here each is printed.
    /// </summary>
    public static class Answers
    {
        public static void LogCustom(string eventName)
        {
            Debug.Log("[Answers] " + eventName);
        }
    }
}
