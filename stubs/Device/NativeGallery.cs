// Stand-in for the device's photo-gallery plug-in: saving copies the file into a gallery folder,
// persistentDataPath/Gallery/<album>/<file name>.
using System.IO;
using UnityEngine;

public static class NativeGallery
{
	public enum Permission { Denied = 0, Granted = 1, ShouldAsk = 2 }

	/// <summary>Told the error, or null when the file was saved.</summary>
	public delegate void MediaSaveCallback(string error);

	public static Permission SaveImageToGallery(string existingMediaPath, string album, string filenameWithExtension, MediaSaveCallback callback = null)
	{
		string folder = Path.Combine(Application.persistentDataPath, "Gallery", album);
		Directory.CreateDirectory(folder);
		File.Copy(existingMediaPath, Path.Combine(folder, filenameWithExtension), true);
		if (callback != null)
			callback(null);
		return Permission.Granted;
	}
}
