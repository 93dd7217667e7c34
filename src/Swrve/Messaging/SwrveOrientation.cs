/*
 * Orientations a message supports: portrait, landscape, or both.
 */
namespace Swrve.Messaging
{
	public enum SwrveOrientation
	{
		Portrait,
		Landscape,
		Both
	}
}
