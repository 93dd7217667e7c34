/*
 * Receives triggered messages and can be told to dismiss the current one.
 */
namespace Swrve.Messaging
{
	public interface ISwrveTriggeredMessageListener
	{
		void OnMessageTriggered(SwrveMessage message);
		void DismissCurrentMessage();
	}
}
