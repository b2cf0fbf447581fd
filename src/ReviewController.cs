/*
 * Drives a review prompt: it sets the prompt text from the singleton's language, and on close or
 * review it shrinks and fades the window out, then restores time scale, clears the singleton's
 * show flag and hides the window. Choosing review sets a flag that makes OnDisable open the store
 * page for the current market. Escape closes the window while the singleton reports it shown.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class ReviewController : MonoBehaviour
{			
	private Singleton instance;							//single object
	public SoundsController SC_Sounds;
	public GameObject GO_Panel;
	public GameObject GO_Window;
	public Text Txt_ReviewText;
	private bool isRateApp;

	void Start()
	{
		instance = Singleton.instance;

		InitLanguage ();
	}

	public void OnClickClose()
	{
		SC_Sounds.PlayClick ();

		// SetUpdate(true) runs the tweens on unscaled time, so they still play when Time.timeScale
		// is 0; CallbackShowOff sets it back to 1 when the fade ends.
		GO_Window.transform.DOScale (Vector3.zero, 0.4f).SetEase (Ease.InBack).SetUpdate (true);
		GO_Window.GetComponent<Image> ().DOFade (0f, 0.4f).SetEase (Ease.Linear).OnComplete (CallbackShowOff).SetUpdate (true);
	}

	public void OnClickReview()
	{
		SC_Sounds.PlayClick ();
		// The store opens later in OnDisable, which then clears this flag so a later plain close
		// does not open it again.
		isRateApp = true;

		GO_Window.transform.DOScale (Vector3.zero, 0.4f).SetEase (Ease.InBack).SetUpdate (true);
		GO_Window.GetComponent<Image> ().DOFade (0f, 0.4f).SetEase (Ease.Linear).OnComplete (CallbackShowOff).SetUpdate (true);
	}

	public void CallbackShowOff()
	{
		Time.timeScale = 1f;
		instance.SetShowReviewPopup (false);
		GO_Window.SetActive (false);
	}

	private void InitLanguage()
	{
		if (instance.GetLanguage () == Language.KR) {
			Txt_ReviewText.text = "파스텔 걸을 즐겨 주셔서 감사합니다.\n\n게임 리뷰를 해 주시면 더욱 재미있는 게임을 만들 수 있습니다.";
		}
		else if (instance.GetLanguage () == Language.JP) {
			Txt_ReviewText.text = "「パステルガール」を楽しんでいただき有難うございました。\n\nレビューを書いていただけると嬉しいです。";
		}
		else {
			Txt_ReviewText.text = "Thank you for enjoying 'Pastel Girl'.\n\nWe can make more fun game if you write review the game.";
		}
	}

	/// <summary>
	/// Markets other than these two open nothing.
	/// </summary>
	private void GoAppStore()
	{
		if (instance.GetMarket () == MarketType.GooglePlay) {
			Application.OpenURL ("market://details?id=YOUR_PACKAGE_ID");
		}
		else if (instance.GetMarket () == MarketType.AppStore) {
			Application.OpenURL ("itms-apps://itunes.apple.com/app/idYOUR_APP_ID");
		}
	}

	void OnEnable()
	{
		GO_Panel.SetActive (true);
	}

	void OnDisable()
	{
		GO_Panel.SetActive (false);

		if (isRateApp) {
			
			GoAppStore ();

			isRateApp = false;
		}
	}

	// Update is called once per frame
	void Update () {
		if (instance.GetShowReviewPopup () == true && Input.GetKeyDown (KeyCode.Escape)) {
		
			OnClickClose ();
		}
	} // void Update 끝 

} // ReviewController 끝
