using System;
using System.Collections;
using UnityEngine;

namespace TalroDor.VSGIF
{
    /// <summary>
    /// The GIF recorder's static face over the scene's GIFElement. DOReset empties the buffer, DORec starts
    /// recording (or pauses a running one), DOSave writes the buffer to a GIF file on a worker thread and throws
    /// when there is nothing to save. OnSavedGIFEvent tells Saving when the encoding starts and Done, on the main
    /// thread, once the file is written. DOShare shares the saved GIF on a network and raises OnShareGIFEvent.
    /// </summary>
    public static class Record
    {
        public static event Action OnStartRecord;
        public static event Action OnPauseRecord;
        public static event Action OnResetCurrentRecord;
        public static event Action OnShareGIFEvent;
        public static event Action<RecorderState> OnSavedGIFEvent;


        static GIFElement element;

        internal static GIFElement Element
        {
            get
            {
                if (element == null)
                    element = UnityEngine.Object.FindObjectOfType<GIFElement>();
                return element;
            }
        }

        public static void DOReset()
        {
            Element.FlushMemory();
            if (OnResetCurrentRecord != null)
                OnResetCurrentRecord();
        }

        public static void DORec()
        {
            if (Element.State == GIFElementState.Recording)
            {
                Element.Pause();
                if (OnPauseRecord != null)
                    OnPauseRecord();
            }
            else
            {
                Element.Record();
                if (OnStartRecord != null)
                    OnStartRecord();
            }
        }

        public static void DOSave()
        {
            Element.Save();
            if (Element.State != GIFElementState.PreProcessing)
                throw new InvalidOperationException("The GIF was not saved.");
            if (OnSavedGIFEvent != null)
                OnSavedGIFEvent(RecorderState.Saving);
            Element.StartCoroutine(WaitForFile(Element));
        }

        public static void DOShare(ShareNetwork network)
        {
            Element.ShareGIF(network);
            if (OnShareGIFEvent != null)
                OnShareGIFEvent();
        }

        static IEnumerator WaitForFile(GIFElement recorder)
        {
            while (!recorder.workerIsDone)
                yield return null;
            if (OnSavedGIFEvent != null)
                OnSavedGIFEvent(RecorderState.Done);
        }
    }
}
