/*
 * Runs a GIF capture component in Unity. It tracks a recording state, writes capture settings,
 * releases captured frames and starts coroutines that save, upload or share the result. The Setup
 * methods write width, height, frame rate, buffer length, repeat and quality into gifSettings
 * through _reflectionUtils, then call Init or InitRecording, which derive the frame cap and the
 * time per frame from those settings. Most public methods first check for one particular state
 * and, if it is active, log a warning and change nothing. Save switches to PreProcessing and hands
 * the queued RenderTexture frames to a coroutine. Awake must run before the setup and save calls,
 * because it creates _reflectionUtils and the frame queue.
 */
using System.IO;
using System.Linq.Expressions;
using UnityEngine;
using System.Collections.Generic;

namespace TalroDor.VSGIF
{
	public partial class GIFElement : MonoBehaviour
	{
		/// <summary>
		/// ReadFrameCopy and CopyFrame add each texture they read back to this list. NonSerialized
		/// keeps Unity from saving it.
		/// </summary>
		[System.NonSerialized]
		public List<Texture2D> m_listText = new List<Texture2D>();
		[System.NonSerialized]
		public List<Sprite> m_sprite = new List<Sprite>();
		private string fileName = string.Empty;

		// State
		public GIFElementState State
		{
			get
			{
				return currentState;
			}
			private set
			{
				currentState = value;
			}
		}

		public float EstimatedMemoryUse
		{
			get
			{
				// Estimated memory is fps × seconds × width × height × 5 / 14. At 15 fps, 3 s and
				// 320×200, that is 45 × 320000 / 14 ≈ 1,028,571.
				float result = gifSettings.framePerSecond * gifSettings.bufferSize;
				result *= gifSettings.m_width * gifSettings.m_height * 5;
				result /= 14f;
				return result;
			}
		}

		private static string MovieDirectory
		{
			get
			{
				// In the editor, files go under the project's Assets folder.
				if (Application.isEditor)
				{
					return Application.dataPath;
				}

				if (Application.platform == RuntimePlatform.Android)
				{
					// Keeps persistentDataPath up to "/Android", for example /storage/emulated/0,
					// then appends a Movies subfolder. If the path lacked "/Android", IndexOf
					// would give -1 and Substring would throw.
					string path = Application.persistentDataPath.Substring(0, Application.persistentDataPath.IndexOf("/Android")) + "/PastelGirl/Movies";
					DirectoryInfo directory = new DirectoryInfo(path);
					// The folder is created on first use, so callers can list or write files
					// without checking.
					if (!directory.Exists)
						directory.Create();
					return path;
				}

				return Application.persistentDataPath;
			}
		}

