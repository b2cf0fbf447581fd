/*
 * A Unity button that asks VSSHARE to hide the screenshot icon when clicked, and is clickable only
 * while the share state is isIcon.
 */
using UnityEngine;
using UnityEngine.UI;




namespace TalroDor.SharingSystem {
    public class BtnHideScreenshotIcon : MonoBehaviour {

		private Button button;

		public bool AddButtonListenerFromCode = true;

		private void Awake() {
			button = GetComponent<Button>();
			// Leave false if onClick is also wired in the Inspector, or each click runs
			// OnClickedButton twice.
			if (AddButtonListenerFromCode) {
				button.onClick.AddListener(OnClickedButton);
			}
		}

		public void OnClickedButton() {
			VSSHARE.DOHideScreenshotIcon();
		}

		private void Update() {
			// Checked every frame, so the button follows state changes without any event.
			button.interactable = VSSHARE.GetButtonShareState() == ButtonShareState.isIcon;
		}
	}
}
