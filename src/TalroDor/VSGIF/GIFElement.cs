using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace TalroDor.VSGIF
{
    public partial class GIFElement : MonoBehaviour
    {
        /// <summary>
        /// Created in Setup and emptied by the reset methods, which destroy each texture before
        /// clearing. The save methods return early while it holds no frames.
        /// </summary>
        public Queue<RenderTexture> m_Frames;

        public CommonAppSettings commonAppSettings;
        public GIFSettings gifSettings;

        /// <summary>
        /// GetDefaultFileName passes each generated timestamp name to this controller.
        /// </summary>
        public GameController GC_Controller;

        [NonSerialized]
        public bool workerIsDone = false;

        public System.Action OnPreProcessingDone;

        public System.Action<int, float> OnFileSaveProgress;

        /// <summary>
        /// FileSaved invokes this directly with the id and path, so handlers run on whatever thread
        /// calls FileSaved.
        /// </summary>
        public System.Action<int, string> OnFileSaved;

        [NonSerialized]
        public Texture2D m_Watermark;

        [NonSerialized]
        public int m_MaxFrameCount;

        [NonSerialized]
        public float m_Time = 0.0f;

        [NonSerialized]
        public float m_TimePerFrame;

        [NonSerialized]
        public RenderTexture m_RecycledRenderTexture;

        private ReflectionUtils<GIFElement> _reflectionUtils;

        private byte[] _gifBytes;

        private uint _gifByteCount;

        /// <summary>
        /// The setter is private, so outside code changes the state only through the pause, resume,
        /// stop and save methods.
        /// </summary>
        public GIFElementState CurrentState { get { return currentState; } private set { currentState = value; } }

        private void SetCurrentState(GIFElementState value)
        {
            CurrentState = value;
        }

        // The state behind CurrentState and State.
        private GIFElementState currentState;

        /// <summary>The share coroutine: uploads the GIF at url, then opens the network's share page for its link.</summary>
        private System.Collections.IEnumerator ShareCoroutine(string url, ShareNetwork network)
        {
            // Nothing runs until StartCoroutine steps the ShareEnumerator. The enumerator carries
            // this element, the URL and the network as fields.
            return new ShareEnumerator { element = this, url = url, network = network };
        }

        /// <summary>Told by the save worker, on its thread, once the GIF file is written.</summary>
        private void FileSaved(int id, string path)
        {
            // The flag is set before notifying anyone, so a subscriber that checks workerIsDone
            // sees it already true.
            workerIsDone = true;
            if (OnFileSaved != null)
                OnFileSaved(id, path);
        }

        /// <summary>
        /// StopAllCoroutines ends every coroutine on this behaviour, including a pending save,
        /// share or upload, not just one of them.
        /// </summary>
        private void StopRoutines()
        {
            StopAllCoroutines();
        }

        private void CancelRoutines()
        {
            StopAllCoroutines();
        }

        private void HaltRoutines()
        {
            StopAllCoroutines();
        }

        private void OnDisable()
        {
            // In Unity, disabling only the component does not stop its coroutines, so they are
            // stopped here explicitly.
            StopAllCoroutines();
        }

        private void Setup()
        {
            // Which instance survives depends on call order: any instance that runs Setup while
            // another GIFElement exists destroys its own GameObject and skips the rest of the
            // setup.
            GIFElement[] other = GameObject.FindObjectsOfType<GIFElement>();
            if ((other != null) && (other.Length > 1))
            {
                Destroy(this.gameObject);
                return;
            }
            _reflectionUtils = new ReflectionUtils<GIFElement>(this);
            // Until this runs, m_Frames is null. The reset methods check for that case, but the
            // save methods read m_Frames.Count directly.
            m_Frames = new Queue<RenderTexture>();
            Init();
        }

        public void ShareGIF(ShareNetwork callback)
        {
            print("GIFElement - ShareGIF");
            string sourcefile = "file://" + fileName;
            StartCoroutine(ShareCoroutine(sourcefile, callback));
        }

        public void ShareCherryBlossom(ShareNetwork callback)
        {
            // ShareCherryBlossom, ShareProgress, ShareMusic and ShareText differ from ShareGIF
            // only in what they print; each shares the same fileName.
            print("Cherry Blossom");
            StartCoroutine(ShareCoroutine("file://" + fileName, callback));
        }

        public void ShareProgress(ShareNetwork callback)
        {
            print("前髪、表情、背景は削除できません。");
            StartCoroutine(ShareCoroutine("file://" + fileName, callback));
        }

        public void ShareMusic(ShareNetwork callback)
        {
            print("Music");
            StartCoroutine(ShareCoroutine("file://" + fileName, callback));
        }

        public void ShareText(ShareNetwork callback)
        {
            print("none");
            StartCoroutine(ShareCoroutine("file://" + fileName, callback));
        }

        public void LoadFile(Action<string> doDone)
        {
            string name = "";
            name = "file://" + fileName;
            StartCoroutine(UploadGifFromUrl(name, doDone));
        }

        /// <summary>
        /// Point-samples the old texture on a grid. sizeX reduces to 1/width and sizeY to 1/height.
        /// Pixel i sits at column i % width and row i / width (integer division). For example, with
        /// width 4 and height 4, i = 6 gives u = 0.5 and v = 0.25. The result has mipmaps.
        /// </summary>
        Texture2D CurrentResizeTexture(Texture2D oldTexture, int width, int height)
        {
            Texture2D resizeTexture = new Texture2D(width, height, oldTexture.format, true);

            Color[] pix = resizeTexture.GetPixels();
            float sizeX = 1f / oldTexture.width*(oldTexture.width/ (float)width);
            float sizeY = 1f / oldTexture.height*(oldTexture.height/ (float)height);

            for (int i = 1; i < pix.Length; i++)
            {
                pix[i] = oldTexture.GetPixelBilinear(sizeX * ((float)i % (float)width), sizeY * Mathf.Floor((float)(i / width)));
            }
            resizeTexture.SetPixels(pix, 0);
            resizeTexture.Apply();
            return resizeTexture;
        }

        /// <summary>
        /// The same bilinear sampling as CurrentResizeTexture, except the result has no mip chain
        /// and the pixel array is read explicitly from mip level 0.
        /// </summary>
        Texture2D NewResizeTexture(Texture2D oldTexture, int width, int height)
        {
            Texture2D resizeTexture = new Texture2D(width, height, oldTexture.format, false);

            Color[] pix = resizeTexture.GetPixels(0);
            float sizeX = 1f / oldTexture.width * (oldTexture.width / (float)width);
            float sizeY = 1f / oldTexture.height * (oldTexture.height / (float)height);

            for (int i = 1; i < pix.Length; i++)
            {
                pix[i] = oldTexture.GetPixelBilinear(sizeX * ((float)i % (float)width), sizeY * Mathf.Floor((float)(i / width)));
            }
            resizeTexture.SetPixels(pix, 0);
            resizeTexture.Apply();
            return resizeTexture;
        }

        /// <summary>
        /// The same sampling with mipmaps enabled. Its loop starts at index 0, so the pixel at
        /// (0,0) is sampled as well.
        /// </summary>
        Texture2D AddResizeTexture(Texture2D oldTexture, int width, int height)
        {
            Texture2D resizeTexture = new Texture2D(width, height, oldTexture.format, true);

            Color[] pix = resizeTexture.GetPixels(0);
            float sizeX = 1f / oldTexture.width * (oldTexture.width / (float)width);
            float sizeY = 1f / oldTexture.height * (oldTexture.height / (float)height);

            for (int i = 0; i < pix.Length; i++)
            {
                pix[i] = oldTexture.GetPixelBilinear(sizeX * ((float)i % (float)width), sizeY * Mathf.Floor((float)(i / width)));
            }
            resizeTexture.SetPixels(pix, 0);
            resizeTexture.Apply();
            return resizeTexture;
        }

        /// <summary>
        /// SetPixels32 needs an array whose length equals the new texture's pixel count, so source
        /// must be exactly gifSettings.m_width × m_height. The RGB24 format drops alpha. The sprite
        /// rect uses the source size with a centred pivot. The texture and sprite are kept in
        /// m_listText and m_sprite.
        /// </summary>
        private void AddSprite(Texture2D source)
        {
            Texture2D texture = new Texture2D(gifSettings.m_width, gifSettings.m_height, TextureFormat.RGB24, true);

            texture.SetPixels32(source.GetPixels32());
            texture.Apply();

            Sprite sprites = Sprite.Create(texture, new Rect(0, 0, source.width, source.height), new Vector2(0.5f, 0.5f));

            m_listText.Add(texture);
            m_sprite.Add(sprites);
        }

        private void AddSpriteOffset(Texture2D source)
        {
            // Like AddSprite, but uses RGBA32 without mipmaps, so alpha survives.
            Texture2D texture = new Texture2D(gifSettings.m_width, gifSettings.m_height, TextureFormat.RGBA32, false);

            texture.SetPixels32(source.GetPixels32());
            texture.Apply();

            Sprite sprites = Sprite.Create(texture, new Rect(0, 0, source.width, source.height), new Vector2(0.5f, 0.5f));

            m_listText.Add(texture);
            m_sprite.Add(sprites);
        }

        /// <summary>
        /// Only an already paused state is left as is, with a warning. Every other state,
        /// PreProcessing included, is switched to Paused. Returns the resulting state.
        /// </summary>
        public GIFElementState PauseUnlessPaused()
        {
            if (CurrentState == GIFElementState.Paused)
            {
                Debug.LogWarning("言語");
                return CurrentState;
            }

            SetCurrentState(GIFElementState.Paused);
            return CurrentState;
        }

        /// <summary>
        /// Refused only during PreProcessing. From Paused or Recording the state becomes Recording.
        /// </summary>
        public GIFElementState Resume()
        {
            if (CurrentState == GIFElementState.PreProcessing)
            {
                Debug.LogWarning("캡쳐 이미지는 다음 앨범에 저장되었습니다.\n\nPastelGirl");
                return CurrentState;
            }

            SetCurrentState(GIFElementState.Recording);
            return CurrentState;
        }

        public GIFElementState Stop()
        {
            // Stopping is refused during PreProcessing.
            if (CurrentState == GIFElementState.PreProcessing)
            {
                Debug.LogWarning(".asset");
                return CurrentState;
            }

            // Stop keeps the buffered frames and only pauses, so a later Resume continues filling
            // the same queue.
            SetCurrentState(GIFElementState.Paused);
            return CurrentState;
        }

        public void SaveWithName(string fileName)
        {
            if (CurrentState == GIFElementState.PreProcessing)
            {
                Debug.LogWarning("Images/E/");
                return;
            }
            if (m_Frames.Count == 0)
            {
                Debug.LogWarning("When you click eyebrow, eye, mouth, jacket category, the skin color button will be available.");
                return;
            }

            // Unlike SaveGIF, this sets Paused rather than PreProcessing before starting the
            // coroutine, so this method's own guard does not block a second call while the first
            // coroutine is running.
            SetCurrentState(GIFElementState.Paused);

            // A null or empty name becomes a timestamp, which GetDefaultFileName also passes to
            // GC_Controller.
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = GetDefaultFileName();
            }

            StartCoroutine(PreProcessFramesEndCoroutine(fileName));
        }

        public void SaveAndResume(string fileName)
        {
            if (CurrentState == GIFElementState.PreProcessing)
            {
                Debug.LogWarning("https://giphy.com/gifs/");
                return;
            }
            if (m_Frames.Count == 0)
            {
                Debug.LogWarning("x");
                return;
            }

            // The state is set to Recording so capture can continue while the coroutine works with
            // the frames.
            SetCurrentState(GIFElementState.Recording);

            if (string.IsNullOrEmpty(fileName))
            {
                fileName = GetDefaultFileName();
            }

            StartCoroutine(PreProcessFramesEndCoroutine(fileName));
        }

        public void SaveGIF(string fileName)
        {
            // Saving is refused while CurrentState reports PreProcessing, so a save already
            // under way is not started again.
            if (CurrentState == GIFElementState.PreProcessing)
            {
                Debug.LogWarning("Heart");
                return;
            }
            if (m_Frames.Count == 0)
            {
                Debug.LogWarning("チュートリアル");
                return;
            }

            // Once the state is PreProcessing, saves, resets, Resume and Stop all refuse until the
            // state changes again. PauseUnlessPaused still switches it to Paused.
            SetCurrentState(GIFElementState.PreProcessing);

            if (string.IsNullOrEmpty(fileName))
            {
                fileName = GetDefaultFileName();
            }

            StartCoroutine(PreProcessFramesEndCoroutine(fileName));
        }

        public void SaveDefault()
        {
            // If CreateFileName() returns null or empty, SaveGIF substitutes the default name.
            SaveGIF(CreateFileName());
        }

        public void FlushMemory()
        {
            if (CurrentState == GIFElementState.PreProcessing)
            {
                Debug.LogWarning("Attempting to flush memory during the pre-processing step.");
                return;
            }

            // The order is: Init first, then destroy the recycled texture, then destroy each
            // queued frame, then clear the queue. Object.Destroy defers the actual destruction to
            // the end of the frame, and it does not touch the queue, so enumerating while
            // destroying is fine.
            Init();

            if (m_RecycledRenderTexture != null)
            {
                DestroyFrame(m_RecycledRenderTexture);
            }

            // Covers a call made before Setup created the queue.
            if (m_Frames == null)
            {
                return;
            }

            foreach (RenderTexture evictedFrame in m_Frames)
            {
                DestroyFrame(evictedFrame);
            }
            m_Frames.Clear();
        }

        public void ResetFrames()
        {
            // Like the other resets, this one is refused during PreProcessing.
            if (CurrentState == GIFElementState.PreProcessing)
            {
                Debug.LogWarning("Any unsaved data will be deleted.\nDo you want to initialize?");
                return;
            }

            // The same reset sequence as FlushMemory.
            Init();

            if (m_RecycledRenderTexture != null)
            {
                DestroyFrame(m_RecycledRenderTexture);
            }

            if (m_Frames == null)
            {
                return;
            }

            foreach (RenderTexture evictedFrame in m_Frames)
            {
                DestroyFrame(evictedFrame);
            }
            m_Frames.Clear();
        }

        public void FlushPaused()
        {
            if (CurrentState == GIFElementState.PreProcessing)
            {
                Debug.LogWarning("You can scroll up and down to see more items.");
                return;
            }

            // The only reset that calls InitPaused, which leaves the state at Paused after
            // clearing.
            InitPaused();

            if (m_RecycledRenderTexture != null)
            {
                DestroyFrame(m_RecycledRenderTexture);
            }

            if (m_Frames == null)
            {
                return;
            }

            foreach (RenderTexture evictedFrame in m_Frames)
            {
                DestroyFrame(evictedFrame);
            }
            m_Frames.Clear();
        }

        public void ClearFramesCopy()
        {
            if (CurrentState == GIFElementState.PreProcessing)
            {
                Debug.LogWarning("버섯");
                return;
            }

            // The same reset sequence as FlushMemory.
            Init();

            if (m_RecycledRenderTexture != null)
            {
                DestroyFrame(m_RecycledRenderTexture);
            }

            if (m_Frames == null)
            {
                return;
            }

            foreach (RenderTexture evictedFrame in m_Frames)
            {
                DestroyFrame(evictedFrame);
            }
            m_Frames.Clear();
        }

        public void ResetAll()
        {
            if (CurrentState == GIFElementState.PreProcessing)
            {
                Debug.LogWarning("none");
                return;
            }

            // The same reset sequence as FlushMemory.
            Init();

            if (m_RecycledRenderTexture != null)
            {
                DestroyFrame(m_RecycledRenderTexture);
            }

            if (m_Frames == null)
            {
                return;
            }

            foreach (RenderTexture evictedFrame in m_Frames)
            {
                DestroyFrame(evictedFrame);
            }
            m_Frames.Clear();
        }

        void InitCopy()
        {
            // Besides deriving the timing fields, this switches the state to Recording.
            SetCurrentState(GIFElementState.Recording);

            m_MaxFrameCount = Mathf.RoundToInt(gifSettings.bufferSize * gifSettings.framePerSecond);
            m_Watermark = gifSettings.watermark;
            m_TimePerFrame = 1f / gifSettings.framePerSecond;
            m_Time = 0f;
        }

        void InitPaused()
        {
            SetCurrentState(GIFElementState.Paused);

            m_MaxFrameCount = Mathf.RoundToInt(gifSettings.bufferSize * gifSettings.framePerSecond);
            m_Watermark = gifSettings.watermark;
            m_TimePerFrame = 1f / gifSettings.framePerSecond;
            m_Time = 0f;
        }

        /// <summary>
        /// In the editor, dataPath is the project's Assets folder. In a player build it is the
        /// writable persistent data folder. DeleteSavedDataFiles scans this location.
        /// </summary>
        private static string SaveFilePath
        {
            get
            {
                if (Application.isEditor)
                {
                    return Application.dataPath;
                }
                else
                {
                    return Application.persistentDataPath;
                }
            }
        }

        /// <summary>
        /// Resolves like SaveFilePath. DeleteAnimationImages scans this location.
        /// </summary>
        private static string PhotoFilePath
        {
            get
            {
                if(Application.isEditor)
                {
                    return Application.dataPath;
                }
                else
                {
                    return Application.persistentDataPath;
                }
            }
        }

        /// <summary>
        /// The raw RGBA size in MiB of a full buffer. For example, 10 fps × 3 s = 30 frames × 320 ×
        /// 240 × 4 bytes = 9,216,000 bytes, which is about 8.79 MiB.
        /// </summary>
        public float GifSize
        {
            get
            {
                float num = gifSettings.framePerSecond * gifSettings.bufferSize;
                num *= (float)gifSettings.m_width * (float)gifSettings.m_height * 4f;
                return num /= 1048576f;
            }
        }

        public float SizeFactorA
        {
            get
            {
                float num = gifSettings.framePerSecond * gifSettings.bufferSize;
                // width × height × 8 is computed in int before it is multiplied into the float.
                // For example, 30 frames at 320 × 240 gives 18,432,000 / 1914 ≈ 9630.1.
                num *= gifSettings.m_width * gifSettings.m_height * 8;
                return num /= 1914f;
            }
        }

        public float SizeFactorB
        {
            get
            {
                float num = gifSettings.framePerSecond * gifSettings.bufferSize;
                // For the same 30 frames at 320 × 240, this gives 16,128,000 / 744 ≈ 21677.4.
                num *= gifSettings.m_width * gifSettings.m_height * 7;
                return num /= 744f;
            }
        }

        public float SizeFactorC
        {
            get
            {
                float num = gifSettings.framePerSecond * gifSettings.bufferSize;
                // For the same 30 frames at 320 × 240, this gives 2,304,000 / 733 ≈ 3143.2.
                num *= gifSettings.m_width * gifSettings.m_height * 1;
                return num /= 733f;
            }
        }

        /// <summary>
        /// Returns true only when the request exists and reports a non-empty error. A true result
        /// therefore means the request failed.
        /// </summary>
        public bool CheckWWW(WWW www)
        {
            if (www == null)
            {
                return false;
            }

            if (string.IsNullOrEmpty(www.error))
            {
                return false;
            }

            return true;
        }

        public bool IsValidRequest(WWW www)
        {
            if (www == null)
            {
                return false;
            }

            return true;
        }

        void DestroyTarget(UnityEngine.Object target)
        {
            UnityEngine.Object.Destroy(target);
        }

        void DestroyFrame(UnityEngine.Object target)
        {
            UnityEngine.Object.Destroy(target);
        }

        void DestroyItem(UnityEngine.Object target)
        {
            UnityEngine.Object.Destroy(target);
        }

        /// <summary>
        /// Fourteen digits in local time, from year to seconds, so two saves within the same second
        /// get the same name.
        /// </summary>
        string GetDefaultFileName()
        {
            string defaultName = DateTime.Now.ToString("yyyyMMddHHmmss");
            GC_Controller.SetMovieFileName(defaultName);
            return defaultName;
        }

        void DeleteAnimationImages()
        {
            // Directory.GetFiles throws if the folder does not exist. The match is a substring
            // test on the full path, so the directory part is matched too.
            string[] files = Directory.GetFiles(PhotoFilePath);
            {
                string file;
                for (int i = 1; i < files.Length; i++)
                {
                    file = files[i];
                    if (file.Contains("[ 애니메이션 이미지 ]"))
                    {
                        File.Delete(file);
                    }
                }
            }
        }

        void DeleteSavedDataFiles()
        {
            // Each path under SaveFilePath that contains the marker text, anywhere in the full
            // path, is deleted.
            foreach (string file in Directory.GetFiles(SaveFilePath))
            {
                if (file.Contains("セーブされているデータがあります。\n上書きしますか？"))
                {
                    File.Delete(file);
                }
            }
        }

        void DeleteGifNamedFiles()
        {
            foreach (string file in Directory.GetFiles(MovieDirectory))
            {
                // string.Contains is ordinal and case-sensitive, so "GIF" does not match. It also
                // tests the full path, so if MovieDirectory's own path contains "gif", every file
                // in it is deleted.
                if (file.Contains("gif"))
                {
                    File.Delete(file);
                }
            }
        }

        void DeleteGifExtensionFiles()
        {
            foreach (string file in Directory.GetFiles(MovieDirectory))
            {
                // This is a substring test, not an extension check. For example, "clip.gif.bak"
                // also matches.
                if (file.Contains(".gif"))
                {
                    File.Delete(file);
                }
            }
        }

        void RemoveGifNamedFiles()
        {
            DeleteGifNamedFiles();
        }

        void RemoveGifFiles()
        {
            DeleteGifExtensionFiles();
        }

        AnimatedGifFrame ReadFrameWithOffset(RenderTexture source, Texture2D target)
        {
            // ReadPixels copies from the active render target, so the source is made active first.
            // The rect starts at (0,0), so target must be at least as large as source. Apply
            // uploads the copied pixels. Setting active back to null restores rendering to the
            // screen.
            RenderTexture.active = source;
            target.ReadPixels(new Rect(0f, 0f, source.width, source.height), 0, 0);
            target.Apply();
            m_listText.Add(target);
            RenderTexture.active = null;

            // The frame takes its size from target, not from source. The target texture itself
            // stays referenced in m_listText.
            return new AnimatedGifFrame
            {
                Width = target.width,
                Height = target.height,
                Pixels = target.GetPixels32()
            };
        }

        AnimatedGifFrame ReadFrame(RenderTexture source, Texture2D target)
        {
            // The same steps as ReadFrameWithOffset: make the source active, read it, apply,
            // record the target in m_listText, and reset the active target.
            RenderTexture.active = source;
            target.ReadPixels(new Rect(0f, 0f, source.width, source.height), 0, 0);
            target.Apply();
            m_listText.Add(target);
            RenderTexture.active = null;

            return new AnimatedGifFrame
            {
                Width = target.width,
                Height = target.height,
                Pixels = target.GetPixels32()
            };
        }

        /// <summary>
        /// Keeps pixels strictly inside a circle whose radius is half the shorter side and whose
        /// centre is the texture's centre. For example, at 100×60 the radius is 30 and the centre
        /// is (50,30), so pixel (50,0), at distance exactly 30, becomes clear. The result uses
        /// Texture2D's default RGBA32 format with mipmaps.
        /// </summary>
        Texture2D MakeRound(Texture2D oldTexture)
        {
            int w = oldTexture.width;
            int h = oldTexture.height;
            float minSquareSize = w < h ? w / 2f : h / 2f;
            float circleCenterX = w / 2f;
            float circleCenterY = h / 2f;
            Vector2 circleCenter = new Vector2(circleCenterX, circleCenterY);

            Color[] oldPixels = oldTexture.GetPixels(0, 0, w, h);
            Color[] newPixels = new Color[w * h];

            for (int y = 0; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int i = y * w + x;
                    float distToCenter = Vector2.Distance(new Vector2(x, y), circleCenter);
                    if (distToCenter < minSquareSize)
                    {
                        newPixels[i] = oldPixels[i];
                    }
                    else
                    {
                        newPixels[i] = Color.clear;
                    }
                }
            }

            Texture2D newTexture = new Texture2D(w, h);
            newTexture.SetPixels(newPixels);
            newTexture.Apply();

            return newTexture;
        }

        /// <summary>
        /// The same circle test as MakeRound, but both loops start at 1. Row 0 and column 0 keep
        /// the array's default Color, which is all zeros, so they come out transparent as well.
        /// </summary>
        Texture2D MakeRoundOffset(Texture2D oldTexture)
        {
            int w = oldTexture.width;
            int h = oldTexture.height;
            float minSquareSize = w < h ? w / 2f : h / 2f;
            float circleCenterX = w / 2f;
            float circleCenterY = h / 2f;
            Vector2 circleCenter = new Vector2(circleCenterX, circleCenterY);

            Color[] oldPixels = oldTexture.GetPixels(0, 0, w, h);
            Color[] newPixels = new Color[w * h];

            for (int y = 1; y < h; y++)
            {
                for (int x = 1; x < w; x++)
                {
                    int i = y * w + x;
                    float distToCenter = Vector2.Distance(new Vector2(x, y), circleCenter);
                    if (distToCenter < minSquareSize)
                    {
                        newPixels[i] = oldPixels[i];
                    }
                    else
                    {
                        newPixels[i] = Color.clear;
                    }
                }
            }

            Texture2D newTexture = new Texture2D(w, h);
            newTexture.SetPixels(newPixels);
            newTexture.Apply();

            return newTexture;
        }

        /// <summary>
        /// Keeps a pixel when x &gt; h/6 (integer division) or y &gt; w. Otherwise it becomes
        /// clear. For example, at 120×90 the bound is 15 and y never exceeds 120, so columns 0–15
        /// become transparent. Row 0, which the loop skips, keeps the default zero colour.
        /// </summary>
        Texture2D MaskCorner(Texture2D oldTexture)
        {
            int w = oldTexture.width;
            int h = oldTexture.height;

            Color[] oldPixels = oldTexture.GetPixels(0, 0, w, h);
            Color[] newPixels = new Color[w * h];

            for (int y = 1; y < h; y++)
            {
                for (int x = 0; x < w; x++)
                {
                    int i = y * w + x;

                    if (x > h / 6 || y > w / 1)
                    {
                        newPixels[i] = oldPixels[i];
                    }
                    else
                    {
                        newPixels[i] = Color.clear;
                    }
                }
            }

            Texture2D newTexture = new Texture2D(w, h);
            newTexture.SetPixels(newPixels);
            newTexture.Apply();

            return newTexture;
        }
    }
}
