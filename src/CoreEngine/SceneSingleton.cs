using UnityEngine;

namespace CoreEngine
{
	/// <summary>
	/// A scene component that registers itself as Instance when the engine wakes it, and
	/// unregisters when it is destroyed.
	/// </summary>
	public abstract class SceneSingleton<T> : MonoBehaviour where T : SceneSingleton<T>
	{
		private static T mInstance;

		public static T Instance
		{
			get { return mInstance; }
		}

		public static bool HasInstance
		{
			get { return mInstance != null; }
		}

		protected virtual void Awake()
		{
			mInstance = (T)this;
		}

		protected virtual void OnDestroy()
		{
			if (mInstance == this)
			{
				mInstance = null;
			}
		}
	}
}
