/*
 * Triggers a screenshot through VSSHARE on click, subscribing a handler that removes itself once
 * the screenshot arrives, and keeps the button clickable only while the share state is isClosed.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TalroDor.SharingSystem
{
    public class BtnTakeScreenshot : MonoBehaviour
    {
        public bool AddButtonListenerFromCode = true;

        private Button button;

        void Awake()
        {
            this.button = GetComponent<Button>();
			
			if (AddButtonListenerFromCode)
				this.button.onClick.AddListener(OnClickedButton);
        }

        public void OnClickedButton()
        {
            // Subscribing before the request lets the handler catch a screenshot raised during the
            // call itself.
            VSSHARE.OnScreenshotTaken += OnScreenshotTakenHandler;
            VSSHARE.DOTakeScreenShot();
        }

        void OnScreenshotTakenHandler(Texture2D texture)
        {
			VSSHARE.OnScreenshotTaken -= OnScreenshotTakenHandler;
			Debug.Log("UnityEventListener - Screenshot taken!!");
        }
		
		void Update()
        {
            // Rechecked every frame.
            this.button.interactable = VSSHARE.GetButtonShareState() == ButtonShareState.isClosed;
        }
    }
}
