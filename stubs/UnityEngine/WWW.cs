// Stand-in for Unity's WWW and WWWForm (web requests). No network is reached: a file:// address is read from
// disk, a form posted to the GIF upload service's address is answered by its in-process replacement
// (stubs/Giphy/GiphyUpload.cs), and any other address fails as it would without a connection.
// Not Unity's code: written from the game's calls.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace UnityEngine
{
	public class WWWForm
	{
		internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();
		internal readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();

		public void AddField(string fieldName, string value)
		{
			fields[fieldName] = value;
		}

		public void AddBinaryData(string fieldName, byte[] contents, string fileName, string mimeType)
		{
			files[fieldName] = contents;
		}
	}

	/// <summary>A request: it is answered at once, so a coroutine that yields it goes on at the next frame.</summary>
	public class WWW : CustomYieldInstruction
	{
		public string url { get; }
		public byte[] bytes { get; } = new byte[0];
		public string error { get; }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }
		public override bool keepWaiting { get { return false; } }

		public WWW(string url) : this(url, null) { }

		public WWW(string url, WWWForm form)
		{
			this.url = url;
			try
			{
				if (url.StartsWith("file://"))
					bytes = File.ReadAllBytes(url.Substring("file://".Length));
				else if (form != null && url == GiphyUpload.Url)
					bytes = Encoding.UTF8.GetBytes(GiphyUpload.Post(form.files));
				else
					error = "Cannot resolve destination host";
			}
			catch (IOException e)
			{
				error = e.Message;
			}
		}

		/// <summary>Escapes a string for use in a URL, spaces as '+'.</summary>
		public static string EscapeURL(string s)
		{
			return WebUtility.UrlEncode(s);
		}
	}
}
