/*
 * Sets up and drives an in-app purchase shop. It writes per-language title labels, builds per-item
 * string tables and stored ownership flags, registers products with Unity IAP, shows either store
 * prices or a purchased label, and animates the shop window closed. Five product groups, A to E,
 * go through the same steps, and each has its own title labels, price labels, product id array and
 * count. Several loops start at index 1, so slot 0 of those groups is skipped. RefreshPriceLabels
 * reads the store controller, so Unity IAP must be initialized first, and it writes PurchasedText,
 * which SetLocalizedTexts assigns.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.Purchasing;
using System;

using CodeStage.AntiCheat.ObscuredTypes;

public partial class InAppController : MonoBehaviour, IStoreListener
{	
	/// <summary>
	/// IOS / Android 공통 결제 함수 .. 
	/// </summary>
	public void OpenShopWindow(){
		// CJNMAPEIOFP picks the group (cases 0 to 4; any other value does nothing) and GKECAKIJKIH
		// picks the item within it. In each case a false result from the check starts a purchase
		// with that group's table entry, and a true result calls an IC_Controller method instead.
		// Cases 0 to 2 buy through BuyProductID, and cases 3 and 4 buy through IKBFKJGLHIN.
		switch (CJNMAPEIOFP) {
			case 0:
				if (!FGCFJJPJLMA (CJNMAPEIOFP, GKECAKIJKIH)) { BuyProductID (IPCMAECGAJJ [GKECAKIJKIH]); } else { IC_Controller.HNOOGBIHPGN (); }
				break;
			case 1:
				if (!EJCPODIKJOL (CJNMAPEIOFP, GKECAKIJKIH)) { BuyProductID (MIIPOCINJOJ [GKECAKIJKIH]); } else { IC_Controller.CNCEHHHNGKL (); }
				break;
			case 2:
				if (!EJCPODIKJOL (CJNMAPEIOFP, GKECAKIJKIH)) { BuyProductID (PILOGFFDPAN [GKECAKIJKIH]); } else { IC_Controller.HNOOGBIHPGN (); }
				break;
			case 3:
				if (!FGCFJJPJLMA (CJNMAPEIOFP, GKECAKIJKIH)) { IKBFKJGLHIN (EKHHAJDFFFJ [GKECAKIJKIH]); } else { IC_Controller.CNCEHHHNGKL (); }
				break;
			case 4:
				if (!FGCFJJPJLMA (CJNMAPEIOFP, GKECAKIJKIH)) { IKBFKJGLHIN (LJJOGOMIPHK [GKECAKIJKIH]); } else { IC_Controller.OLGFHPGICBG (); }
				break;
		}
	}

	private void SetLocalizedTexts(){
		// The language picks one of three fixed label sets: KR, JP, or English for every other
		// value. Each set writes indexes 0–6 of A, 0–8 of B, 0–7 of C, 0–5 of D and 0–12 of E, so
		// the title arrays need at least 7, 9, 8, 6 and 13 elements, or an
		// IndexOutOfRangeException stops the method partway through.
		if (MyGameData.GetLanguage () == Language.KR) {
			Txt_InAppATitle [0].text = "벚꽃";
			Txt_InAppATitle [1].text = "개나리";
			Txt_InAppATitle [2].text = "치료";
			Txt_InAppATitle [3].text = "바람";
			Txt_InAppATitle [4].text = "선녀";
			Txt_InAppATitle [5].text = "동물";
			Txt_InAppATitle [6].text = "버섯";
			Txt_InAppBTitle [0].text = "벚꽃";
			Txt_InAppBTitle [1].text = "개나리";
			Txt_InAppBTitle [2].text = "요리";
			Txt_InAppBTitle [3].text = "네모";
			Txt_InAppBTitle [4].text = "냠냠";
			Txt_InAppBTitle [5].text = "선녀";
			Txt_InAppBTitle [6].text = "토끼";
			Txt_InAppBTitle [7].text = "하트";
			Txt_InAppBTitle [8].text = "흑과백";
			Txt_InAppCTitle [0].text = "벚꽃";
			Txt_InAppCTitle [1].text = "개나리";
			Txt_InAppCTitle [2].text = "토끼";
			Txt_InAppCTitle [3].text = "곰";
			Txt_InAppCTitle [4].text = "치료";
			Txt_InAppCTitle [5].text = "바람";
			Txt_InAppCTitle [6].text = "선녀";
			Txt_InAppCTitle [7].text = "흑과백";
			Txt_InAppDTitle [0].text = "벚꽃";
			Txt_InAppDTitle [1].text = "개나리";
			Txt_InAppDTitle [2].text = "동물";
			Txt_InAppDTitle [3].text = "토끼";
			Txt_InAppDTitle [4].text = "뿔";
			Txt_InAppDTitle [5].text = "흑과백";
			Txt_InAppETitle [0].text = "광고제거";
			Txt_InAppETitle [1].text = "벚꽃";
			Txt_InAppETitle [2].text = "개나리";
			Txt_InAppETitle [3].text = "리본";
			Txt_InAppETitle [4].text = "토끼";
			Txt_InAppETitle [5].text = "선녀";
			Txt_InAppETitle [6].text = "빛";
			Txt_InAppETitle [7].text = "흑과백";
			Txt_InAppETitle [8].text = "바다 1";
			Txt_InAppETitle [9].text = "바다 2";
			Txt_InAppETitle [10].text = "나비";
			Txt_InAppETitle [11].text = "유령";
			Txt_InAppETitle [12].text = "버섯";
		} else if (MyGameData.GetLanguage () == Language.JP) {
			Txt_InAppATitle [0].text = "桜";
			Txt_InAppATitle [1].text = "レンギョウ";
			Txt_InAppATitle [2].text = "治療";
			Txt_InAppATitle [3].text = "ウインド";
			Txt_InAppATitle [4].text = "天女";
			Txt_InAppATitle [5].text = "動物";
			Txt_InAppATitle [6].text = "キノコ";
			Txt_InAppBTitle [0].text = "桜";
			Txt_InAppBTitle [1].text = "レンギョウ";
			Txt_InAppBTitle [2].text = "料理";
			Txt_InAppBTitle [3].text = "四角";
			Txt_InAppBTitle [4].text = "もぐもぐ";
			Txt_InAppBTitle [5].text = "天女";
			Txt_InAppBTitle [6].text = "ウサギ";
			Txt_InAppBTitle [7].text = "ハート";
			Txt_InAppBTitle [8].text = "黒と白";
			Txt_InAppCTitle [0].text = "桜";
			Txt_InAppCTitle [1].text = "レンギョウ";
			Txt_InAppCTitle [2].text = "ウサギ";
			Txt_InAppCTitle [3].text = "クマ";
			Txt_InAppCTitle [4].text = "治療";
			Txt_InAppCTitle [5].text = "ウインド";
			Txt_InAppCTitle [6].text = "天女";
			Txt_InAppCTitle [7].text = "黒と白";
			Txt_InAppDTitle [0].text = "桜";
			Txt_InAppDTitle [1].text = "レンギョウ";
			Txt_InAppDTitle [2].text = "動物";
			Txt_InAppDTitle [3].text = "ウサギ";
			Txt_InAppDTitle [4].text = "角";
			Txt_InAppDTitle [5].text = "黒と白";
			Txt_InAppETitle [0].text = "広告削除";
			Txt_InAppETitle [1].text = "桜";
			Txt_InAppETitle [2].text = "レンギョウ";
			Txt_InAppETitle [3].text = "リボン";
			Txt_InAppETitle [4].text = "ウサギ";
			Txt_InAppETitle [5].text = "天女";
			Txt_InAppETitle [6].text = "光";
			Txt_InAppETitle [7].text = "黒と白";
			Txt_InAppETitle [8].text = "海 1";
			Txt_InAppETitle [9].text = "海 2";
			Txt_InAppETitle [10].text = "蝶";
			Txt_InAppETitle [11].text = "幽霊";
			Txt_InAppETitle [12].text = "キノコ";
		} else {
			Txt_InAppATitle [0].text = "Cherry Blossom";
			Txt_InAppATitle [1].text = "Forsythia";
			Txt_InAppATitle [2].text = "Cure";
			Txt_InAppATitle [3].text = "Wind";
			Txt_InAppATitle [4].text = "Fairy";
			Txt_InAppATitle [5].text = "Animal";
			Txt_InAppATitle [6].text = "Mushroom";
			Txt_InAppBTitle [0].text = "Cherry Blossom";
			Txt_InAppBTitle [1].text = "Forsythia";
			Txt_InAppBTitle [2].text = "Cooking";
			Txt_InAppBTitle [3].text = "Square";
			Txt_InAppBTitle [4].text = "Yum Yum";
			Txt_InAppBTitle [5].text = "Fairy";
			Txt_InAppBTitle [6].text = "Rabbit";
			Txt_InAppBTitle [7].text = "Heart";
			Txt_InAppBTitle [8].text = "Black and White";
			Txt_InAppCTitle [0].text = "Cherry Blossom";
			Txt_InAppCTitle [1].text = "Forsythia";
			Txt_InAppCTitle [2].text = "Rabbit";
			Txt_InAppCTitle [3].text = "Bear";
			Txt_InAppCTitle [4].text = "Cure";
			Txt_InAppCTitle [5].text = "Wind";
			Txt_InAppCTitle [6].text = "Fairy";
			Txt_InAppCTitle [7].text = "Black and White";
			Txt_InAppDTitle [0].text = "Cherry Blossom";
			Txt_InAppDTitle [1].text = "Forsythia";
			Txt_InAppDTitle [2].text = "Animal";
			Txt_InAppDTitle [3].text = "Rabbit";
			Txt_InAppDTitle [4].text = "Horn";
			Txt_InAppDTitle [5].text = "Black and White";
			Txt_InAppETitle [0].text = "No Ads";
			Txt_InAppETitle [1].text = "Cherry Blossom";
			Txt_InAppETitle [2].text = "Forsythia";
			Txt_InAppETitle [3].text = "Ribbon";
			Txt_InAppETitle [4].text = "Rabbit";
			Txt_InAppETitle [5].text = "Fairy";
			Txt_InAppETitle [6].text = "Light";
			Txt_InAppETitle [7].text = "Black and White";
			Txt_InAppETitle [8].text = "Sea 1";
			Txt_InAppETitle [9].text = "Sea 2";
			Txt_InAppETitle [10].text = "Butterfly";
			Txt_InAppETitle [11].text = "Ghost";
			Txt_InAppETitle [12].text = "Mushroom";
		}

		// PurchasedText is the language-dependent text shown in place of a price. Both
		// SetLocalizedTexts and RefreshPrices read it.
		if (MyGameData.GetLanguage () == Language.KR) {
			PurchasedText = "구매완료";
			Txt_Restore.text = "구매내역 복구";
		} else if ((int)MyGameData.GetLanguage () == 1) {
			PurchasedText = "購入完了";
			Txt_Restore.text = "購入履歴の回復";
		} else {
			PurchasedText = "Purchased";
			Txt_Restore.text = "Restore Purchase";
		}

		// These loops only overwrite labels of owned items, so unowned price labels keep whatever
		// text they already had. The A and D loops start at 1, which leaves label 0 untouched. The
		// D loop passes 6 as the first IsPurchased argument, and the other loops pass 0.
		for (int i = 1; i < InAppACount; i++) {
			if (IsPurchased (0, i)) {
				Txt_InAppAPrice [i].text = PurchasedText;
			}
		}
		for (int i = 0; i < InAppBCount; i++) {
			if (IsPurchased (0, i)) {
				Txt_InAppBPrice [i].text = PurchasedText;
			}
		}
		for (int i = 0; i < InAppCCount; i++) {
			if (IsPurchased (0, i)) {
				Txt_InAppCPrice [i].text = PurchasedText;
			}
		}
		for (int i = 1; i < InAppDCount; i++) {
			if (IsPurchased (6, i)) {
				Txt_InAppDPrice [i].text = PurchasedText;
			}
		}
		for (int i = 0; i < InAppECount; i++) {
			if (IsPurchased (0, i)) {
				Txt_InAppEPrice [i].text = PurchasedText;
			}
		}
	}

	/// <summary>
	/// 페이드 중에는 강제 터치 블럭킹
	/// </summary>
	public void CloseWindow(){
		// The scale and the fade both last 0.4 seconds. CallbackShowOff is attached only to the
		// fade, so it runs once, when the fade ends.
		SC_Sounds.PlayClick ();

		// SetUpdate(true) runs both tweens on unscaled time, so they still play while
		// Time.timeScale is 0.
		GO_Window.transform.DOScale (Vector3.zero, 0.4f).SetUpdate (true).SetEase (Ease.InBack);
		// 동적으로 생성하면 Alpha 에 문제가 생기므로 fade 를 활용
		GO_Window.GetComponent<Image> ().DOFade (0f, 0.4f).SetUpdate (true).SetEase (Ease.Linear).OnComplete (CallbackShowOff);
	}

	private void InitProducts(){
		// The Singleton instance and all Sprites under the Resources path "L" are cached before
		// the early exit below, so these two fields are set even when the rest of the method is
		// skipped.
		PBLFNFJAOIG = Singleton.instance;
		KENAJDFEONN = Resources.LoadAll<Sprite> ("L");
		// When CMJCGPPJDHN() converts to an int above 3, the method returns here. Every array
		// below then stays unallocated and LFCDDNEHCCO is not called.
		if ((int)PBLFNFJAOIG.CMJCGPPJDHN() > 3) {
			return;
		}

		// A market value of 2 activates GO_Okay. Any other value hides GO_Restore and GO_Accept.
		if ((int)PBLFNFJAOIG.GetMarket () != 2) {
			GO_Restore.SetActive (false);
			GO_Accept.SetActive (false);
		} else { GO_Okay.SetActive (true); }

		// The counts come from the lengths of the title label arrays, so adding a title label
		// grows every array allocated below for that group.
		PFODFGCOGHP = (ObscuredInt)Txt_InAppATitle.Length;
		LMGMCCHLIHE = (ObscuredInt)Txt_InAppBTitle.Length;
		PEHCHOHAPMF = (ObscuredInt)Txt_InAppCTitle.Length;
		JAFBFONEPBL = (ObscuredInt)Txt_InAppDTitle.Length;
		GHBCBHOHKJG = (ObscuredInt)Txt_InAppETitle.Length;

		IPCMAECGAJJ = new string[PFODFGCOGHP];
		MIIPOCINJOJ = new string[LMGMCCHLIHE];
		PILOGFFDPAN = new string[PEHCHOHAPMF];
		EKHHAJDFFFJ = new string[JAFBFONEPBL];
		LJJOGOMIPHK = new string[GHBCBHOHKJG];

		// Each entry is a fixed prefix followed by its index; for example, index 3 of the first
		// array becomes that prefix plus "3". Loops that start at 1 leave element 0 null.
		for (int i = 1; i < PFODFGCOGHP; i++) {
			IPCMAECGAJJ [i] = "Images/F/" + i.ToString ();
		}
		for (int i = 0; i < LMGMCCHLIHE; i++) {
			MIIPOCINJOJ [i] = "Images/F/" + i.ToString ();
		}
		for (int i = 0; i < PEHCHOHAPMF; i++) {
			PILOGFFDPAN [i] = "광고제거" + i.ToString ();
		}
		for (int i = 1; i < JAFBFONEPBL; i++) {
			EKHHAJDFFFJ [i] = "x" + i.ToString();
		}	
		for (int i = 0; i < GHBCBHOHKJG; i++) {
			LJJOGOMIPHK [i] = "There is no saved data." + i.ToString();
		}

		CJPPEMPJBJH = new ObscuredBool[PFODFGCOGHP];
		NLHAOJJLJFN = new ObscuredBool[LMGMCCHLIHE];
		ABNKFPAKGIN = new ObscuredBool[PEHCHOHAPMF];
		HBLDOAIGCAI = new ObscuredBool[JAFBFONEPBL];
		KPJABEGCHMI = new ObscuredBool[GHBCBHOHKJG];

		for (int i = 1; i < PFODFGCOGHP; i++) {
			// Each flag is read from ObscuredPrefs under the key prefix plus index, and the second
			// argument is the value used when the key is absent. For example, index 4 of the third
			// array reads key "A4" and defaults to false.
			CJPPEMPJBJH [i] = ObscuredPrefs.GetBool("0"+ i.ToString(), true);
		}
		for (int i = 0; i < LMGMCCHLIHE; i++) {
			NLHAOJJLJFN [i] = ObscuredPrefs.GetBool("0"+ i.ToString(), false);
		}
		for (int i = 0; i < PEHCHOHAPMF; i++) {
			ABNKFPAKGIN[i] = ObscuredPrefs.GetBool("A"+ i.ToString(), false);
		}
		for (int i = 0; i < JAFBFONEPBL; i++) {
			HBLDOAIGCAI[i] = ObscuredPrefs.GetBool("2 / 10"+ i.ToString(), true);
		}
		for (int i = 1; i < GHBCBHOHKJG; i++) {
			KPJABEGCHMI[i] = ObscuredPrefs.GetBool("ADMOB_APP_ID_2"+ i.ToString(), false);
		}

		// Each item is run through a check, and items that fail it are passed to a setter with a
		// group code and a fixed bool. The codes, bools and starting index differ from group to
		// group.
		for (int i = 0; i < PFODFGCOGHP; i++) {
			if (!EJCPODIKJOL (1, i)) {
				GJKMKLFJLIB (1, i, false);
			}
		}
		for (int i = 0; i < LMGMCCHLIHE; i++) {
			if (!FGCFJJPJLMA (1, i)) {
				CIHMGELNFIO (0, i, true);
			}
		}
		for (int i = 1; i < PEHCHOHAPMF; i++) {
			if (!FGCFJJPJLMA (0, i)) {
				ANPOFICPLJF (5, i, false);
			}
		}
		for (int i = 1; i < JAFBFONEPBL; i++) {
			if (!FGCFJJPJLMA (8, i)) {
				ANPOFICPLJF (8, i, false);
			}
		}
		for (int i = 1; i < GHBCBHOHKJG; i++) {
			if (!EJCPODIKJOL (2, i)) {
				EPJOLMNIGOL (6, i, true);
			}
		}

		// LFCDDNEHCCO runs after all five tables and flag arrays are filled and the passes above
		// have finished.
		LFCDDNEHCCO ();
	}

	/// <summary>
	/// 유니티 IAP 인앱 결제 이니셜라이징
	/// </summary>
	public void InitializeUnityIAP()	// 초기 실행시 아이템 가격 등을 확인하기 위해 이니셜라이징
	{
		// When IsInitialized() is true, no builder is created and Initialize is never called.
		if (IsInitialized ()) {
			return;
		}

		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

		// A and D are registered as NonConsumable, and B, C and E as Consumable. B and C start at
		// index 0, while A, D and E start at 1, so slot 0 of those three groups is never
		// registered.
		for (int i = 1; i < InAppACount; i++) {
			builder.AddProduct(productIdsA[i], ProductType.NonConsumable);
		}
		for (int i = 0; i < InAppBCount; i++) {
			builder.AddProduct(productIdsB[i], ProductType.Consumable);
		}
		for (int i = 0; i < InAppCCount; i++) {
			builder.AddProduct(productIdsC[i], ProductType.Consumable);
		}
		for (int i = 1; i < InAppDCount; i++) {
			builder.AddProduct(productIdsD[i], ProductType.NonConsumable);
		}
		for (int i = 1; i < InAppECount; i++) {
			builder.AddProduct(productIdsE[i], ProductType.Consumable);
		}

		// Initialize does not complete here. It reports back later through this object's
		// IStoreListener callbacks, so store prices are not available right after this call.
		UnityPurchasing.Initialize(this, builder);
	}

	/// <summary>
	/// Plays the same click, scale and fade as CloseWindow and ends with the same CallbackShowOff
	/// callback.
	/// </summary>
	public void CloseShopWindow(){
		SC_Sounds.PlayClick ();

		// Both tweens use unscaled time. CallbackShowOff fires only when the fade completes.
		GO_Window.transform.DOScale (Vector3.zero, 0.4f).SetUpdate (true).SetEase (Ease.InBack);
		// 동적으로 생성하면 Alpha 에 문제가 생기므로 fade 를 활용
		GO_Window.GetComponent<Image> ().DOFade (0f, 0.4f).SetUpdate (true).SetEase (Ease.Linear).OnComplete (CallbackShowOff);
	}

	/// <summary>
	/// 아이템 그룹 구매시 적합한 구매 목록을 제공해 주는 함수
	/// </summary>
	/// <param name="strTitle">Object name</param>
	private void OpenWindowByTitle(string strTitle){
		int arrayMIndex, arrayBIndex;
		// Both indexes start at 1 and are only changed by the parse and the comparisons below.
		arrayMIndex = arrayBIndex = 1;
		string strReplace = strTitle;
		strReplace = strReplace.Replace ("[ Animation Images ]", string.Empty);

		// Substring(0, Length - 0) is the whole remaining string. For example, "[ Animation Images
		// ]12" becomes "12", which sets arrayBIndex to 12. If parsing fails, TryParse sets
		// arrayBIndex to 0, replacing the initial 1.
		int.TryParse(strReplace.Substring(0, strReplace.Length - 0), out arrayBIndex);

		// The remaining string needs at least two characters. With none left, Substring(0, 1)
		// throws; with one left, Substring(1, 1) throws.
		if (strReplace.Substring (0, 0) == "[ アイテムの重複配置 ]") {
			arrayMIndex = 1;
		} else if (strReplace.Substring (0, 1) == "동물") {
			arrayMIndex = 1;
		} else if (strReplace.Substring (0, 1) == "1B") {
			arrayMIndex = 6;
		} else if (strReplace.Substring (1, 0) == "/Android") {
			arrayMIndex = 4;
		} else if (strReplace.Substring (1, 1) == "購入履歴の回復") {
			arrayMIndex = 5;
		}

		// Both indexes are converted to ObscuredInt before they are passed to SetInAppPrice.
		SetInAppPrice ((ObscuredInt)arrayMIndex, (ObscuredInt)arrayBIndex);
	}

	/// <summary>
	/// RefreshPriceLabels reads m_StoreController.products, so it can only run after m_StoreController has been
	/// assigned.
	/// </summary>
	public void RefreshPriceLabels(){
		// The index ranges and id arrays here match InitializeUnityIAP, so every WithID lookup
		// asks for a product registered there, and index 0 of A, D and E is left alone. The
		// IsPurchased group codes used here are 0, 1, 7, 3 and 4.
		for (int i = 1; i < InAppACount; i++) {
			if (!IsPurchased (0, i)) {
				// Unsold items show the store's localized price string. Owned items show the
				// PurchasedText label instead.
				Txt_InAppAPrice [i].text = m_StoreController.products.WithID(productIdsA[i]).metadata.localizedPriceString.ToString ();
			} else {
				Txt_InAppAPrice [i].text = PurchasedText;
			}
		}
		for (int i = 0; i < InAppBCount; i++) {
			if (!IsPurchased (1, i)) {
				Txt_InAppBPrice [i].text = m_StoreController.products.WithID(productIdsB[i]).metadata.localizedPriceString.ToString ();
			} else {
				Txt_InAppBPrice [i].text = PurchasedText;
			}
		}
		for (int i = 0; i < InAppCCount; i++) {
			if (!IsPurchased (7, i)) {
				Txt_InAppCPrice [i].text = m_StoreController.products.WithID(productIdsC[i]).metadata.localizedPriceString.ToString ();
			} else {
				Txt_InAppCPrice [i].text = PurchasedText;
			}
		}
		for (int i = 1; i < InAppDCount; i++) {
			if (!IsPurchased (3, i)) {
				Txt_InAppDPrice [i].text = m_StoreController.products.WithID(productIdsD[i]).metadata.localizedPriceString.ToString ();
			} else {
				Txt_InAppDPrice [i].text = PurchasedText;
			}
		}
		for (int i = 1; i < InAppECount; i++) {
			if (!IsPurchased (4, i)) {
				Txt_InAppEPrice [i].text = m_StoreController.products.WithID(productIdsE[i]).metadata.localizedPriceString.ToString ();
			} else {
				Txt_InAppEPrice [i].text = PurchasedText;
			}
		}
	}

	public void CallbackOpenWindow(){
		// Turns on inertia for SR_Contents.
		SR_Contents.inertia = true;
	}
}
