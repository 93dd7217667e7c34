/// <summary>
/// Lists where an ad is placed: bottom banner, top banner or full screen.
/// </summary>
public enum FlurryAdPlacement
{
	BannerBottom,
	BannerTop,
	FullScreen
}
