namespace CoreEngine
{
	/// <summary>
	/// A SceneSingleton kept across scene loads.
	/// </summary>
	public abstract class PersistentSceneSingleton<T> : SceneSingleton<T> where T : PersistentSceneSingleton<T>
	{
		protected override void Awake()
		{
			base.Awake();
			DontDestroyOnLoad(gameObject);
		}
	}
}
