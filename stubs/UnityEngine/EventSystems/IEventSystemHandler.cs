// Stand-in for the Unity engine, a host these machines lack: the base of event handler interfaces.
namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler
	{
	}
}
