using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The scripts that live on scene objects: the pool, the typewriter effect and the WebGL overlay.
/// </summary>
public class SceneTests
{
	[Fact]
	public void PoolHandsBackAFreedObject()
	{
		var inits = 0;
		var cleans = 0;
		GameObjectPool.SetInitMethod("crate", obj => inits++);
		GameObjectPool.SetCleanMethod("crate", obj => cleans++);

		var crate = GameObjectPool.Get("crate");
		GameObjectPool.Free(crate);
		// The second Free of the same object does not run the clean method again, as the count of
		// 1 below shows.
		GameObjectPool.Free(crate);
		Assert.False(crate.activeSelf);
		Assert.Same(GameObjectPool.Instance.transform, crate.transform.parent);
		Assert.Equal(1, cleans);

		// The freed object itself comes back, reactivated, and the init method runs on each Get,
		// so the count reaches 2.
		Assert.Same(crate, GameObjectPool.Get("crate"));
		Assert.True(crate.activeSelf);
		Assert.Equal(2, inits);
	}

	[Fact]
	public void PoolReserveLeavesObjectsWaiting()
	{
		var made = 0;
		GameObjectPool.Reserve(2, "bullet");
		// The two reserved objects satisfy these Gets without calling the factory. The third Get
		// finds none left.
		GameObjectPool.Get("bullet", () => { made++; return null; });
		GameObjectPool.Get("bullet", () => { made++; return null; });
		Assert.Equal(0, made);

		GameObjectPool.Get("bullet", () => { made++; return null; });
		Assert.Equal(1, made);
	}

	[Fact]
	public void TextIsTypedWithItsTagsBalanced()
	{
		var label = new GameObject("Label").AddComponent<Text>();
		var animator = new TextAnimatorUtils();
		label.StartCoroutine(animator.AnimWriteText(label, "a <b>bold</b> text"));

		MonoBehaviour.RunFrame();
		// The visible part keeps its tags closed, and the rest of the open tag's run is wrapped in
		// a fully transparent color tag.
		Assert.Equal("a <b>bo</b><color=#00000000>ld</color>", label.text);
		Assert.True(animator.IsPlaying);

		for (var frame = 0; frame < 5; frame++)
		{
			MonoBehaviour.RunFrame();
		}
		Assert.Equal("a <b>bold</b> text<color=#00000000></color>", label.text);
		Assert.False(animator.IsPlaying);
		// 11 is the length of "a bold text", the shown text with its tags removed.
		Assert.Equal(11, TextAnimatorUtils.GetCharacterLengthWithtoutBalise(label.text));
	}

	[Theory]
	[InlineData("<color=red><b>hot</b></color>")]
	[InlineData("<b>bold </b>")]
	[InlineData("<b>never closed")]
	[InlineData("<b>see /help</b>")]
	public void TagsAreTypedWholeWhateverSurroundsThem(string toWrite)
	{
		var label = new GameObject("Label").AddComponent<Text>();
		var animator = new TextAnimatorUtils();
		label.StartCoroutine(animator.AnimWriteText(label, toWrite));
		// Eight frames are enough for every input here. The result is the input unchanged plus an
		// empty transparent color tag, even when a tag is never closed.
		for (var frame = 0; frame < 8; frame++)
		{
			MonoBehaviour.RunFrame();
		}
		Assert.Equal(toWrite + "<color=#00000000></color>", label.text);
	}

	[Fact]
	public void CompleteFillShowsTheWholeTextAtTheNextWait()
	{
		var label = new GameObject("Label").AddComponent<Text>();
		var animator = new TextAnimatorUtils();
		label.StartCoroutine(animator.AnimWriteText(label, "a <b>bold</b> text"));
		MonoBehaviour.RunFrame();

		animator.CompleteFill();
		MonoBehaviour.RunFrame();
		Assert.Equal("a <b>bold</b> text<color=#00000000></color>", label.text);
		Assert.False(animator.IsPlaying);
	}

	[Fact]
	public void OverlaySwitchesItsCanvasUntilItStarts()
	{
		var scene = new GameObject("Overlay");
		var canvas = scene.AddComponent<Canvas>();
		var overlay = scene.AddComponent<WebGLOverlay>();
		// The engine fills serialized fields from the scene.
		typeof(WebGLOverlay).GetField("mCanvas", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(overlay, canvas);

		// Before the overlay's Start runs, Desactivate and Activate switch the canvas. After the
		// frame that runs Start, Desactivate leaves the canvas enabled.
		WebGLOverlay.Desactivate();
		Assert.False(canvas.enabled);
		WebGLOverlay.Activate();
		Assert.True(canvas.enabled);

		MonoBehaviour.RunFrame();
		WebGLOverlay.Desactivate();
		Assert.True(canvas.enabled);
	}
}
