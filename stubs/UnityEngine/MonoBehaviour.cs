// Stand-in for the Unity engine, a host these machines lack: MonoBehaviour and its coroutines.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal static readonly List<MonoBehaviour> mStarting = new List<MonoBehaviour>();

		private static readonly List<IEnumerator> mRunning = new List<IEnumerator>();

		/// <summary>
		/// Runs the routine to its first yield; RunFrame resumes it from there.
		/// </summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				mRunning.Add(routine);
			}
			return new Coroutine();
		}

		/// <summary>
		/// The host calls this once a frame: the components added since the last frame get their
		/// Start, then each running routine resumes one step. Whatever a routine yields, a
		/// WaitForSeconds too, lasts one frame.
		/// </summary>
		public static void RunFrame()
		{
			var starting = mStarting.ToArray();
			mStarting.Clear();
			foreach (var behaviour in starting)
			{
				behaviour.Send("Start");
			}
			foreach (var routine in mRunning.ToArray())
			{
				if (!routine.MoveNext())
				{
					mRunning.Remove(routine);
				}
			}
		}
	}

	public sealed class Coroutine
	{
	}

	public sealed class WaitForEndOfFrame
	{
	}

	public sealed class WaitForSeconds
	{
		public WaitForSeconds(float seconds)
		{
		}
	}
}
