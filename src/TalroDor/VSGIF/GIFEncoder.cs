using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace TalroDor.VSGIF
{
    /// <summary>One captured frame: width, height and pixels, bottom row first as Texture2D.GetPixels32 gives them.</summary>
    public class AnimatedGifFrame
    {
        public int Width;
        public int Height;
        public Color32[] Pixels;
    }

    /// <summary>
    /// Writes a GIF89a file: one colour table (median cut over the frames' colours), the loop count, then
    /// each frame with its delay as LZW-compressed indices. Calls, in order: Start(path),
    /// WriteHeader(frames), AddFrame(frame) for each frame, Finish().
    /// </summary>
    public class GIFEncoder
    {
        readonly int repeat;
        readonly int quality;
        int delay;
        Color32[] watermark;
        int watermarkWidth, watermarkHeight;
        Stream output;
        Color32[] palette;
        int paletteBits;
        int[] lookup;

        /// <param name="repeat">-1 plays once, 0 loops forever, n plays n more times.</param>
        /// <param name="quality">1 reads every pixel into the colour table, n every n-th.</param>
        public GIFEncoder(int repeat, int quality)
        {
            this.repeat = repeat;
            this.quality = Math.Max(1, quality);
        }

        /// <summary>Time each frame is shown, in milliseconds.</summary>
        public void SetDelay(int milliseconds)
        {
            delay = milliseconds;
        }

        /// <summary>Reads the watermark's pixels now, on the calling (main) thread; it is drawn in each frame's bottom-right corner.</summary>
        public void SetWatermark(Texture2D texture)
        {
            if (texture == null)
                return;
            watermark = texture.GetPixels32();
            watermarkWidth = texture.width;
            watermarkHeight = texture.height;
        }

        public void Start(string path)
        {
            output = new FileStream(path, FileMode.Create, FileAccess.Write);
        }

        /// <summary>Draws the watermark into the frames, makes the colour table from them and writes the file's header.</summary>
        public void WriteHeader(ref List<AnimatedGifFrame> frames)
        {
            int[] counts = new int[32768];
            long[] sums = new long[32768 * 3];
            foreach (AnimatedGifFrame frame in frames)
            {
                DrawWatermark(frame);
                for (int i = 0; i < frame.Pixels.Length; i += quality)
                {
                    Color32 c = frame.Pixels[i];
                    int key = Key(c);
                    counts[key]++;
                    sums[key * 3] += c.r;
                    sums[key * 3 + 1] += c.g;
                    sums[key * 3 + 2] += c.b;
                }
            }
            MakePalette(counts, sums);

            Write("GIF89a");
            WriteShort(frames[0].Width);
            WriteShort(frames[0].Height);
            output.WriteByte((byte)(0xF0 | (paletteBits - 1)));
            output.WriteByte(0);
            output.WriteByte(0);
            for (int i = 0; i < 1 << paletteBits; i++)
            {
                Color32 c = i < palette.Length ? palette[i] : new Color32(0, 0, 0, 255);
                output.WriteByte(c.r);
                output.WriteByte(c.g);
                output.WriteByte(c.b);
            }
            if (repeat >= 0)
            {
                output.Write(new byte[] { 0x21, 0xFF, 11 }, 0, 3);
                Write("NETSCAPE2.0");
                output.Write(new byte[] { 3, 1 }, 0, 2);
                WriteShort(repeat);
                output.WriteByte(0);
            }
        }

        /// <summary>Writes one frame: its delay, then its pixels top row first as indices into the colour table.</summary>
        public void AddFrame(AnimatedGifFrame frame)
        {
            int width = frame.Width, height = frame.Height;
            output.Write(new byte[] { 0x21, 0xF9, 4, 0 }, 0, 4);
            WriteShort((int)Math.Round(delay / 10f));
            output.Write(new byte[] { 0, 0, 0x2C }, 0, 3);
            WriteShort(0);
            WriteShort(0);
            WriteShort(width);
            WriteShort(height);
            output.WriteByte(0);

            byte[] indices = new byte[width * height];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    indices[y * width + x] = Index(frame.Pixels[(height - 1 - y) * width + x]);
            WriteLzw(indices, Math.Max(2, paletteBits));
        }

        public void Finish()
        {
            output.WriteByte(0x3B);
            output.Dispose();
        }

        void DrawWatermark(AnimatedGifFrame frame)
        {
            if (watermark == null)
                return;
            int left = frame.Width - watermarkWidth;
            for (int y = 0; y < watermarkHeight && y < frame.Height; y++)
                for (int x = Math.Max(0, -left); x < watermarkWidth; x++)
                {
                    Color32 w = watermark[y * watermarkWidth + x];
                    int i = y * frame.Width + left + x;
                    Color32 p = frame.Pixels[i];
                    frame.Pixels[i] = new Color32(Blend(p.r, w.r, w.a), Blend(p.g, w.g, w.a), Blend(p.b, w.b, w.a), p.a);
                }
        }

        static byte Blend(byte under, byte over, byte alpha)
        {
            return (byte)((under * (255 - alpha) + over * alpha) / 255);
        }

        /// <summary>A colour reduced to 5 bits a channel.</summary>
        static int Key(Color32 c)
        {
            return (c.r >> 3) << 10 | (c.g >> 3) << 5 | c.b >> 3;
        }

        static int Channel(int key, int channel)
        {
            return (key >> (10 - 5 * channel)) & 31;
        }

        /// <summary>Median cut: splits the box of colours with the widest channel at its weighted median until there are 256 boxes; each box gives the mean of its colours.</summary>
        void MakePalette(int[] counts, long[] sums)
        {
            var boxes = new List<List<int>> { new List<int>() };
            for (int key = 0; key < counts.Length; key++)
                if (counts[key] > 0)
                    boxes[0].Add(key);
            while (boxes.Count < 256)
            {
                int best = -1, bestChannel = 0, bestRange = 0;
                for (int b = 0; b < boxes.Count; b++)
                    for (int ch = 0; ch < 3; ch++)
                    {
                        int min = 31, max = 0;
                        foreach (int key in boxes[b])
                        {
                            min = Math.Min(min, Channel(key, ch));
                            max = Math.Max(max, Channel(key, ch));
                        }
                        if (max - min > bestRange)
                        {
                            best = b;
                            bestChannel = ch;
                            bestRange = max - min;
                        }
                    }
                if (best < 0)
                    break;
                List<int> box = boxes[best];
                box.Sort((a, c) => Channel(a, bestChannel).CompareTo(Channel(c, bestChannel)));
                long total = 0, sum = 0;
                foreach (int key in box)
                    total += counts[key];
                int split = 1;
                while (split < box.Count - 1 && (sum += counts[box[split - 1]]) * 2 < total)
                    split++;
                boxes[best] = box.GetRange(0, split);
                boxes.Add(box.GetRange(split, box.Count - split));
            }

            palette = new Color32[boxes.Count];
            for (int b = 0; b < boxes.Count; b++)
            {
                long r = 0, g = 0, bl = 0, n = 0;
                foreach (int key in boxes[b])
                {
                    r += sums[key * 3];
                    g += sums[key * 3 + 1];
                    bl += sums[key * 3 + 2];
                    n += counts[key];
                }
                if (n > 0)
                    palette[b] = new Color32((byte)(r / n), (byte)(g / n), (byte)(bl / n), 255);
            }
            paletteBits = 1;
            while (1 << paletteBits < palette.Length)
                paletteBits++;
            lookup = new int[32768];
            for (int i = 0; i < lookup.Length; i++)
                lookup[i] = -1;
        }

        /// <summary>The nearest colour of the table, kept per 5-bit colour once found.</summary>
        byte Index(Color32 c)
        {
            int key = Key(c);
            if (lookup[key] < 0)
            {
                int best = 0, bestDistance = int.MaxValue;
                for (int i = 0; i < palette.Length; i++)
                {
                    int dr = palette[i].r - c.r, dg = palette[i].g - c.g, db = palette[i].b - c.b;
                    int distance = dr * dr + dg * dg + db * db;
                    if (distance < bestDistance)
                    {
                        best = i;
                        bestDistance = distance;
                    }
                }
                lookup[key] = best;
            }
            return (byte)lookup[key];
        }

        /// <summary>GIF's LZW: variable code width up to 12 bits, a clear code when the table is full, 255-byte sub-blocks.</summary>
        void WriteLzw(byte[] indices, int minCodeSize)
        {
            output.WriteByte((byte)minCodeSize);
            int clear = 1 << minCodeSize, end = clear + 1, next = end + 1, size = minCodeSize + 1;
            var table = new Dictionary<int, int>();
            byte[] block = new byte[255];
            int length = 0, bits = 0, bitCount = 0;

            void Put(int code)
            {
                bits |= code << bitCount;
                bitCount += size;
                while (bitCount >= 8)
                {
                    block[length++] = (byte)bits;
                    bits >>= 8;
                    bitCount -= 8;
                    if (length == 255)
                    {
                        output.WriteByte(255);
                        output.Write(block, 0, 255);
                        length = 0;
                    }
                }
            }

            Put(clear);
            int prefix = indices[0];
            for (int i = 1; i < indices.Length; i++)
            {
                int key = prefix << 8 | indices[i];
                if (table.TryGetValue(key, out int code))
                {
                    prefix = code;
                    continue;
                }
                Put(prefix);
                if (next < 4096)
                {
                    table[key] = next++;
                    if (next > 1 << size && size < 12)
                        size++;
                }
                else
                {
                    Put(clear);
                    table.Clear();
                    next = end + 1;
                    size = minCodeSize + 1;
                }
                prefix = indices[i];
            }
            Put(prefix);
            if (next == 1 << size && size < 12)
                size++;
            Put(end);
            if (bitCount > 0)
                block[length++] = (byte)bits;
            if (length > 0)
            {
                output.WriteByte((byte)length);
                output.Write(block, 0, length);
            }
            output.WriteByte(0);
        }

        void Write(string ascii)
        {
            foreach (char c in ascii)
                output.WriteByte((byte)c);
        }

        void WriteShort(int value)
        {
            output.WriteByte((byte)value);
            output.WriteByte((byte)(value >> 8));
        }
    }
}
