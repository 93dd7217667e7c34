/*
 * Derives screen layout scales and platform flags from the screen size and a platform that can be
 * overridden for simulation. The aspect ratio is clamped to 1.25–1.6 and divided by 4:3. On
 * pixel-perfect screens the scales are screen size over 1024x768 instead. View sizes and offsets
 * build on these scales, and AssetPrefix picks resource folders for the current platform.
 */
using System.Collections.Generic;
using UnityEngine;

public static class PlatformConfig
{
	public enum PlatformRatio
	{
		_4_3,
		_3_2
	}

	/// <summary>
	/// Pixel-perfect screen bounds. The maximum, 1024x768, is the reference screen.
	/// </summary>
	public const int PixelPerfectMinW = 960;

	public const int PixelPerfectMaxW = 1024;

	public const int PixelPerfectMinH = 640;

	public const int PixelPerfectMaxH = 768;

	private const float RatioMin = 1.25f;

	private const float RatioMax = 1.6f;

	/// <summary>
	/// 4/3 as a float. RatioScale divides by it, so a 4:3 screen scales by exactly 1.
	/// </summary>
	private const float ReferenceRatioMin = 1.33333337f;

	private const float ReferenceRatioMax = 1.5f;

	public static bool SimulateIPhoneGUI = false;

	private static Platform mCurrentSimulatePlatform = Platform.None;

	public static void SimulatePlatformSpecificConfig(Platform platformToSimulate)
	{
		mCurrentSimulatePlatform = platformToSimulate;
	}

	/// <summary>
	/// Returns the simulated platform if one is set, otherwise Android.
	/// </summary>
	public static Platform CurrentPlatform
	{
		get
		{
			if (mCurrentSimulatePlatform != Platform.None)
			{
				return mCurrentSimulatePlatform;
			}
			return Platform.Android;
		}
	}

	public static float RealRatio
	{
		get
		{
			return (float)Screen.width / Screen.height;
		}
	}

	public static bool IsPixelPerfect
	{
		get
		{
			return Screen.width >= PixelPerfectMinW && Screen.width <= PixelPerfectMaxW && Screen.height >= PixelPerfectMinH && Screen.height <= PixelPerfectMaxH;
		}
	}

	public static float Ratio
	{
		get
		{
			// For example, 1920x1080 gives 1.78, clamped to 1.6, and 800x800 gives 1, clamped to
			// 1.25.
			return Mathf.Clamp(RealRatio, RatioMin, RatioMax);
		}
	}

	public static float RatioScale
	{
		get
		{
			return Ratio / ReferenceRatioMin;
		}
	}

	/// <summary>
	/// Outside pixel-perfect, W is never above 1 and H never above 1. Ratio 1.6 gives RatioScale
	/// 1.2, so W is 1 and H is 0.833; ratio 1.25 gives W 0.9375 and H 1. A pixel-perfect 960x640
	/// screen gives 0.9375 and 0.833.
	/// </summary>
	public static float RatioScaleW
	{
		get
		{
			return (!IsPixelPerfect) ? Mathf.Min(1f, RatioScale) : ((float)Screen.width / PixelPerfectMaxW);
		}
	}

	public static float RatioScaleH
	{
		get
		{
			return (!IsPixelPerfect) ? (1f / Mathf.Max(1f, RatioScale)) : ((float)Screen.height / PixelPerfectMaxH);
		}
	}

	public static float ViewW
	{
		get
		{
			return PixelPerfectMaxW * RatioScaleW;
		}
	}

	public static float ViewH
	{
		get
		{
			return PixelPerfectMaxH * RatioScaleH;
		}
	}

	public static float RatioScaleOffsetW
	{
		get
		{
			// Zero when ViewW is 1024. ViewW 960 gives (960-1024)/-64 = 1.
			return (ViewW - PixelPerfectMaxW) / -64f;
		}
	}

	public static float RatioScaleOffsetH
	{
		get
		{
			// Zero when ViewH is 768. ViewH 640 gives (640-768)/-128 = 1.
			return (ViewH - PixelPerfectMaxH) / -128f;
		}
	}

	public static float ScreenDpi
	{
		get
		{
			// Uses 96 when Screen.dpi is 0 or less. The negated test also sends NaN to 96.
			return (!(Screen.dpi > 0f)) ? 96f : Screen.dpi;
		}
	}

	public static Vector3 RatioScaleOffset
	{
		get
		{
			return new Vector3(RatioScaleOffsetW, RatioScaleOffsetH, 1f);
		}
	}

	/// <summary>
	/// Chosen by platform alone, not by the measured screen ratio.
	/// </summary>
	public static PlatformRatio RatioEnum
	{
		get
		{
			if (CurrentPlatform == Platform.iPhone)
			{
				return PlatformRatio._3_2;
			}
			return PlatformRatio._4_3;
		}
	}

	public static bool IsiPad
	{
		get
		{
			return false;
		}
	}

	public static bool IsHiDef
	{
		get
		{
			return false;
		}
	}

	public static bool IsiPhoneiPod
	{
		get
		{
			if (CurrentPlatform == Platform.iPhone)
			{
				return true;
			}
			return false;
		}
	}

	public static bool IsPCMac
	{
		get
		{
			return false;
		}
	}

	public static bool IsNativeResolution
	{
		get
		{
			// IsPCMac returns false, so this returns true and the fullscreen checks are not
			// reached.
			if (!IsPCMac)
			{
				return true;
			}
			if (!Screen.fullScreen)
			{
				return true;
			}
			return Screen.width == PixelPerfectMaxW || Screen.height == PixelPerfectMaxH;
		}
	}

	public static IEnumerable<string> AssetPrefix
	{
		get
		{
			// Web and WebGL have no entry, so the dictionary indexer throws for them. None yields
			// null.
			return ResourceRootFolders.Folders[CurrentPlatform];
		}
	}

	public static bool KeepUnusedTextures
	{
		get
		{
			return false;
		}
	}

	public static bool UseAdditiveLoader
	{
		get
		{
			return false;
		}
	}

	public static bool IsMobile
	{
		get
		{
			if (CurrentPlatform == Platform.iPhone || CurrentPlatform == Platform.Android)
			{
				return true;
			}
			return false;
		}
	}
}
