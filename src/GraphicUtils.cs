/*
 * Detects a Direct3D renderer by the graphics device version prefix.
 */
using UnityEngine;

public class GraphicUtils
{
	public static bool IsDirect3D
	{
		get
		{
			return SystemInfo.graphicsDeviceVersion.StartsWith("Direct");
		}
	}
}
