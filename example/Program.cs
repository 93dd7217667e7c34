using UnityEngine;

/// <summary>
/// Plays the engine's part for the analytics test scene: each argument is the label of a
/// TestAnalytics button, clicked in one OnGUI pass, then a frame runs.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		new GameObject("UnityAnalytics").AddComponent<UnityAnalytics>();
		var testAnalytics = new GameObject("TestAnalytics").AddComponent<TestAnalytics>();

		foreach (var label in args)
		{
			GUILayout.clicked = label;
			testAnalytics.OnGUI();
			GUILayout.clicked = null;
			MonoBehaviour.RunFrame();
		}
	}
}
