// The GIF writer behind the movie job: what it writes is read back by an independent decoder.
using System.Collections.Generic;
using System.IO;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Gif;
using SixLabors.ImageSharp.PixelFormats;
using TalroDor.VSGIF;
using Xunit;
using Color32 = UnityEngine.Color32;

namespace Tests
{
	public class GifEncoderTests : Harness
	{
		static AnimatedGifFrame Frame(int width, int height, int step)
		{
			var pixels = new Color32[width * height];
			for (int i = 0; i < pixels.Length; i++)
				pixels[i] = new Color32((byte)(i % width * 4), (byte)(i / width * 5), 40, 255);
			// A yellow square that moves one pixel a frame; Unity's rows run bottom to top.
			for (int y = 0; y < 4; y++)
				for (int x = step; x < step + 4; x++)
					pixels[y * width + x] = new Color32(255, 255, 0, 255);
			return new AnimatedGifFrame { EJOKJPCLBJD = width, ODIKKHOLDDK = height, JBJGEPIDMNM = pixels };
		}

		[Fact]
		public void FramesComeBackWithTheirCountSizeDelayLoopAndColours()
		{
			string path = Path.Combine(DataFolder, "movie.gif");
			var frames = new List<AnimatedGifFrame>();
			for (int i = 0; i < 7; i++)
				frames.Add(Frame(64, 48, i));
			var encoder = new GIFEncoder(0, 1);
			encoder.SetDelay(100);
			encoder.PIGNFIADGHP(path);
			encoder.GHGPKLBFPBO(ref frames);
			foreach (AnimatedGifFrame frame in frames)
				encoder.KNJBDCOACBM(frame);
			encoder.LBBBDNFKOPJ();

			using (Image<Rgba32> gif = Image.Load<Rgba32>(path))
			{
				Assert.Equal(7, gif.Frames.Count);
				Assert.Equal(64, gif.Width);
				Assert.Equal(48, gif.Height);
				Assert.Equal(0, gif.Metadata.GetGifMetadata().RepeatCount);
				Assert.Equal(10, gif.Frames[3].Metadata.GetGifMetadata().FrameDelay);
				// Frame 3's square is at x 3..6 of the bottom rows (the GIF's last rows).
				Assert.Equal(new Rgba32(255, 255, 0, 255), gif.Frames[3][4, 47]);
				Assert.NotEqual(new Rgba32(255, 255, 0, 255), gif.Frames[3][1, 47]);
			}
		}
	}
}
