/*
 * Notified when a message format is shown, while it is showing, and when it is dismissed.
 */
namespace Swrve.Messaging
{
	public interface ISwrveMessageListener
	{
		void OnShow(SwrveMessageFormat format);
		void OnShowing(SwrveMessageFormat format);
		void OnDismiss(SwrveMessageFormat format);
	}
}
