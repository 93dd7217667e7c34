/*
 * Receives the custom action string of a message button.
 */
namespace Swrve.Messaging
{
	public interface ISwrveCustomButtonListener
	{
		void OnAction(string customAction);
	}
}
