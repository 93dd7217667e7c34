/*
 * Each test builds a fresh scene object that holds both components and captures the console. It
 * then drives the test screen one click and one frame at a time, and compares the printed lines
 * with the expected ones.
 */
using System;
using System.Collections.Generic;
using System.IO;
using FenteRa.Analytics;
using UnityEngine;
using Xunit;

// The analytics stand-in prints to the console, and the engine stand-in keeps static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The analytics test screen and the Unity backend, joined as the scene joins them; what reaches
/// Unity Analytics is read from the lines its stand-in prints.
/// </summary>
public class AnalyticsTests : IDisposable
{
	private readonly TextWriter mConsole = Console.Out;

	private readonly StringWriter mOutput = new StringWriter();

	private readonly GameObject mScene = new GameObject("Analytics");

	private readonly UnityAnalytics mUnityAnalytics;

	private readonly TestAnalytics mTestAnalytics;

	public AnalyticsTests()
	{
		mUnityAnalytics = mScene.AddComponent<UnityAnalytics>();
		mTestAnalytics = mScene.AddComponent<TestAnalytics>();
		// The console is redirected only after both components exist, so whatever their Awake and
		// OnEnable print is not captured.
		Console.SetOut(mOutput);
	}

	public void Dispose()
	{
		Console.SetOut(mConsole);
		UnityEngine.Object.Destroy(mScene);
	}

	private string[] Click(string label)
	{
		// During this pass, Button returns true only for this label. Clearing it keeps later
		// passes from clicking anything, and RunFrame delivers the queued Start calls and resumes
		// coroutines.
		GUILayout.clicked = label;
		mTestAnalytics.OnGUI();
		GUILayout.clicked = null;
		MonoBehaviour.RunFrame();
		return Sent();
	}

	private string[] Sent()
	{
		var lines = mOutput.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
		// Clearing the buffer makes each call return only the lines printed since the previous
		// read.
		mOutput.GetStringBuilder().Clear();
		return lines;
	}

	[Fact]
	public void TestScreenLogsEventsThroughTheUnityBackend()
	{
		// The groups of the name reach Unity joined by '.', and the payload follows after a comma.
		Assert.Equal(new[] { "Analytics.CustomEvent Level.10.Log_Metric_2, hello = world" }, Click("Log Metric 2"));
		Assert.Empty(Click("Log Metric 3"));

		FenteRaAnalytics.LogEvent("Tutorial_Done", null, TargetedAnalytics.Unity);
		Assert.Equal(new[] { "Analytics.CustomEvent Tutorial_Done" }, Sent());
	}

	[Fact]
	public void PurchaseSendsTheItemAndTheCurrencyEvent()
	{
		Assert.Equal(new[] { "Analytics.CustomEvent Currency.Scarab.Purchase.com.lorem.ipsum.idolor, cost = 10", "Analytics.CustomEvent Currency.Scarab.Purchase, cost = 10" }, Click("Purchase"));
	}

	[Fact]
	public void UserDataForwardsOnlyALongSwrveId()
	{
		Assert.Equal(new[] { "User Data is not yet supported by Unity Analytics." }, Click("Set User Data"));

		FenteRaAnalytics.SetUserData(new Dictionary<string, object> { { "LongSwrveID", "4815162342" } }, TargetedAnalytics.All);
		Assert.Contains("Analytics.SetUserId 4815162342", Sent());
	}

	[Fact]
	public void DisabledBackendReceivesNothing()
	{
		mUnityAnalytics.enabled = false;
		Assert.Empty(Click("Log Metric 1"));
	}

	[Fact]
	public void ForceFlushSendsOneFlushOnTheNextFrame()
	{
		mUnityAnalytics.ForceFlush = true;
		FenteRaAnalytics.CurrencyGiven("Scarab", 100.0, TargetedAnalytics.Unity);
		FenteRaAnalytics.SetAge(30, TargetedAnalytics.Unity);
		// Each call prints one line at once, while the flush waits for the next frame.
		Assert.Equal(2, Sent().Length);

		MonoBehaviour.RunFrame();
		Assert.Equal(new[] { "Analytics.Transaction flush 0 XTS" }, Sent());
	}
}
