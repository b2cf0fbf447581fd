using System;
using System.Threading;
using UnityEngine;

namespace TalroDor.VSGIF
{
    /// <summary>
    /// The recorder's settings: frame size, frames per second, seconds kept in the buffer, loop count
    /// (-1 plays once, 0 loops forever), colour-table quality (1 samples every pixel, n every n-th),
    /// watermark, the upload account and the encoding thread's priority. GIFElement.Setup bounds them by
    /// their Range and MinValue attributes.
    /// </summary>
    [Serializable]
    public class GIFSettings
    {
        [MinValue(8)] public int m_width = 270;
        [MinValue(8)] public int m_height = 480;
        [Range(1, 30)] public int framePerSecond = 15;
        [MinValue(0.1f)] public float bufferSize = 5f;
        [MinValue(-1)] public int repeat = 0;
        [Range(1, 100)] public int quality = 15;
        public Texture2D watermark;
        public string giphyKey = string.Empty;
        public string username = string.Empty;
        public ThreadPriority WorkerPriority = ThreadPriority.BelowNormal;
    }

    /// <summary>The text shared with a GIF's link.</summary>
    [Serializable]
    public class CommonAppSettings
    {
        public string ShareText = string.Empty;
        public string shareTextBeforeUrl = string.Empty;
    }

    /// <summary>The upload service's answer: data.id names the uploaded GIF.</summary>
    [Serializable]
    public class GiphyJson
    {
        public GiphyData data;
    }

    [Serializable]
    public class GiphyData
    {
        public string id;
    }
}