		// Functions
		private Texture2D CropCircle(Texture2D texture)
		{
			int width = texture.width;
			int height = texture.height;
			// The radius is half the shorter side, and a pixel survives only if it is strictly
			// closer than that to the centre. At 100×60, the radius is 30 and the centre is
			// (50,30), so pixel (50,0) at distance 30 is cleared.
			float radius = (width < height) ? (width / 2f) : (height / 2f);
			float centerX = width / 2f;
			float centerY = height / 2f;
			Vector2 center = new Vector2(centerX, centerY);
			Color[] source = texture.GetPixels(0, 0, width, height);
			Color[] result = new Color[width * height];
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					// Row-major index, matching the order of GetPixels: row 0 is the bottom row.
					int index = y * width + x;
					float distance = Vector2.Distance(new Vector2(x, y), center);
					if (distance < radius)
					{
						result[index] = source[index];
					}
					else
					{
						result[index] = Color.clear;
					}
				}
			}
			// A new texture is returned and the input is left unchanged; the caller must destroy
			// the result.
			Texture2D cropped = new Texture2D(width, height);
			cropped.SetPixels(result);
			cropped.Apply();
			return cropped;
		}

		private Texture2D ClearLowerLeft(Texture2D texture)
		{
			int width = texture.width;
			int height = texture.height;
			Color[] source = texture.GetPixels(0, 0, width, height);
			Color[] result = new Color[width * height];
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					int index = y * width + x;
					// Integer halves compare x with half the height and y with half the width. At
					// 100 wide by 60 high, a pixel is cleared only when x ≤ 30 and y ≤ 50.
					if (x > height / 2 || y > width / 2)
					{
						result[index] = source[index];
					}
					else
					{
						result[index] = Color.clear;
					}
				}
			}
			Texture2D cleared = new Texture2D(width, height);
			cleared.SetPixels(result);
			cleared.Apply();
			return cleared;
		}

		private void DestroyResource(Object target)
		{
			// Object.Destroy is deferred until after the current Update loop, so the target stays
			// usable for the rest of this frame.
			Destroy(target);
		}

		private void DestroyAsset(Object target)
		{
			Destroy(target);
		}

		private void Cleanup()
		{
			FlushMemory();
		}

		private void CleanupAll()
		{
			FlushMemory();
		}

		private void Init()
		{
			State = GIFElementState.Paused;
			// Frame cap is bufferSize × fps rounded, so 3 s at 15 fps allows 45 frames.
			m_MaxFrameCount = Mathf.RoundToInt( gifSettings.bufferSize * gifSettings.framePerSecond );
			m_Watermark = gifSettings.watermark;
			// A framePerSecond of 0 gives positive infinity here, since float division by zero
			// does not throw.
			m_TimePerFrame = 1f / gifSettings.framePerSecond;
			m_Time = 0f;
		}

		private void InitRecording()
		{
			// Same derivation as Init, but it leaves the component Recording, so capture begins
			// without a separate call.
			State = GIFElementState.Recording;
			m_MaxFrameCount = Mathf.RoundToInt( gifSettings.bufferSize * gifSettings.framePerSecond );
			m_Watermark = gifSettings.watermark;
			m_TimePerFrame = 1f / gifSettings.framePerSecond;
			m_Time = 0f;
		}

		public void SetupAndRecord(
			bool setHeight,
			int width,
			int height,
			int framePerSecond,
			float bufferSize,
			int repeat,
			int quality
		)
		{
			// While Saving, the call is refused and all settings stay as they were.
			if(State == GIFElementState.Saving)
			{
				UnityEngine.Debug.LogWarning("NAAKKCBODMA");
				return;
			}
			
			FlushMemory();
			// Each selector is an expression tree that names the gifSettings member for
			// _reflectionUtils to write.
			_reflectionUtils.SetAtLeast((GIFElement x) => x.gifSettings.m_width, width);
		
			if( setHeight )
			{
				// Builds x.gifSettings.<property> by hand, finding the property through its getter
				// method's name. If GetMethod finds nothing, Expression.Property throws
				// ArgumentNullException.
				ParameterExpression element = Expression.Parameter(typeof(GIFElement), "x");
				Expression<System.Func<GIFElement, int>> heightSelector = Expression.Lambda<System.Func<GIFElement, int>>(
					Expression.Property(Expression.Field(element, "gifSettings"), typeof(GIFSettings).GetMethod("PAPMNLLCMFN", new System.Type[0])),
					element);
				_reflectionUtils.SetAtLeast(heightSelector, height);
			}
			
			_reflectionUtils.SetClamped((GIFElement x) => x.gifSettings.framePerSecond, framePerSecond);
			_reflectionUtils.SetAtLeast((GIFElement x) => x.gifSettings.bufferSize, bufferSize);
			_reflectionUtils.SetAtLeast((GIFElement x) => x.gifSettings.repeat, repeat);
			_reflectionUtils.SetClamped((GIFElement x) => x.gifSettings.quality, quality);
			
			InitRecording();
		}

		public void SetupAndStart(
			bool setHeight,
			int width,
			int height,
			int framePerSecond,
			float bufferSize,
			int repeat,
			int quality
		)
		{
			if(State == GIFElementState.Uploading)
			{
				UnityEngine.Debug.LogWarning("Restore Purchase");
				return;
			}
			
			// Unlike the other setups, this one releases the frames through ClearFrames. That call
			// itself returns early during PreProcessing and otherwise runs Init.
			ClearFrames();
			_reflectionUtils.SetAtLeast((GIFElement x) => x.gifSettings.m_width, width);
		
			if( setHeight )
			{
				ParameterExpression element = Expression.Parameter(typeof(GIFElement), "x");
				Expression<System.Func<GIFElement, int>> heightSelector = Expression.Lambda<System.Func<GIFElement, int>>(
					Expression.Property(Expression.Field(element, "gifSettings"), typeof(GIFSettings).GetMethod("GGMNHMJGIAJ", new System.Type[0])),
					element);
				_reflectionUtils.SetAtLeast(heightSelector, height);
			}
			
			_reflectionUtils.SetClamped((GIFElement x) => x.gifSettings.framePerSecond, framePerSecond);
			_reflectionUtils.SetAtLeast((GIFElement x) => x.gifSettings.bufferSize, bufferSize);
			_reflectionUtils.SetAtLeast((GIFElement x) => x.gifSettings.repeat, repeat);
			_reflectionUtils.SetClamped((GIFElement x) => x.gifSettings.quality, quality);
			
			// Ends Paused, so recording waits for StartRecording or Record.
			Init();
		}

		public void Setup(
			bool setHeight,
			int width,
			int height,
			int framePerSecond,
			float bufferSize,
			int repeat,
			int quality
		)
		{
			if(State == GIFElementState.PreProcessing)
			{
				UnityEngine.Debug.LogWarning("Attempting to setup the component during the pre-processing step.");
				return;
			}
			
			FlushMemory();
			_reflectionUtils.SetAtLeast((GIFElement x) => x.gifSettings.m_width, width);
			// When setHeight is false, the existing height is kept.
			if( setHeight )
				_reflectionUtils.SetAtLeast((GIFElement x) => x.gifSettings.m_height, height);
			_reflectionUtils.SetClamped((GIFElement x) => x.gifSettings.framePerSecond, framePerSecond);
			_reflectionUtils.SetAtLeast((GIFElement x) => x.gifSettings.bufferSize, bufferSize);
			_reflectionUtils.SetAtLeast((GIFElement x) => x.gifSettings.repeat, repeat);
			_reflectionUtils.SetClamped((GIFElement x) => x.gifSettings.quality, quality);
			Init();
		}

		public void ClearFrames()
		{
			if(State == GIFElementState.PreProcessing)
			{
				UnityEngine.Debug.LogWarning("button share is icon");
				return;
			}

			// Init runs before the frames are released, so the state and counters are reset even
			// when no frames exist.
			Init();

			if (m_RecycledRenderTexture != null)
			{
				DestroyResource(m_RecycledRenderTexture);
			}

			// m_Frames is null until Awake has run.
			if (m_Frames == null)
			{
				return;
			}

			foreach (RenderTexture frame in m_Frames)
			{
				DestroyFrame(frame);
			}

			// Clearing after destroying means the queue keeps no destroyed textures.
			m_Frames.Clear();
		}

		public GIFElementState StartRecording()
		{
			if(State == GIFElementState.PreProcessing)
			{
				UnityEngine.Debug.LogWarning("Bear");
				return State;
			}

			// The state is returned so the caller can tell whether the request was refused.
			State = GIFElementState.Recording;
			return State;
		}

		public GIFElementState Record()
		{
			if(State == GIFElementState.PreProcessing)
			{
				UnityEngine.Debug.LogWarning("Attempting to resume recording during the pre-processing step.");
				return State;
			}
			
			State = GIFElementState.Recording;
			return State;
		}

		public GIFElementState ResumeRecording()
		{
			// This pair guards against Uploading instead of PreProcessing.
			if(State == GIFElementState.Uploading)
			{
                UnityEngine.Debug.LogWarning("セーブしてないデータは全て削除されます。\n初期化しますか？");
				return State;
			}

			State = GIFElementState.Recording;
			return State;
		}

		public GIFElementState ContinueRecording()
		{
			if(State == GIFElementState.Uploading)
			{
				UnityEngine.Debug.LogWarning("InAppC");
				return State;
			}

			State = GIFElementState.Recording;
			return State;
		}

		public GIFElementState Pause()
		{
			if(State == GIFElementState.PreProcessing)
			{
				UnityEngine.Debug.LogWarning("Attempting to pause recording during the pre-processing step. The recorder is automatically paused when pre-processing.");
				return State;
			}

			State = GIFElementState.Paused;
			return State;
		}
		
		public GIFElementState Hold()
		{
			if(State == GIFElementState.PreProcessing)
			{
                UnityEngine.Debug.LogWarning("欲しい数だけアイテムボタンをタッチすると特定位置にセットされます。\nその後、ドラッグ＆ドロップで配置して下さい。");
				return State;
			}

			State = GIFElementState.Paused;
			return State;
		}

        /// <summary>
        /// A null request or one with an error yields false.
        /// </summary>
        public bool IsLoaded(WWW www)
        {
            if (www == null) return false;

            // Only the error text is checked, so a request that has not finished and has no error
            // also returns true.
            if (string.IsNullOrEmpty(www.error)) return true;

            return false;
        }

        // Public methods
        public void Save()
		{
			Save(CreateFileName());
		}
		
		public void Save( string filename )
		{
			if(State == GIFElementState.PreProcessing)
			{
				UnityEngine.Debug.LogWarning("Attempting to save during the pre-processing step.");
				return;
			}
			
			if( m_Frames.Count == 0 )
			{
				UnityEngine.Debug.LogWarning("Nothing to save. Maybe you forgot to start the recorder ?");
				return;
			}
			
			// The state changes before the coroutine starts, so guarded calls made while the
			// frames are processed are refused.
			State = GIFElementState.PreProcessing;
			
			if( string.IsNullOrEmpty( filename ) )
			{
				filename = CreateFileName();
			}

			// Processing continues over later frames; this method returns at once.
			StartCoroutine(PreProcessFramesEndCoroutine(filename));
		}

		public void SaveDefaultCopy()
		{
			// Calls SaveGIF directly, skipping the state check and the empty-frames check that
			// Save performs.
			SaveGIF(CreateFileName());
		}

		// FileName
		private string CreateFileName()
		{
			// 14 digits on a 24-hour clock, so two names made in the same second are equal. The
			// name is also passed to GC_Controller.SetMovieFileName.
			string name = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            GC_Controller.SetMovieFileName(name);

			return name;
		}

		private string CreateSeparatorName()
		{
			string name = System.DateTime.Now.ToString("yyyyMMddHHmmss");
			GC_Controller.SetMovieFileName(name);

			return name;
		}
		
		private void DeleteLoopFiles()
		{
			// Lists only the files directly inside the folder, not subfolders.
			string[] files = Directory.GetFiles(MovieDirectory);
			
			for(int index = 0; index < files.Length; ++index)
			{
				string file = files[index];
				// The case-sensitive match runs on the full path, the directory part included.
				if( file.Contains("NETSCAPE2.0") )
				{
					File.Delete(file);
				}
			}
		}

		public void UploadGifToGiphy(System.Action<string> callback)
		{
			string path = string.Empty;
			path = "file://" + fileName;

			// The callback is handed to the coroutine and runs whenever it calls it, not before
			// this method returns.
			StartCoroutine(UploadGifFromUrl(path, callback));
		}

		public void ShareSaveData(ShareNetwork callback)
		{
			// print writes to the Unity log through Debug.Log. All three share methods start the
			// same coroutine.
			print("file://");

            StartCoroutine(ShareCoroutine("file://" + fileName, callback));
		}

		public void ShareConfirm(ShareNetwork callback)
		{
			print("Tutorial");

            StartCoroutine(ShareCoroutine("file://" + fileName, callback));
        }

		public void ShareRecord(ShareNetwork callback)
		{
			print("EXTRA_TEXT");

            StartCoroutine(ShareCoroutine("file://" + fileName, callback));
        }

		private AnimatedGifFrame ReadFrameCopy(RenderTexture source, Texture2D target)
		{
			// ReadPixels reads from RenderTexture.active, so the source is made active, and active
			// is reset to null afterwards. The target must be at least as large as the source.
			RenderTexture.active = source;
			target.ReadPixels(new Rect(0f, 0f, source.width, source.height), 0, 0);
			target.Apply();
			// The list keeps a reference to target, and the frame gets its own pixel array from
			// GetPixels32.
			m_listText.Add(target);
			RenderTexture.active = null;
			
			return new AnimatedGifFrame
			{
				Width		= target.width,
				Height		= target.height,
				Pixels		= target.GetPixels32()
			};
		}

		private AnimatedGifFrame CopyFrame(RenderTexture source, Texture2D target)
		{
			RenderTexture.active = source;
			target.ReadPixels(new Rect(0f, 0f, source.width, source.height), 0, 0);
			target.Apply();
			m_listText.Add(target);
			RenderTexture.active = null;
			
			return new AnimatedGifFrame
			{
				Width		= target.width,
				Height		= target.height,
				Pixels		= target.GetPixels32()
			};
		}

		private Texture2D CropCircleSmall(Texture2D texture)
		{
			int width = texture.width;
			int height = texture.height;
			float radius = (width < height) ? (width / 2f) : (height / 2f);
			float centerX = width / 2f;
			float centerY = height / 2f;
			Vector2 center = new Vector2(centerX, centerY);
			Color[] source = texture.GetPixels(0, 0, width, height);
			Color[] result = new Color[width * height];
			// Starting at 1 leaves row 0 and column 0 at default(Color), which equals Color.clear.
			// Those pixels lie at least a radius from the centre, so the output matches
			// CropCircle.
			for (int y = 1; y < height; y++)
			{
				for (int x = 1; x < width; x++)
				{
					int index = y * width + x;
					float distance = Vector2.Distance(new Vector2(x, y), center);
					if (distance < radius)
					{
						result[index] = source[index];
					}
					else
					{
						result[index] = Color.clear;
					}
				}
			}
			Texture2D cropped = new Texture2D(width, height);
			cropped.SetPixels(result);
			cropped.Apply();
			return cropped;
		}

		private Texture2D CropCircleLarge(Texture2D texture)
		{
			int width = texture.width;
			int height = texture.height;
			// Same masking as CropCircle, pixel for pixel.
			float radius = (width < height) ? (width / 2f) : (height / 2f);
			float centerX = width / 2f;
			float centerY = height / 2f;
			Vector2 center = new Vector2(centerX, centerY);
			Color[] source = texture.GetPixels(0, 0, width, height);
			Color[] result = new Color[width * height];
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					int index = y * width + x;
					float distance = Vector2.Distance(new Vector2(x, y), center);
					if (distance < radius)
					{
						result[index] = source[index];
					}
					else
					{
						result[index] = Color.clear;
					}
				}
			}
			Texture2D cropped = new Texture2D(width, height);
			cropped.SetPixels(result);
			cropped.Apply();
			return cropped;
		}

		private void OnEnable()
		{
			// Stops any coroutine still running on this component, such as a save or upload
			// started before it was disabled.
			StopAllCoroutines();
		}

		private void StopAll()
		{
			StopAllCoroutines();
		}

		private void OnApplicationQuit()
		{
			FlushMemory();
		}
		
		private void Awake()
		{
			// FindObjectsOfType returns only active objects. With more than one found, this
			// instance removes its whole GameObject and skips the rest of Awake.
			GIFElement[] elements = FindObjectsOfType<GIFElement>();

			if(elements != null && elements.Length > 1)
			{
				Destroy(gameObject);
				return;
			}
			
			// The setup methods write settings through this, so they need Awake to have run first.
			_reflectionUtils = new ReflectionUtils<GIFElement>(this);

			m_Frames = new System.Collections.Generic.Queue<RenderTexture>();
			Init();
        }
    }
}
