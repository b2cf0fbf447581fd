// Stand-in for the Unity engine's textures, render targets and sprites: pixels are real arrays; the renderer is a
// stand-in, so a sprite loaded from Resources is a blank placeholder and ReadPixels reads a blank frame of the
// screen's (or the active render target's) size. PNG/JPG encoding is StbImageWriteSharp's.
// Not Unity's code: written from the game's calls.
using System;
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine
{
	public enum TextureFormat { RGB24 = 3, RGBA32 = 4 }
	public enum FilterMode { Point, Bilinear }
	public enum TextureWrapMode { Repeat }

	public class Texture : Object
	{
		public virtual int width { get; protected set; }
		public virtual int height { get; protected set; }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public TextureWrapMode wrapMode { get; set; }
		public int anisoLevel { get; set; } = 1;
	}

	public class Texture2D : Texture
	{
		Color32[] pixels;

		public TextureFormat format { get; private set; }

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

		public Texture2D(int width, int height, TextureFormat format, bool mipChain)
		{
			this.width = width;
			this.height = height;
			this.format = format;
			pixels = new Color32[width * height];
		}

		public Color32[] GetPixels32()
		{
			return (Color32[])pixels.Clone();
		}

		public void SetPixels32(Color32[] colors)
		{
			Array.Copy(colors, pixels, Math.Min(colors.Length, pixels.Length));
		}

		public void Apply() { }

		public Color[] GetPixels()
		{
			return GetPixels(0, 0, width, height);
		}

		/// <summary>Only mip level 0 is kept (the game reads level 0).</summary>
		public Color[] GetPixels(int miplevel)
		{
			return GetPixels();
		}

		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
		{
			var colors = new Color[blockWidth * blockHeight];
			for (int j = 0; j < blockHeight; j++)
				for (int i = 0; i < blockWidth; i++)
					colors[j * blockWidth + i] = pixels[(y + j) * width + x + i];
			return colors;
		}

		public void SetPixels(Color[] colors)
		{
			for (int i = 0; i < pixels.Length && i < colors.Length; i++)
				pixels[i] = colors[i];
		}

		/// <summary>Only mip level 0 is kept (the game writes level 0).</summary>
		public void SetPixels(Color[] colors, int miplevel)
		{
			SetPixels(colors);
		}

		/// <summary>The colour at normalised coordinates (u, v), mixed from the four nearest pixels; wrapMode decides past the edges.</summary>
		public Color GetPixelBilinear(float u, float v)
		{
			float x = u * width - 0.5f, y = v * height - 0.5f;
			int x0 = (int)Math.Floor(x), y0 = (int)Math.Floor(y);
			Color bottom = Mix(Pixel(x0, y0), Pixel(x0 + 1, y0), x - x0);
			Color top = Mix(Pixel(x0, y0 + 1), Pixel(x0 + 1, y0 + 1), x - x0);
			return Mix(bottom, top, y - y0);
		}

		Color Pixel(int x, int y)
		{
			if (wrapMode == TextureWrapMode.Repeat)
			{
				x = ((x % width) + width) % width;
				y = ((y % height) + height) % height;
			}
			return pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)];
		}

		static Color Mix(Color a, Color b, float t)
		{
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}

		/// <summary>
		/// Copies the block <paramref name="source"/> of the screen, or of RenderTexture.active when one is set, to
		/// (destX, destY). Nothing is drawn here, so the frame read is blank (opaque black); parts of the block
		/// outside the frame or the texture are left as they were.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
			int frameWidth = RenderTexture.active != null ? RenderTexture.active.width : Screen.width;
			int frameHeight = RenderTexture.active != null ? RenderTexture.active.height : Screen.height;
			for (int j = 0; j < (int)source.height; j++)
				for (int i = 0; i < (int)source.width; i++)
				{
					int sx = (int)source.x + i, sy = (int)source.y + j, dx = destX + i, dy = destY + j;
					if (sx >= 0 && sy >= 0 && sx < frameWidth && sy < frameHeight && dx >= 0 && dy >= 0 && dx < width && dy < height)
						pixels[dy * width + dx] = new Color32(0, 0, 0, 255);
				}
		}

		public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps)
		{
			ReadPixels(source, destX, destY);
		}

		public byte[] EncodeToPNG()
		{
			bool alpha = format != TextureFormat.RGB24;
			var stream = new MemoryStream();
			new ImageWriter().WritePng(TopRowFirst(alpha), width, height, alpha ? ColorComponents.RedGreenBlueAlpha : ColorComponents.RedGreenBlue, stream);
			return stream.ToArray();
		}

		/// <summary>At quality 75, Unity's default.</summary>
		public byte[] EncodeToJPG()
		{
			var stream = new MemoryStream();
			new ImageWriter().WriteJpg(TopRowFirst(false), width, height, ColorComponents.RedGreenBlue, stream, 75);
			return stream.ToArray();
		}

		/// <summary>The pixels as bytes, top row first as image files store them (a texture keeps the bottom row first).</summary>
		byte[] TopRowFirst(bool alpha)
		{
			int components = alpha ? 4 : 3;
			var data = new byte[width * height * components];
			for (int y = 0; y < height; y++)
				for (int x = 0; x < width; x++)
				{
					Color32 c = pixels[(height - 1 - y) * width + x];
					int i = (y * width + x) * components;
					data[i] = c.r;
					data[i + 1] = c.g;
					data[i + 2] = c.b;
					if (alpha)
						data[i + 3] = c.a;
				}
			return data;
		}
	}

	/// <summary>A render target: only its size is kept, as nothing is drawn here.</summary>
	public class RenderTexture : Texture
	{
		public static RenderTexture active { get; set; }

		public RenderTexture(int width, int height, int depth)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public Rect rect { get; private set; }

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
		{
			return new Sprite { texture = texture, rect = rect };
		}

		/// <summary>The blank art that stands for a sprite from Resources.</summary>
		internal static Sprite Placeholder()
		{
			return Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
		}
	}
}
