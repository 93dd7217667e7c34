/// <summary>
/// Holds the Google Play public key as a compile-time constant.
/// </summary>
public static class GooglePlaySettings
{
  public const string GooglePlayPublicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
}
