/*
 * Prepares and animates a message format and its buttons, including the pressed state, and reports
 * whether a format is dismissed.
 */
namespace Swrve.Messaging
{
	public interface ISwrveMessageAnimator
	{
		void InitMessage(SwrveMessageFormat format);
		void AnimateMessage(SwrveMessageFormat format);
		void AnimateButton(SwrveButton button);
		void AnimateButtonPressed(SwrveButton button);
		bool IsMessageDismissed(SwrveMessageFormat format);
	}
}
