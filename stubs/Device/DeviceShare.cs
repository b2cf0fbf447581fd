// Stand-in for the device's share sheet (the native share that the screenshot-share code hands a text and an
// image file to): it prints what would be shared.
using System;

public static class DeviceShare
{
	public static void Share(string text, string filePath, string target)
	{
		Console.WriteLine("Share (" + target + "): " + text + " [" + filePath + "]");
	}
}
