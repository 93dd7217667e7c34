using UnityEngine;

namespace CoreEngine
{
	/// <summary>
	/// Instance is created on first use, as a component on a new GameObject of its own.
	/// </summary>
	public abstract class RAIISingleton<T> : MonoBehaviour where T : RAIISingleton<T>
	{
		private static T mInstance;

		public static T Instance
		{
			get
			{
				if (mInstance == null)
				{
					mInstance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
				return mInstance;
			}
		}
	}
}
