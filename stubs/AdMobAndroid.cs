// Stand-in for the AdMob ad plug-in for Android: no ad is fetched. Each call prints one line and is
// kept in calls, so a run or a test sees it.
using System.Collections.Generic;
using UnityEngine;

public class AdMobAndroid {
	public static readonly List<string> calls = new List<string>();

	static void Called(string call) {
		calls.Add(call);
		Debug.Log("[AdMob] " + call);
	}

	public static void hideBanner(bool hide) { Called(hide ? "banner hidden" : "banner shown"); }
	public static void refreshAd() { Called("refreshAd"); }
}
