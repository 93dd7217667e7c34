/*
 * Kinds of button action: install, dismiss, or custom.
 */
namespace Swrve.Messaging
{
	public enum SwrveActionType
	{
		Install,
		Dismiss,
		Custom
	}
}
