// Stand-in for the Unity engine, a host these machines lack: the UI Text component.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text;
	}
}
