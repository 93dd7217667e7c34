/*
 * Maps each platform to its resource folders, from the platform-specific one to the shared common
 * one. None maps to null, and Web and WebGL have no entry.
 */
using System.Collections.Generic;

public static class ResourceRootFolders
{
	public static readonly Dictionary<Platform, string[]> Folders = new Dictionary<Platform, string[]>
	{
		{
			Platform.Mac,
			new string[3] { "OSX", "PC", "Platform/Common" }
		},
		{
			Platform.PC,
			new string[3] { "Windows", "PC", "Platform/Common" }
		},
		{
			Platform.iPhone,
			new string[3] { "iOS", "Mobile", "Platform/Common" }
		},
		{
			Platform.Android,
			new string[3] { "Android", "Mobile", "Platform/Common" }
		},
		{ Platform.None, null }
	};
}
