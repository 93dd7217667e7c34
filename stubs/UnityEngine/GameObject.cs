// Stand-in for the Unity engine, a host these machines lack: UnityEngine.GameObject.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GameObject : Object
	{
		internal readonly List<Component> mComponents = new List<Component>();

		private bool mActive = true;

		private readonly Transform mTransform = new Transform();

		public GameObject() : this("New Game Object")
		{
		}

		public GameObject(string name)
		{
			this.name = name;
			mTransform.gameObject = this;
		}

		public Transform transform
		{
			get { return mTransform; }
		}

		public bool activeSelf
		{
			get { return mActive; }
		}

		public void SetActive(bool value)
		{
			mActive = value;
		}

		/// <summary>
		/// Runs the new component's Awake, then its OnEnable, and gives it its Start at the next frame.
		/// </summary>
		public T AddComponent<T>() where T : Component
		{
			var component = (T)Activator.CreateInstance(typeof(T));
			Attach(component);
			return component;
		}

		private void Attach(Component component)
		{
			component.gameObject = this;
			mComponents.Add(component);
			component.Send("Awake");
			if (component.IsEnabled)
			{
				component.Send("OnEnable");
			}
			if (component is MonoBehaviour)
			{
				MonoBehaviour.mStarting.Add((MonoBehaviour)component);
			}
		}

		internal override Object Copy()
		{
			var copy = new GameObject(name);
			copy.mActive = mActive;
			copy.hideFlags = hideFlags;
			foreach (var component in mComponents)
			{
				copy.Attach((Component)component.Copy());
			}
			return copy;
		}
	}
}
