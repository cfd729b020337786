/*
 * Bundles one analytics event name with its parameter array, which is stored by reference.
 */
using UnityEngine;
using Firebase.Analytics;

public class OfflineLog {
    public string EventName;
    public Parameter[] Parameters;

    public OfflineLog(string EventName, Parameter[] Parameters) {
        this.EventName = EventName;
        this.Parameters = Parameters;
    }
}
