/*
 * Adds one extra event trigger type, Pinch.
 */
namespace UnityEngine.EventSystems
{
	public enum ExtendedEventTriggerType
	{
		Pinch
	}
}
