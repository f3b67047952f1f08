using UnityEngine;
using System.Runtime.InteropServices;

namespace BlackBerryTools
{
	/********************

		Это хелпер для установки и проверки нотификаторов.

		Пример установки:

			//инсталл

			BlackBerryTools.NotificationHelper.StartNotification("id_тестового_приложения", "Вы не играли уже 48 часов!", "Мы по вам скучаем", 60 * 60 * 48);

			//отмена

			BlackBerryTools.NotificationHelper.CancelNotification("id_тестового_приложения");


		Пример проверки:

			//проверка библиотеки

			Debug.Log(BlackBerryTools.NotificationHelper.Check());

			//проверка асинхронного нотификатора на палец

			BlackBerryTools.NotificationHelper.HasNotifyArrived()

		Для этого тулза необходима нативная библиотека uNotifier

	********************/

	public static class NotificationHelper
	{
		//для установки нотификаторов
		[DllImport ("uNotifier")]
		static extern void u_start_notification(string appId, string title, string message, int secDelay);

		//для отмены нотификаторов
		[DllImport ("uNotifier")]
		static extern void u_cancel_notification(string appId);

		// для проверки того, что библиотека подключилась
		[DllImport ("uNotifier")]
		static extern string u_check_so();

		//для управления сообщениями из очереди уведомлений (вернет int - кол-во секунд, прошедших со времени прихода уведомления)
		[DllImport ("uNotifier")]
		static extern int u_get_message_time();


		public static void StartNotification(string appId, string title, string message, int secDelay)
		{
			u_start_notification (appId, title, message, secDelay);
		}

		public static void CancelNotification(string appId)
		{
			u_cancel_notification (appId);
		}

		public static bool Check()
		{
			try
			{
				return (u_check_so () == "uNotifier") ? true : false;
			}
			catch
			{
				return false;
			}
		}

		public static bool HasNotifyArrived()
		{
			int pingTime = u_get_message_time();
			Debug.Log("Message sent " + pingTime + " sec ago");
			return (pingTime <= 60 * 5) ? true : false;
		}
	};
}
