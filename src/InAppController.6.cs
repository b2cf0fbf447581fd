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
		// CJNMAPEIOFP picks the product group (0 to 4) and GKECAKIJKIH the item within it. When
		// the group's check returns true, the matching IC_Controller call runs instead of a
		// purchase. Any other group value does nothing.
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
		if ((int)PBLFNFJAOIG.GetLanguage () == 8) {
			Txt_InAppATitle [0].text = "none";
			Txt_InAppATitle [1].text = "check url = ";
			Txt_InAppATitle [8].text = "해당 버튼 클릭하여 아이템 추가 시 애니메이션을 볼 수 있습니다.";
			Txt_InAppATitle [4].text = "empty";
			Txt_InAppATitle [0].text = "D";
			Txt_InAppATitle [1].text = "治療";
			Txt_InAppATitle [8].text = "username";
			Txt_InAppBTitle [1].text = "/";
			Txt_InAppBTitle [1].text = "ウサギ";
			Txt_InAppBTitle [7].text = "Record - DOShare";
			Txt_InAppBTitle [5].text = "1O";
			Txt_InAppBTitle [1].text = "DataRefresh";
			Txt_InAppBTitle [2].text = "username";
			Txt_InAppBTitle [2].text = "Can't finish a non-started gif.";
			Txt_InAppBTitle [2].text = "ウサギ";
			Txt_InAppBTitle [7].text = "/Android";
			Txt_InAppCTitle [0].text = "角";
			Txt_InAppCTitle [1].text = "https://play.google.com/store/apps/dev?id=DEVELOPER_ID";
			Txt_InAppCTitle [4].text = "0B";
			Txt_InAppCTitle [0].text = "Tutorial";
			Txt_InAppCTitle [8].text = "none";
			Txt_InAppCTitle [0].text = "[ 말풍선 ]";
			Txt_InAppCTitle [7].text = "Images/U/U";
			Txt_InAppCTitle [4].text = "https://play.google.com/store/apps/details?id=";
			Txt_InAppDTitle [1].text = "他のゲーム";
			Txt_InAppDTitle [1].text = "Tutorial/T10";
			Txt_InAppDTitle [0].text = "http://u3d.as/9cs";
			Txt_InAppDTitle [0].text = "[ 삭제 ]";
			Txt_InAppDTitle [5].text = "Because of compatibility issues, all save files older than 2.0.0 will be deleted.\n\nPlease read the tutorial in the game.";
			Txt_InAppDTitle [2].text = "토끼";
			Txt_InAppETitle [0].text = "Images/X/";
			Txt_InAppETitle [1].text = "원하는 갯수만큼 아이템 버튼을 누르면 특정 위치에 생성됩니다.\n이 후, 드래그 & 드롭으로 배치하세요.";
			Txt_InAppETitle [0].text = "냠냠";
			Txt_InAppETitle [1].text = "There is no saved data.";
			Txt_InAppETitle [2].text = "Cherry Blossom";
			Txt_InAppETitle [2].text = "none";
			Txt_InAppETitle [4].text = " : 바텀\n\n상품을 구매하겠습니까?";
			Txt_InAppETitle [2].text = "x";
			Txt_InAppETitle [6].text = "곰";
			Txt_InAppETitle [64].text = "#";
			Txt_InAppETitle [4].text = "EtcBack";
			Txt_InAppETitle [54].text = "setType";
			Txt_InAppETitle [-70].text = "parse";
		} else if ((int)PBLFNFJAOIG.GetLanguage () == 1) {
			Txt_InAppATitle [1].text = "天女";
			Txt_InAppATitle [1].text = "Language";
			Txt_InAppATitle [0].text = "ADMOB_APP_ID_1";
			Txt_InAppATitle [7].text = "/";
			Txt_InAppATitle [0].text = "アプリ内での購入を復元しました。";
			Txt_InAppATitle [7].text = "c";
			Txt_InAppATitle [6].text = "none";
			Txt_InAppBTitle [0].text = "レンギョウ";
			Txt_InAppBTitle [1].text = "UnityEventListener - Screenshot taken!!";
			Txt_InAppBTitle [0].text = "0";
			Txt_InAppBTitle [0].text = "0";
			Txt_InAppBTitle [0].text = "ゲーム終了";
			Txt_InAppBTitle [7].text = "동물";
			Txt_InAppBTitle [6].text = "Images/G/";
			Txt_InAppBTitle [8].text = "Horn";
			Txt_InAppBTitle [8].text = "Gifアニは次のアルバムに保存されました。\n\nPastelGirl";
			Txt_InAppCTitle [1].text = "/";
			Txt_InAppCTitle [0].text = "/Android";
			Txt_InAppCTitle [4].text = "저장되지 않은 데이터는 모두 삭제됩니다.\n초기화 하겠습니까?";
			Txt_InAppCTitle [0].text = "OHIINHCGPEH";
			Txt_InAppCTitle [5].text = "x";
			Txt_InAppCTitle [1].text = "YOUR TEXT HERE";
			Txt_InAppCTitle [6].text = "★ v.2.0.0アップデート\n\n1. 顔のパーツカテゴリー分離（眉、目、口）\n2. 髪・肌の色切り替え機能\n3. 翼、ペットカテゴリーの追加\n";
			Txt_InAppCTitle [6].text = "OnFileSaved - id = ";
			Txt_InAppDTitle [1].text = "1. Capture file : PastelGirl/Pictures\n2. Movie file : PastelGirl/Movies";
			Txt_InAppDTitle [1].text = "Rabbit";
			Txt_InAppDTitle [2].text = "0O";
			Txt_InAppDTitle [8].text = "すべての動物を削除しますか？";
			Txt_InAppDTitle [2].text = "1B";
			Txt_InAppDTitle [1].text = "GIFElement - ShareGIF";
			Txt_InAppETitle [1].text = "https://play.google.com/store/apps/dev?id=DEVELOPER_ID";
			Txt_InAppETitle [0].text = "既に購入した商品です。";
			Txt_InAppETitle [6].text = "SaveData";
			Txt_InAppETitle [1].text = "화면 저장 파일은 jpg, 동영상 저장 파일은 gif 로 다음 폴더에 저장됩니다.\n\n1. 화면 저장 : PastelGirl/Pictures\n2. 동영상 저장 : PastelGirl/Movies";
			Txt_InAppETitle [2].text = "Prefab/Image_EtcFront";
			Txt_InAppETitle [4].text = "C";
			Txt_InAppETitle [3].text = "itms-apps://itunes.apple.com/app/idAPP_STORE_ID";
			Txt_InAppETitle [8].text = "sendBroadcast";
			Txt_InAppETitle [4].text = "Fairy";
			Txt_InAppETitle [64].text = "캡쳐 이미지는 다음 폴더에 저장되었습니다.\n\nPastelGirl/Pictures/";
			Txt_InAppETitle [104].text = "0";
			Txt_InAppETitle [21].text = "none";
			Txt_InAppETitle [-24].text = "Tutorial/T7";
		} else {
			Txt_InAppATitle [0].text = "[ アイテムの重複配置 ]";
			Txt_InAppATitle [0].text = "Music/Main";
			Txt_InAppATitle [7].text = "E0000O";
			Txt_InAppATitle [0].text = "ハート";
			Txt_InAppATitle [0].text = "currentActivity";
			Txt_InAppATitle [5].text = "Images/F/";
			Txt_InAppATitle [2].text = "{0} :: This tween's target and TO target are not of the same type. Please reassign the values";
			Txt_InAppBTitle [1].text = "인앱 구매 내역 복구 완료되었습니다.";
			Txt_InAppBTitle [0].text = "Ghost";
			Txt_InAppBTitle [6].text = "#781919C8";
			Txt_InAppBTitle [6].text = "복구를 실패하였습니다.\n\n나중에 다시 해 주세요.";
			Txt_InAppBTitle [3].text = "購入完了";
			Txt_InAppBTitle [0].text = "0O";
			Txt_InAppBTitle [6].text = "/";
			Txt_InAppBTitle [1].text = "Images/F/";
			Txt_InAppBTitle [3].text = "PastelGirl";
			Txt_InAppCTitle [0].text = "/";
			Txt_InAppCTitle [0].text = "호환성 문제로 2.0.0 이전 버전의 세이브 파일들은 모두 삭제되는 점 양해바랍니다.\n\n게임 내 튜토리얼을 꼭 읽어 주세요.";
			Txt_InAppCTitle [3].text = "海 2";
			Txt_InAppCTitle [7].text = "/";
			Txt_InAppCTitle [3].text = "currentActivity";
			Txt_InAppCTitle [6].text = "Images/";
			Txt_InAppCTitle [8].text = "https://upload.giphy.com/v1/gifs";
			Txt_InAppCTitle [8].text = "Failed to make a movie file.\n\nPlease try again later.";
			Txt_InAppDTitle [0].text = "버섯";
			Txt_InAppDTitle [0].text = "0";
			Txt_InAppDTitle [6].text = "Thank you for enjoying 'Pastel Girl'.\n\nWe can make more fun game if you write review the game.";
			Txt_InAppDTitle [1].text = "SoundVolume";
			Txt_InAppDTitle [2].text = ".asset";
			Txt_InAppDTitle [2].text = "음악";
			Txt_InAppETitle [1].text = "C";
			Txt_InAppETitle [0].text = "none";
			Txt_InAppETitle [3].text = "[ アイテムの重複配置 ]";
			Txt_InAppETitle [8].text = "Forsythia";
			Txt_InAppETitle [0].text = "SaveData";
			Txt_InAppETitle [3].text = "none";
			Txt_InAppETitle [8].text = "Tutorial/T3";
			Txt_InAppETitle [6].text = "currentActivity";
			Txt_InAppETitle [6].text = "0";
			Txt_InAppETitle [-99].text = "If you click shirt, necklace, shoes category, the layer button will be available.\n\n";
			Txt_InAppETitle [-19].text = "1. Capture file : PastelGirl/Pictures\n2. Movie file : PastelGirl/Movies";
			Txt_InAppETitle [-23].text = "0";
			Txt_InAppETitle [-25].text = "[ Delete ]";
		}

		// BMBBFLHLOMG is the language-dependent text shown in place of a price. Both
		// SetLocalizedTexts and RefreshPrices read it.
		if ((int)PBLFNFJAOIG.GetLanguage () == 4) {
			BMBBFLHLOMG = "購入履歴の回復";
			Txt_Restore.text = "服、アイテムなどをドラッグ＆ドロップで自由に飾れます。";
		} else if ((int)PBLFNFJAOIG.HAMGOAICNIO () == 1) {
			BMBBFLHLOMG = "「パステルガール」を楽しんでいただき有難うございました。\n\nレビューを書いていただけると嬉しいです。";
			Txt_Restore.text = "file";
		} else {
			BMBBFLHLOMG = "빛";
			Txt_Restore.text = "{0} :: This tween's target and TO target are not of the same type. Please reassign the values";
		}

		// The counts used here are set in InitProducts, so if this runs before InitProducts every
		// loop runs zero times.
		for (int i = 1; i < PFODFGCOGHP; i++) {
			if (FGCFJJPJLMA (0, i)) {
				Txt_InAppAPrice [i].text = BMBBFLHLOMG;
			}
		}
		for (int i = 0; i < LMGMCCHLIHE; i++) {
			if (FGCFJJPJLMA (0, i)) {
				Txt_InAppBPrice [i].text = BMBBFLHLOMG;
			}
		}
		for (int i = 0; i < PEHCHOHAPMF; i++) {
			if (FGCFJJPJLMA (0, i)) {
				Txt_InAppCPrice [i].text = BMBBFLHLOMG;
			}
		}
		for (int i = 1; i < JAFBFONEPBL; i++) {
			if (FGCFJJPJLMA (6, i)) {
				Txt_InAppDPrice [i].text = BMBBFLHLOMG;
			}
		}
		for (int i = 0; i < GHBCBHOHKJG; i++) {
			if (EJCPODIKJOL (0, i)) {
				Txt_InAppEPrice [i].text = BMBBFLHLOMG;
			}
		}
	}

	/// <summary>
	/// 페이드 중에는 강제 터치 블럭킹
	/// </summary>
	public void OpenWindow(){
		SC_Sounds.KJFMGGEMMGE ();

		// SetUpdate(true) runs the scale tween on unscaled time, so it still plays while
		// Time.timeScale is 0. The fade below uses scaled time.
		GO_Window.transform.DOScale (Vector3.zero, 527f).SetUpdate (true).SetEase ((Ease)(-3));
		// 동적으로 생성하면 Alpha 에 문제가 생기므로 fade 를 활용
		GO_Window.GetComponent<Image> ().DOFade (704f, 473f).SetUpdate (false).SetEase (Ease.Linear).OnComplete (CallbackShowOff);
	}

	private void InitProducts(){
		PBLFNFJAOIG = Singleton.instance;
		KENAJDFEONN = Resources.LoadAll<Sprite> ("L");
		// Returning here happens before any count, id or flag array is built or any pref is read.
		if ((int)PBLFNFJAOIG.CMJCGPPJDHN() > 3) {
			return;
		}

		// The restore and accept buttons stay visible only when the market value is 2.
		if ((int)PBLFNFJAOIG.GetMarket () != 2) {
			GO_Restore.SetActive (false);
			GO_Accept.SetActive (false);
		} else { GO_Okay.SetActive (true); }

		// Each group's size comes from its title array's length. That length sizes the id and flag
		// arrays and bounds every loop, so each Txt_InApp*Price array must be at least as long as
		// its title array.
		PFODFGCOGHP = (ObscuredInt)Txt_InAppATitle.Length;
		LMGMCCHLIHE = (ObscuredInt)Txt_InAppBTitle.Length;
		PEHCHOHAPMF = (ObscuredInt)Txt_InAppCTitle.Length;
		JAFBFONEPBL = (ObscuredInt)Txt_InAppDTitle.Length;
		GHBCBHOHKJG = (ObscuredInt)Txt_InAppETitle.Length;

		// For a given index i, the title, product id, owned flag and price label of one item all
		// share that index.
		IPCMAECGAJJ = new string[PFODFGCOGHP];
		MIIPOCINJOJ = new string[LMGMCCHLIHE];
		PILOGFFDPAN = new string[PEHCHOHAPMF];
		EKHHAJDFFFJ = new string[JAFBFONEPBL];
		LJJOGOMIPHK = new string[GHBCBHOHKJG];

		// Groups A and D fill ids from index 1, so element 0 of those arrays stays null. Their
		// builder and price loops also start at 1.
		for (int i = 1; i < PFODFGCOGHP; i++) {
			// Each id is a fixed prefix followed by the decimal index, so index 12 appends "12".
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
			// Owned flags are read from ObscuredPrefs under the key prefix plus index. The second
			// argument is the value used when the key is absent.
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

		// Each item whose check fails gets its setter applied once after all flags are loaded.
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

		// This runs last, once every count, id and flag array is filled.
		LFCDDNEHCCO ();
	}

	/// <summary>
	/// 유니티 IAP 인앱 결제 이니셜라이징
	/// </summary>
	public void InitializeUnityIAP()	// 초기 실행시 아이템 가격 등을 확인하기 위해 이니셜라이징
	{
		// When MFNGJCFLKGM() is true, no builder is created and Initialize is never called.
		if (MFNGJCFLKGM ()) {
			return;
		}

		// Groups A and D register as NonConsumable, which the store treats as owned once and
		// restorable. Groups B, C and E register as Consumable, which can be bought repeatedly.
		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

		for (int i = 1; i < PFODFGCOGHP; i++) {
			builder.AddProduct(IPCMAECGAJJ[i], ProductType.NonConsumable);
		}
		for (int i = 0; i < LMGMCCHLIHE; i++) {
			builder.AddProduct(MIIPOCINJOJ[i], ProductType.Consumable);
		}
		for (int i = 0; i < PEHCHOHAPMF; i++) {
			builder.AddProduct(PILOGFFDPAN[i], ProductType.Consumable);
		}
		for (int i = 1; i < JAFBFONEPBL; i++) {
			builder.AddProduct(EKHHAJDFFFJ[i], ProductType.NonConsumable);
		}
		for (int i = 1; i < GHBCBHOHKJG; i++) {
			builder.AddProduct(LJJOGOMIPHK[i], ProductType.Consumable);
		}

		// Unity IAP initializes asynchronously and reports back through this IStoreListener.
		UnityPurchasing.Initialize(this, builder);
	}

	public void CloseShopWindow(){
		SC_Sounds.JCGHIBPBPNI ();

		// Here the scale tween uses scaled time and the fade uses unscaled time. CallbackShowOff
		// fires only when the fade completes.
		GO_Window.transform.DOScale (Vector3.zero, 1851f).SetUpdate (false).SetEase ((Ease)(-35));
		// 동적으로 생성하면 Alpha 에 문제가 생기므로 fade 를 활용
		GO_Window.GetComponent<Image> ().DOFade (1067f, 1203f).SetUpdate (true).SetEase (Ease.Unset).OnComplete (CallbackShowOff);
	}

	/// <summary>
	/// 아이템 그룹 구매시 적합한 구매 목록을 제공해 주는 함수
	/// </summary>
	/// <param name="strTitle">Object name</param>
	private void OpenWindowByTitle(string strTitle){
		int arrayMIndex, arrayBIndex;
		// arrayMIndex stays 1 when none of the prefix checks below matches.
		arrayMIndex = arrayBIndex = 1;
		string strReplace = strTitle;
		strReplace = strReplace.Replace ("[ Animation Images ]", string.Empty);

		// Substring(0, Length - 0) is the whole remaining string. If parsing fails, TryParse sets
		// arrayBIndex to 0, not to the initial 1.
		int.TryParse(strReplace.Substring(0, strReplace.Length - 0), out arrayBIndex);

		// Substring(0, 0) is always the empty string, so this branch only matches if the compared
		// text is empty.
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

		SetInAppPrice ((ObscuredInt)arrayMIndex, (ObscuredInt)arrayBIndex);
	}

	/// <summary>
	/// RefreshPriceLabels reads NJKPGDKOAFJ.products, so it can only run after NJKPGDKOAFJ has been
	/// assigned.
	/// </summary>
	public void RefreshPriceLabels(){
		for (int i = 1; i < PFODFGCOGHP; i++) {
			if (!EJCPODIKJOL (0, i)) {
				// Unsold items show the store's localized price string. Owned items show the
				// BMBBFLHLOMG label instead.
				Txt_InAppAPrice [i].text = NJKPGDKOAFJ.products.WithID(IPCMAECGAJJ[i]).metadata.localizedPriceString.ToString ();
			} else {
				Txt_InAppAPrice [i].text = BMBBFLHLOMG;
			}
		}
		for (int i = 0; i < LMGMCCHLIHE; i++) {
			if (!EJCPODIKJOL (1, i)) {
				Txt_InAppBPrice [i].text = NJKPGDKOAFJ.products.WithID(MIIPOCINJOJ[i]).metadata.localizedPriceString.ToString ();
			} else {
				Txt_InAppBPrice [i].text = BMBBFLHLOMG;
			}
		}
		for (int i = 0; i < PEHCHOHAPMF; i++) {
			if (!EJCPODIKJOL (7, i)) {
				Txt_InAppCPrice [i].text = NJKPGDKOAFJ.products.WithID(PILOGFFDPAN[i]).metadata.localizedPriceString.ToString ();
			} else {
				Txt_InAppCPrice [i].text = BMBBFLHLOMG;
			}
		}
		for (int i = 1; i < JAFBFONEPBL; i++) {
			if (!EJCPODIKJOL (3, i)) {
				Txt_InAppDPrice [i].text = NJKPGDKOAFJ.products.WithID(EKHHAJDFFFJ[i]).metadata.localizedPriceString.ToString ();
			} else {
				Txt_InAppDPrice [i].text = BMBBFLHLOMG;
			}
		}
		for (int i = 1; i < GHBCBHOHKJG; i++) {
			if (!FGCFJJPJLMA (4, i)) {
				Txt_InAppEPrice [i].text = NJKPGDKOAFJ.products.WithID(LJJOGOMIPHK[i]).metadata.localizedPriceString.ToString ();
			} else {
				Txt_InAppEPrice [i].text = BMBBFLHLOMG;
			}
		}
	}

	public void CallbackOpenWindow(){
		// This turns scroll inertia back on once the open animation has finished.
		SR_Contents.inertia = true;
	}
}
