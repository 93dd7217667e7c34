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
		/// Runs at once, not at the end of the frame: each destroyed component gets OnDisable, if it
		/// was enabled, then OnDestroy.
		/// </summary>
		public static void Destroy(Object obj)
		{
			var gameObject = obj as GameObject;
			var components = gameObject != null ? gameObject.mComponents.ToArray() : new[] { (Component)obj };
			foreach (var component in components)
			{
				if (component.IsEnabled)
				{
					component.Send("OnDisable");
				}
				component.Send("OnDestroy");
				component.gameObject.mComponents.Remove(component);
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
