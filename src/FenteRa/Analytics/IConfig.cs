namespace FenteRa.Analytics
{
	/// <summary>
	/// Build settings for analytics: the version name to report, and whether this is an
	/// integration build.
	/// </summary>
	public abstract class IConfig
	{
		public abstract string VersionName { get; }

		public abstract bool IsIntegration { get; }
	}
}
