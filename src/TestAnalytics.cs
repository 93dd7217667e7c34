/*
 * Provides an on-screen test harness in which each button sends one kind of analytics call through
 * the FenteRaAnalytics static API. These calls include events, timed events, user attributes,
 * purchases and currency grants. Most calls target every backend, but Metric 3 targets Flurry
 * only.
 */
using System.Collections.Generic;
using FenteRa.Analytics;
using UnityEngine;

public class TestAnalytics : MonoBehaviour
{
    public void Awake()
    {
    }

    public void OnGUI()
    {
        // Integer division makes the scale step in whole units and never fall below 1. For
        // example, a height of 600 gives 0 + 1 = 1, and a height of 1300 gives 2 + 1 = 3.
        var toScale = Screen.height / 640 + 1;
        GUI.matrix = Matrix4x4.Scale(new Vector3(toScale, toScale, toScale));

        if (GUILayout.Button("Log Metric 1"))
        {
		    FenteRaAnalytics.LogEvent("Level;10;Log_Metric_1", null, TargetedAnalytics.All);
        }

        if (GUILayout.Button("Log Metric 2"))
        {
            var payload = new Dictionary<string, object>();
            payload.Add("hello", "world");
            FenteRaAnalytics.LogEvent("Level;10;Log_Metric_2", payload, TargetedAnalytics.All);
        }

        if (GUILayout.Button("Log Metric 3"))
        {
            // Only the Flurry flag is set, so backends that check for their own flag, such as the
            // Unity handler, return without sending.
            FenteRaAnalytics.LogEvent("Level;10;Log_Metric_3", null, TargetedAnalytics.Flurry);
        }

        if (GUILayout.Button("Log Metric 4"))
        {
            var payload = new Dictionary<string, object>();
            payload.Add("hello", "world");
            FenteRaAnalytics.LogEvent("Level;10;Log_Metric_4", payload, TargetedAnalytics.All);
        }

        if (GUILayout.Button("StartTimedEvent"))
        {
            FenteRaAnalytics.StartTimedEvent("Some_Timed_Event", null, TargetedAnalytics.All);
        }

        if (GUILayout.Button("EndTimedEvent"))
        {
            // Uses the same name as the StartTimedEvent button, so that pressing the two buttons
            // in order forms one start/end pair.
            FenteRaAnalytics.EndTimedEvent("Some_Timed_Event", null, TargetedAnalytics.All);
        }

        if (GUILayout.Button("Set Age"))
        {
            // The integer overload's upper bound is exclusive, so ages run from 13 to 98.
            FenteRaAnalytics.SetAge(Random.Range(13, 99), TargetedAnalytics.All);
        }

        if (GUILayout.Button("Set Gender"))
        {
            // Returns only 0 or 1, so the enum value cast from 2 is never produced.
            FenteRaAnalytics.SetGender((GenderType)Random.Range(0, 2), TargetedAnalytics.All);
        }

        if (GUILayout.Button("Set User Data"))
        {
            var payload = new Dictionary<string, object>();
            payload.Add("Test_Value", Random.Range(3, 10).ToString());
            FenteRaAnalytics.SetUserData(payload, TargetedAnalytics.All);
        }

        if (GUILayout.Button("BuyIn"))
        {
            // Sends an empty receipt and a null data signature. The Unity handler passes both
            // straight through to its transaction call.
            FenteRaAnalytics.InAppPurchase("Some Bundle 200", "com.fentera.some_scarab_bundle_200", "Scarab", 200, 1.99, "CAD", "Google", string.Empty, null, TargetedAnalytics.All);
        }

        if (GUILayout.Button("CurrencyGiven"))
        {
            FenteRaAnalytics.CurrencyGiven("Scarab", 100.0, TargetedAnalytics.All);
        }

        if (GUILayout.Button("Purchase"))
        {
            FenteRaAnalytics.ItemPurchase("com.lorem.ipsum.idolor", "Scarab", 10, 1, TargetedAnalytics.All);
        }
    }
}
