// Stand-in for the OpenFeint social service's plug-in: no service is contacted. Each call prints
// one line and is kept in calls, so a run or a test sees it.
using System.Collections.Generic;
using UnityEngine;

public class OpenFeint {
	public enum DashboardOrientation { LandscapeLeft }
	public enum eDashboardPage { ACHIEVEMENTS }

	public static readonly List<string> calls = new List<string>();

	static void Called(string call) {
		calls.Add(call);
		Debug.Log("[OpenFeint] " + call);
	}

	// The key, secret and app id are not kept.
	public static void Init(string name, string key, string secret, string appId, DashboardOrientation orientation) { Called("Init " + name + " " + orientation); }
	public static void SetDashboardOrientation(DeviceOrientation orientation) { Called("SetDashboardOrientation " + orientation); }
	public static void InGameNotification(string text) { Called("InGameNotification " + text); }
	public static void UnlockAchievement(string achievementId) { Called("UnlockAchievement " + achievementId); }
	public static void SubmitHighScore(long score, string leaderboardId) { Called("SubmitHighScore " + score + " " + leaderboardId); }
	public static void LaunchDashboard(eDashboardPage page) { Called("LaunchDashboard " + page); }
	public static void LaunchDashboardWithLeaderboardID(string leaderboardId) { Called("LaunchDashboardWithLeaderboardID " + leaderboardId); }
}
