using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace TalroDor.SharingSystem
{
    /// <summary>The share button's states, in the order it goes through them.</summary>
    public enum ButtonShareState { isClosed, isIcon, isShareWindow }

    public enum ShareType { Native, Facebook }

    /// <summary>
    /// Screenshot sharing, used through static calls. DOTakeScreenShot captures the screen at the end of the frame
    /// into a Texture2D, keeps it, shows the screenshot icon and raises OnScreenshotTaken; DOOpenScreenshotButton
    /// opens the share window, DOHideScreenshotIcon closes; each state change raises its event. DOShareScreenshot
    /// writes the screenshot to a PNG file and hands it with the text to the device's share sheet.
    /// </summary>
    public class VSSHARE : MonoBehaviour
    {
        public delegate void OnButtonShareIsClosedHandler();
        public delegate void OnButtonShareisIconHandler();
        public delegate void OnButtonShareIsShareWindowHandler();

        public static VSSHARE self;

        public static event Action<Texture2D> OnScreenshotTaken;
        public static event OnButtonShareIsClosedHandler OnButtonShareIsClosed;
        public static event OnButtonShareisIconHandler OnButtonShareIsIcon;
        public static event OnButtonShareIsShareWindowHandler OnButtonShareIsShareWindow;

        /// <summary>While useCustomShareText is set, shared in place of the text a share call gives.</summary>
        public string customShareText = string.Empty;
        public bool useCustomShareText;

        static Texture2D screenshot;
        static ButtonShareState buttonShareState;
        static readonly List<Action<Texture2D>> pendingCallbacks = new List<Action<Texture2D>>();

        public static bool HasScreenshot { get { return screenshot != null; } }

        private void Awake()
        {
            self = this;
        }

        public static void DOTakeScreenShot()
        {
            self.StartCoroutine(self.CaptureScreen());
        }

        private IEnumerator CaptureScreen()
        {
            yield return new WaitForEndOfFrame();
            Texture2D texture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
            texture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
            texture.Apply();
            screenshot = texture;
            SetButtonShareState(ButtonShareState.isIcon);

            if (OnScreenshotTaken != null)
                OnScreenshotTaken(texture);
            Action<Texture2D>[] callbacks = pendingCallbacks.ToArray();
            pendingCallbacks.Clear();
            foreach (Action<Texture2D> callback in callbacks)
                callback(texture);
        }

        /// <summary>Called with every screenshot from now on, once however often it is registered.</summary>
        public static void RegisterScreenshotCallback(Action<Texture2D> callback)
        {
            OnScreenshotTaken -= callback;
            OnScreenshotTaken += callback;
        }

        /// <summary>Called once, with the next screenshot.</summary>
        public static void RegisterPendingScreenshotCallback(Action<Texture2D> callback)
        {
            pendingCallbacks.Add(callback);
        }

        public static ButtonShareState GetButtonShareState()
        {
            return buttonShareState;
        }

        /// <summary>Opens the share window; false when there is no screenshot to show.</summary>
        public static bool DOOpenScreenshotButton()
        {
            if (!HasScreenshot)
                return false;
            SetButtonShareState(ButtonShareState.isShareWindow);
            return true;
        }

        public static void DOHideScreenshotIcon()
        {
            SetButtonShareState(ButtonShareState.isClosed);
        }

        /// <summary>Shares the last screenshot with the text through the share window, which closes when done.</summary>
        public static void DOShareScreenshot(string text, ShareType shareType)
        {
            SetButtonShareState(ButtonShareState.isShareWindow);
            string path = Path.Combine(Application.persistentDataPath, "screenshot.png");
            File.WriteAllBytes(path, screenshot.EncodeToPNG());
            DeviceShare.Share(self.useCustomShareText ? self.customShareText : text, path, shareType.ToString());
            SetButtonShareState(ButtonShareState.isClosed);
        }

        static void SetButtonShareState(ButtonShareState state)
        {
            buttonShareState = state;
            if (state == ButtonShareState.isClosed && OnButtonShareIsClosed != null)
                OnButtonShareIsClosed();
            else if (state == ButtonShareState.isIcon && OnButtonShareIsIcon != null)
                OnButtonShareIsIcon();
            else if (state == ButtonShareState.isShareWindow && OnButtonShareIsShareWindow != null)
                OnButtonShareIsShareWindow();
        }
    }
}
