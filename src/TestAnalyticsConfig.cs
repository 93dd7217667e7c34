/*
 * Supplies the analytics configuration, treating any debug build as an integration environment.
 */
using FenteRa.Analytics;
using UnityEngine;

public class TestAnalyticsConfig : IConfig
{
    public string mVersionName = string.Empty;

    public override string VersionName
    {
        get { return mVersionName; }
    }

    public override bool IsIntegration
    {
        get { return Debug.isDebugBuild; }
    }
}
