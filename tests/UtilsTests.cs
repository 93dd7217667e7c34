/*
 * Checks static helpers against values they read from Screen, SystemInfo and a simulated platform,
 * and checks the promise lock on a ref flag. Each promise is settled before its call returns, so
 * the asserts follow directly.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Layout scaling, the promise-based lock and the graphics device check.
/// </summary>
public class UtilsTests
{
	[Fact]
	public void LayoutScalesToTheScreen()
	{
		Screen.width = 1136;
		Screen.height = 640;
		Assert.Equal(1.6f, PlatformConfig.Ratio);
		Assert.Equal(1024f, PlatformConfig.ViewW);
		Assert.Equal(640f, PlatformConfig.ViewH, 3);

		Screen.width = 960;
		// 0.9375 is 960 / 1024, the new width over the view width.
		Assert.Equal(0.9375f, PlatformConfig.RatioScaleW);
	}

	[Fact]
	public void SimulatedIPhoneTakesItsRatioAndFolders()
	{
		PlatformConfig.SimulatePlatformSpecificConfig(Platform.iPhone);
		try
		{
			Assert.Equal(PlatformConfig.PlatformRatio._3_2, PlatformConfig.RatioEnum);
			Assert.Equal(new[] { "iOS", "Mobile", "Platform/Common" }, PlatformConfig.AssetPrefix);
		}
		finally
		{
			// Resets the simulation so that later tests see the unsimulated config.
			PlatformConfig.SimulatePlatformSpecificConfig(Platform.None);
		}
	}

	[Fact]
	public void LockGuardsTheFlag()
	{
		var locked = false;
		var resolved = false;
		Exception error = null;
		PromiseUtils.Lock(ref locked).Done(() => resolved = true);
		Assert.True(locked && resolved);

		PromiseUtils.Lock(ref locked).Fail(e => error = e);
		Assert.IsType<ForbiddenConcurrentAccessException>(error);
		Assert.True(locked);

		PromiseUtils.Unlock(ref locked);
		// The first Unlock clears the flag, and unlocking a flag that is already clear fails.
		PromiseUtils.Unlock(ref locked).Fail(e => error = e);
		Assert.IsType<ArgumentException>(error);
	}

	[Fact]
	public void IsDirect3DReadsTheDeviceVersion()
	{
		SystemInfo.graphicsDeviceVersion = "Direct3D 11.0 [level 11.1]";
		Assert.True(GraphicUtils.IsDirect3D);
		SystemInfo.graphicsDeviceVersion = "OpenGL ES 3.0";
		Assert.False(GraphicUtils.IsDirect3D);
	}
}
