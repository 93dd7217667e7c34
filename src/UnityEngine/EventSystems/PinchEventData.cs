namespace UnityEngine.EventSystems
{
	/// <summary>
	/// Argument of IPinchHandler.OnPinch. No handler reads a member of it yet.
	/// </summary>
	public class PinchEventData
	{
	}
}
