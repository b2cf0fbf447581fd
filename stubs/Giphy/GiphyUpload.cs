// Stand-in for the GIF hosting service's upload endpoint (a server that can't be reached here): WWW hands it
// the forms posted to its address. It keeps each uploaded file and answers as the service does, with the new
// GIF's id in data.id; the id is made from the file's bytes.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

public static class GiphyUpload
{
	public const string Url = "https://upload.giphy.com/v1/gifs";

	/// <summary>The uploaded files, by id.</summary>
	public static readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();

	/// <summary>Answers a posted form; its "file" part is the GIF.</summary>
	internal static string Post(Dictionary<string, byte[]> files)
	{
		byte[] gif = files["file"];
		string id = Convert.ToHexString(SHA256.HashData(gif)).Substring(0, 16).ToLowerInvariant();
		Files[id] = gif;
		return "{\"data\":{\"id\":\"" + id + "\"},\"meta\":{\"status\":200,\"msg\":\"OK\"}}";
	}
}
