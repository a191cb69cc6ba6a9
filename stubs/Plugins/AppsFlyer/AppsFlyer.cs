// Stand-in for the AppsFlyer SDK: events are accepted and printed.
using UnityEngine;

public static class AppsFlyer
{
	public static void trackEvent(string eventName, string eventValue) { Debug.Log("[appsflyer] " + eventName + " " + eventValue); }
}
