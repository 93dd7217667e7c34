// Stand-in for the Unity engine, a host these machines lack: the parts of UnityEngine.Object that
// the scripts call.
using System;

namespace UnityEngine
{
	public enum HideFlags
	{
		None = 0,
		HideAndDontSave = 61
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	public class Object
	{
		public string name;

		public HideFlags hideFlags;

		/// <summary>
		/// Returns a copy named as the engine names clones, for example "Crate(Clone)".
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			var copy = (T)original.Copy();
			copy.name = original.name + "(Clone)";
			return copy;
		}

		/// <summary>
		/// Takes a GameObject, the only kind the scripts destroy, and runs at once, not at the end of
		/// the frame: each of its components gets OnDisable, if it was enabled, then OnDestroy.
		/// </summary>
		public static void Destroy(Object obj)
		{
			var gameObject = (GameObject)obj;
			foreach (var component in gameObject.mComponents.ToArray())
			{
				if (component.IsEnabled)
				{
					component.Send("OnDisable");
				}
				component.Send("OnDestroy");
				gameObject.mComponents.Remove(component);
			}
		}

		/// <summary>
		/// The stand-in loads no scenes, so every object already outlives them.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
		}

		internal virtual Object Copy()
		{
			return (Object)MemberwiseClone();
		}
	}
}
