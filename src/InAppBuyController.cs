/*
 * A purchase-confirmation popup: ShowInapp sets the shared singleton's popup flag, shows the
 * window and writes a category- and language-specific prompt. The Escape key or the close button
 * scales and fades the window out, and the fade's callback clears the flag and hides the window.
 * Confirming only sets bBuyItem; BuyProduct is called later, from OnDisable.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class InAppBuyController : MonoBehaviour {
	Singleton instance;
	public SoundsController SC_Sounds;
	public GameObject GO_Panel;
	public GameObject GO_Window;
	public Text Txt_Inapp;
	public InAppController IC_Controller;

	/// <summary>
	/// Set by OnClickBuyInapp and consumed in OnDisable, so the purchase waits until this component
	/// is disabled.
	/// </summary>
	private bool bBuyItem = false;

	void Awake()
	{
		instance = Singleton.instance;
	}

	void OnEnable()
	{
		GO_Panel.SetActive (true);
	}

	void OnDisable()
	{
		GO_Panel.SetActive (false);

		if (bBuyItem)
			IC_Controller.BuyProduct ();

		// Reset so that a later disable without a new confirmation does not buy again.
		bBuyItem = false;
	}

	void OnDestroy()
	{
		instance = null;
		SC_Sounds = null;
		GO_Panel = null;
		GO_Window = null;
		Txt_Inapp = null;
		IC_Controller = null;
	}

	void Update()
	{
		// Escape closes only while the singleton flag says the popup is shown.
		if ((bool)instance.GetShowInAppBuyPopup () && Input.GetKeyDown (KeyCode.Escape))
			OnClickClose ();
	}

	public void OnClickClose()
	{
		SC_Sounds.PlayClick ();

		// SetUpdate(true) runs the tween on unscaled time, so closing still animates when
		// Time.timeScale is zero.
		GO_Window.transform.DOScale(Vector3.zero, 0.4f).SetEase(Ease.InBack).SetUpdate(true );
		// Only the fade's completion triggers CallbackShowOff; both tweens last 0.4 seconds.
		GO_Window.GetComponent<Image> ().DOFade(0, 0.4f).SetEase(Ease.Linear).OnComplete(CallbackShowOff).SetUpdate(true);
	}

	public void ShowInapp(int nTypeNumber, string szMsg)
	{
		instance.SetShowInAppBuyPopup (true);

		SC_Sounds.PlayClick ();

		GO_Window.SetActive (true);

		// A type number outside 0 to 4 leaves the previous text in Txt_Inapp.
		switch (nTypeNumber) {
		case 0:
			{
				if(instance.GetLanguage() == Language.KR)
					Txt_Inapp.text = szMsg + " : 얼굴\n\n상품을 구매하겠습니까?";
				else if(instance.GetLanguage() == Language.JP)
					Txt_Inapp.text = szMsg + " : 顔\n\n商品を購入しますか？";
				else
					Txt_Inapp.text = szMsg + " : Face\n\nWould you like to buy?";

				break;
			}
		case 1:
			{
				if(instance.GetLanguage() == Language.KR)
					Txt_Inapp.text = szMsg + " : 탑\n\n상품을 구매하겠습니까?";
				else if(instance.GetLanguage() == Language.JP)
					Txt_Inapp.text = szMsg + " : トップ\n\n商品を購入しますか？";
				else
					Txt_Inapp.text = szMsg + " : Top\n\nWould you like to buy?";

				break;
			}
		case 2:
			{
				if(instance.GetLanguage() == Language.KR)
					Txt_Inapp.text = szMsg + " : 바텀\n\n상품을 구매하겠습니까?";
				else if(instance.GetLanguage() == Language.JP)
					Txt_Inapp.text = szMsg + " : ボトム\n\n商品を購入しますか？";
				else
					Txt_Inapp.text = szMsg + " : Bottom\n\nWould you like to buy?";

				break;
			}
		case 3:
			{
				if(instance.GetLanguage() == Language.KR)
					Txt_Inapp.text = szMsg + " : 악세서리\n\n상품을 구매하겠습니까?";
				else if(instance.GetLanguage() == Language.JP)
					Txt_Inapp.text = szMsg + " : アクセサリー\n\n商品を購入しますか？";
				else
					Txt_Inapp.text = szMsg + " : Accessory\n\nWould you like to buy?";

				break;
			}
		case 4:
			{
				if(instance.GetLanguage() == Language.KR)
					Txt_Inapp.text = szMsg + " : 기타\n\n상품을 구매하겠습니까?";
				else if(instance.GetLanguage() == Language.JP)
					Txt_Inapp.text = szMsg + " : その他\n\n商品を購入しますか？";
				else
					Txt_Inapp.text = szMsg + " : Etc\n\nWould you like to buy?";

				break;
			}
		}
	}

	public void OnClickBuyInapp()
	{
		bBuyItem = true;

		OnClickClose ();
	}

	public void CallbackShowOff()
	{
		instance.SetShowInAppBuyPopup (false);

		GO_Window.SetActive (false);
	}
}
