using UnityEngine;

namespace TalroDor.VSGIF
{
    /// <summary>
    /// Feeds the GIFElement's buffer: while enabled and the element records, it takes a frame of the GIF's size
    /// every 1 / framePerSecond seconds. Once the buffer holds bufferSize seconds of frames, the oldest frame is
    /// reused for the newest.
    /// </summary>
    public class Recorder : MonoBehaviour
    {
        private void Update()
        {
            GIFElement element = Record.Element;
            if (element == null || element.State != GIFElementState.Recording)
                return;

            element.m_Time += Time.unscaledDeltaTime;
            if (element.m_Time < element.m_TimePerFrame)
                return;
            element.m_Time -= element.m_TimePerFrame;

            RenderTexture frame = element.m_Frames.Count >= element.m_MaxFrameCount
                ? element.m_Frames.Dequeue()
                : new RenderTexture(element.gifSettings.m_width, element.gifSettings.m_height, 0);
            element.m_Frames.Enqueue(frame);
        }
    }
}
