/*
 * Receives parsed push notification payloads on arrival and when one opens the app.
 */
using System.Collections.Generic;

namespace Swrve
{
	public interface ISwrvePushNotificationListener
	{
		void OnNotificationReceived(Dictionary<string, object> notificationJson);
		void OnOpenedFromPushNotification(Dictionary<string, object> notificationJson);
	}
}
