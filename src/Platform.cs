/// <summary>
/// Lists target platforms. PlatformConfig treats None as "not simulating".
/// </summary>
public enum Platform
{
	None,
	PC,
	Mac,
	iPhone,
	Android,
	Web,
	WebGL
}
