/*
 * Names two selectable stacks, US and EU.
 */
namespace Swrve
{
	public enum Stack
	{
		US,
		EU
	}
}
