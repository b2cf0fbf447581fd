// The GIF writer behind the movie job: what it writes is read back by an independent decoder.
using System;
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
			return new AnimatedGifFrame { Width = width, Height = height, Pixels = pixels };
		}

		/// <summary>
		/// Reads the first image's LZW codes as a strict decoder does, widening the code when the next free code reaches
		/// 1 &lt;&lt; width: true if the end code is read before the data runs out.
		/// </summary>
		static bool EndsWithTheEndCode(byte[] gif)
		{
			int i = 13 + ((gif[10] & 0x80) != 0 ? 3 << ((gif[10] & 7) + 1) : 0);
			for (; gif[i] == 0x21; i++)
				for (i += 2; gif[i] != 0; i += gif[i] + 1) { }
			int flags = gif[i + 9];
			i += 10 + ((flags & 0x80) != 0 ? 3 << ((flags & 7) + 1) : 0);
			int min = gif[i++];
			var data = new List<byte>();
			for (; gif[i] != 0; i += gif[i] + 1)
				data.AddRange(new ArraySegment<byte>(gif, i + 1, gif[i]));
			int clear = 1 << min, size = min + 1, next = clear + 2, bit = 0;
			bool first = true;
			while (bit + size <= data.Count * 8)
			{
				int code = 0;
				for (int b = 0; b < size; b++, bit++)
					code |= (data[bit >> 3] >> (bit & 7) & 1) << b;
				if (code == clear + 1)
					return true;
				if (code == clear)
				{
					(size, next, first) = (min + 1, clear + 2, true);
					continue;
				}
				if (!first && next < 4096 && ++next == 1 << size && size < 12)
					size++;
				first = false;
			}
			return false;
		}

		/// <summary>Writes the frames as the movie's save worker does: looping, a frame every 100 ms.</summary>
		static void Write(string path, List<AnimatedGifFrame> frames)
		{
			var encoder = new GIFEncoder(0, 1);
			encoder.SetDelay(100);
			encoder.Start(path);
			encoder.WriteHeader(ref frames);
			foreach (AnimatedGifFrame frame in frames)
				encoder.AddFrame(frame);
			encoder.Finish();
		}

		[Fact]
		public void FramesComeBackWithTheirCountSizeDelayLoopAndColours()
		{
			string path = Path.Combine(DataFolder, "movie.gif");
			var frames = new List<AnimatedGifFrame>();
			for (int i = 0; i < 7; i++)
				frames.Add(Frame(64, 48, i));
			Write(path, frames);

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

		// The end code follows a table that has just reached a power of two (an 8x8 frame of one colour) at the new width.
		[Fact]
		public void TheEndCodeIsWrittenAtTheWidthADecoderReads()
		{
			string path = Path.Combine(DataFolder, "plain.gif");
			var pixels = new Color32[64];
			for (int i = 0; i < pixels.Length; i++)
				pixels[i] = new Color32(10, 20, 30, 255);
			var frames = new List<AnimatedGifFrame> { new AnimatedGifFrame { Width = 8, Height = 8, Pixels = pixels } };
			Write(path, frames);
			Assert.True(EndsWithTheEndCode(File.ReadAllBytes(path)));
		}
	}
}
