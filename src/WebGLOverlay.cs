/*
 * Scene singleton whose static calls enable or disable its canvas when an instance exists. Start
 * destroys its own GameObject.
 */
using CoreEngine;
using UnityEngine;

public class WebGLOverlay : PersistentSceneSingleton<WebGLOverlay>
{
	[SerializeField]
	private Canvas mCanvas;

	public void Start()
	{
		Destroy(gameObject);
	}

	public static void Activate()
	{
		if (HasInstance)
		{
			Instance.mCanvas.enabled = true;
		}
	}

	public static void Desactivate()
	{
		if (HasInstance)
		{
			Instance.mCanvas.enabled = false;
		}
	}
}
