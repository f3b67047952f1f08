using System;
using UnityEngine;

public class NotificationsController {
	public const string NotifDataFileName = "notifdata";
	public const string shellToastParameterName = "shellToastCall";
	const string fileName = "data";
	const string BGAgentDescription = "sends you a notification when lives count is max";

	public NotificationsController () {
	}

	public static void CollectWP8NotificationsAnalytics () {
	}

	public static void CollectBB10NotificationsAnalytics () {
	}

	public static void CollectIOSNotificationsAnalytics () {
	}

	public static void CollectAndroidNotificationsAnalytics () {
		GAMessageManager.GameStart(true);
	}

	public static void EnableMaxLivesNotification () {
		// Clears pending notifications before scheduling, so calling this again replaces the
		// earlier reminder instead of adding another.
		SA_Singleton<AndroidNotificationManager>.instance.CancelAllLocalNotifications();
		// Seconds from now until lives are full, truncated toward zero by the cast, so 90.7
		// seconds becomes 90; if the max-lives time has already passed, the value is negative.
		int secondsUntilMaxLives = (int)(LivesCounter.GetMaxLivesTime() - DateTime.Now).TotalSeconds;
		SA_Singleton<AndroidNotificationManager>.instance.ScheduleLocalNotification("Candy Slash Cola Story", "You have maximum lives now!", secondsUntilMaxLives);
	}

	public static void DisableMaxLivesNotification () {
		// Cancels only when the singleton instance exists, so nothing is called on a null
		// instance.
		if (SA_Singleton<AndroidNotificationManager>.instance != null) {
			SA_Singleton<AndroidNotificationManager>.instance.CancelAllLocalNotifications();
		}
	}

	static void SetMaxLivesTime (DateTime maxLivesTime) {
	}
}
