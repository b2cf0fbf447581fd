/*
 * Shows the latest share-button state on a UI Text label as "Animation - " plus a phrase. Handlers
 * for three static VSSHARE events are attached while enabled and detached when disabled, and each
 * passes a fixed phrase to SetText.
 */
namespace TalroDor.SharingSystem {
	using UnityEngine;
	using UnityEngine.UI;

	public class TextEventAnimation : MonoBehaviour {
		// 変数
		Text textComponent;

		void Awake() {
			// Awake runs before OnEnable, so the label is found before any handler can fire.
			textComponent = GetComponent<Text>();
			textComponent.text = "Animation - ";
		}

		void OnEnable() {
			VSSHARE.OnButtonShareIsClosed += new VSSHARE.OnButtonShareIsClosedHandler(OnButtonShareIsClosed);
			VSSHARE.OnButtonShareIsIcon += new VSSHARE.OnButtonShareisIconHandler(OnButtonShareIsIcon);
			VSSHARE.OnButtonShareIsShareWindow += new VSSHARE.OnButtonShareIsShareWindowHandler(OnButtonShareIsShareWindow);
		}

		void OnDisable() {
			// A new delegate with the same target and method equals the one added, so this
			// detaches it.
			VSSHARE.OnButtonShareIsClosed -= new VSSHARE.OnButtonShareIsClosedHandler(OnButtonShareIsClosed);
			VSSHARE.OnButtonShareIsIcon -= new VSSHARE.OnButtonShareisIconHandler(OnButtonShareIsIcon);
			VSSHARE.OnButtonShareIsShareWindow -= new VSSHARE.OnButtonShareIsShareWindowHandler(OnButtonShareIsShareWindow);
		}

		void OnButtonShareIsClosed() {
			SetText("button share is closed");
		}

		void OnButtonShareIsIcon() {
			SetText("button share is icon");
		}

		void OnButtonShareIsShareWindow() {
			SetText("button share is share window");
		}

		void SetText(string message) {
			textComponent.text = "Animation - " + message;
		}
	}
}
