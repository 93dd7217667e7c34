// Stand-in for the Unity engine, a host these machines lack: Component, Transform, Behaviour and
// Canvas.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		internal virtual bool IsEnabled
		{
			get { return gameObject.activeSelf; }
		}

		/// <summary>
		/// Calls the message method, such as Awake, that the component's class declares, public or not,
		/// as the engine does.
		/// </summary>
		internal void Send(string message)
		{
			for (var type = GetType(); type != typeof(Component); type = type.BaseType)
			{
				var method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (method != null)
				{
					method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
					return;
				}
			}
		}
	}

	public class Transform : Component
	{
		public Transform parent { get; private set; }

		public void SetParent(Transform parent)
		{
			this.parent = parent;
		}
	}

	public class Behaviour : Component
	{
		private bool mEnabled = true;

		/// <summary>
		/// Switching it runs OnEnable or OnDisable, as the engine does.
		/// </summary>
		public bool enabled
		{
			get { return mEnabled; }
			set
			{
				if (mEnabled == value)
				{
					return;
				}
				mEnabled = value;
				if (gameObject.activeSelf)
				{
					Send(value ? "OnEnable" : "OnDisable");
				}
			}
		}

		internal override bool IsEnabled
		{
			get { return mEnabled && base.IsEnabled; }
		}
	}

	public class Canvas : Behaviour
	{
	}
}
