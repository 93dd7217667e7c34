/*
 * Receives an install button's store URL and returns a boolean.
 */
namespace Swrve.Messaging
{
	public interface ISwrveInstallButtonListener
	{
		bool OnAction(string gameAppStoreUrl);
	}
}
