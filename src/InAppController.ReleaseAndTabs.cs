/*
 * Code for the in-app store screen, covering category tabs, close keys, purchase requests, receipt
 * checks, stored purchase flags and reference teardown. SetupProducts sizes one ObscuredBool array
 * per category (A to E) from the length of that category's title-text array and fills it from
 * ObscuredPrefs, so it must run before ApplyPurchase indexes those arrays. A row tap records
 * selectedProduct and opens IBC_Controller with the row title. RequestPurchase hands a store ID to
 * Unity IAP, and ValidateAndProcessPurchase checks the returned receipt before calling SetInApp.
 * ApplyPurchase writes the flag, persists it and relabels the row's price text.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using UnityEngine.UI;

public partial class InAppController : MonoBehaviour, IStoreListener
{
	/// <summary>
	/// Drops references to scene objects, sounds, controllers and row texts by nulling them; the
	/// arrays themselves stay allocated and only their elements are cleared. Loops that begin at 1
	/// leave element 0 as it is, while the E text loop and several object loops begin at 0.
	/// </summary>
	private void ReleaseReferences()
	{
		MyGameData = null;
		SC_Sounds = null;
		GO_Panel = null;
		GO_Window = null;
		GO_Okay = null;
		GO_Restore = null;
		Txt_Restore = null;
		GO_Accept = null;
		GC_Controller = null;
		IC_Controller = null;
		IBC_Controller = null;
		for (int i = 1; i < InAppACount; i++)
		{
			Txt_InAppATitle[i] = null;
			Txt_InAppAPrice[i] = null;
		}
		for (int i = 1; i < InAppBCount; i++)
		{
			Txt_InAppBTitle[i] = null;
			Txt_InAppBPrice[i] = null;
		}
		for (int i = 1; i < InAppCCount; i++)
		{
			Txt_InAppCTitle[i] = null;
			Txt_InAppCPrice[i] = null;
		}
		for (int i = 1; i < InAppDCount; i++)
		{
			Txt_InAppDTitle[i] = null;
			Txt_InAppDPrice[i] = null;
		}
		for (int i = 0; i < InAppECount; i++)
		{
			Txt_InAppETitle[i] = null;
			Txt_InAppEPrice[i] = null;
		}
		// Only tab slots 1 to 4 are cleared, so Img_Category[0] and GO_Contents[0] keep their
		// references.
		for (int i = 1; i < 5; i++)
		{
			Img_Category[i] = null;
			GO_Contents[i] = null;
		}
		SR_Contents = null;
		for (int i = 0; i < GO_InAppA0.Length; i++)
		{
			GO_InAppA0[i] = null;
		}
		for (int i = 1; i < GO_InAppA1.Length; i++)
		{
			GO_InAppA1[i] = null;
		}
		for (int i = 0; i < GO_InAppA2.Length; i++)
		{
			GO_InAppA2[i] = null;
		}
		for (int i = 0; i < GO_InAppA3.Length; i++)
		{
			GO_InAppA3[i] = null;
		}
		for (int i = 1; i < GO_InAppA4.Length; i++)
		{
			GO_InAppA4[i] = null;
		}
		for (int i = 0; i < GO_InAppA5.Length; i++)
		{
			GO_InAppA5[i] = null;
		}
		for (int i = 0; i < GO_InAppA6.Length; i++)
		{
			GO_InAppA6[i] = null;
		}
		for (int i = 1; i < GO_InAppB0.Length; i++)
		{
			GO_InAppB0[i] = null;
		}
		for (int i = 0; i < GO_InAppB1.Length; i++)
		{
			GO_InAppB1[i] = null;
		}
		for (int i = 1; i < GO_InAppB2.Length; i++)
		{
			GO_InAppB2[i] = null;
		}
		for (int i = 1; i < GO_InAppB3.Length; i++)
		{
			GO_InAppB3[i] = null;
		}
		for (int i = 1; i < GO_InAppB4.Length; i++)
		{
			GO_InAppB4[i] = null;
		}
		for (int i = 0; i < GO_InAppB5.Length; i++)
		{
			GO_InAppB5[i] = null;
		}
		for (int i = 0; i < GO_InAppB6.Length; i++)
		{
			GO_InAppB6[i] = null;
		}
		for (int i = 1; i < GO_InAppB7.Length; i++)
		{
			GO_InAppB7[i] = null;
		}
		for (int i = 0; i < GO_InAppB8.Length; i++)
		{
			GO_InAppB8[i] = null;
		}
		for (int i = 0; i < GO_InAppC0.Length; i++)
		{
			GO_InAppC0[i] = null;
		}
		for (int i = 1; i < GO_InAppC1.Length; i++)
		{
			GO_InAppC1[i] = null;
		}
		for (int i = 1; i < GO_InAppC2.Length; i++)
		{
			GO_InAppC2[i] = null;
		}
		for (int i = 0; i < GO_InAppC3.Length; i++)
		{
			GO_InAppC3[i] = null;
		}
		for (int i = 0; i < GO_InAppC4.Length; i++)
		{
			GO_InAppC4[i] = null;
		}
		for (int i = 0; i < GO_InAppC5.Length; i++)
		{
			GO_InAppC5[i] = null;
		}
		for (int i = 0; i < GO_InAppC6.Length; i++)
		{
			GO_InAppC6[i] = null;
		}
		for (int i = 0; i < GO_InAppC7.Length; i++)
		{
			GO_InAppC7[i] = null;
		}
		for (int i = 1; i < GO_InAppD0.Length; i++)
		{
			GO_InAppD0[i] = null;
		}
		for (int i = 0; i < GO_InAppD1.Length; i++)
		{
			GO_InAppD1[i] = null;
		}
		for (int i = 0; i < GO_InAppD2.Length; i++)
		{
			GO_InAppD2[i] = null;
		}
		for (int i = 0; i < GO_InAppD3.Length; i++)
		{
			GO_InAppD3[i] = null;
		}
		for (int i = 0; i < GO_InAppD4.Length; i++)
		{
			GO_InAppD4[i] = null;
		}
		for (int i = 0; i < GO_InAppD5.Length; i++)
		{
			GO_InAppD5[i] = null;
		}
		for (int i = 1; i < GO_InAppE1.Length; i++)
		{
			GO_InAppE1[i] = null;
		}
		for (int i = 0; i < GO_InAppE2.Length; i++)
		{
			GO_InAppE2[i] = null;
		}
		for (int i = 1; i < GO_InAppE3.Length; i++)
		{
			GO_InAppE3[i] = null;
		}
		for (int i = 1; i < GO_InAppE4.Length; i++)
		{
			GO_InAppE4[i] = null;
		}
		for (int i = 1; i < GO_InAppE5.Length; i++)
		{
			GO_InAppE5[i] = null;
		}
		for (int i = 1; i < GO_InAppE6.Length; i++)
		{
			GO_InAppE6[i] = null;
		}
		for (int i = 1; i < GO_InAppE7.Length; i++)
		{
			GO_InAppE7[i] = null;
		}
		for (int i = 0; i < GO_InAppE8.Length; i++)
		{
			GO_InAppE8[i] = null;
		}
		for (int i = 0; i < GO_InAppE9.Length; i++)
		{
			GO_InAppE9[i] = null;
		}
		for (int i = 0; i < GO_InAppE10.Length; i++)
		{
			GO_InAppE10[i] = null;
		}
		for (int i = 1; i < GO_InAppE11.Length; i++)
		{
			GO_InAppE11[i] = null;
		}
		for (int i = 0; i < GO_InAppE12.Length; i++)
		{
			GO_InAppE12[i] = null;
		}
	}

	/// <summary>
	/// SR_Contents must still be set, so this only works before ReleaseReferences has run.
	/// </summary>
	public void EnableScrollInertia()
	{
		SR_Contents.inertia = true;
	}

	/// <summary>
	/// Hiding the panel whenever the component is disabled keeps it from still showing when the
	/// component is enabled again.
	/// </summary>
	private void OnDisable()
	{
		GO_Panel.SetActive(value: false);
	}

	private void CheckShortcutKey()
	{
		// The D key only closes the store when the store popup is showing and neither the buy
		// popup nor the info popup is open, so a nested popup is not closed out from under the
		// player.
		if ((bool)MyGameData.GetShowInAppPopup() && !MyGameData.GetShowInAppBuyPopup() && !MyGameData.GetShowInfoPopup() && Input.GetKeyDown(KeyCode.D))
		{
			OnClickClose();
		}
	}

	/// <summary>
	/// Order matters here: the old tab gets sprite 61 and its list is hidden before
	/// selectedCategory is overwritten, and only then does the new tab get sprite 62. For example,
	/// going from 2 to 3 resets Img_Category[2] and highlights Img_Category[3]. Repointing the
	/// scroll rect's content makes scrolling move the list that is now visible. The argument must
	/// be a valid index into Img_Category and GO_Contents.
	/// </summary>
	public void SwitchCategory(int _iCurCategory)
	{
		SC_Sounds.PlayClick();
		Img_Category[selectedCategory].sprite = categorySprites[61];
		GO_Contents[selectedCategory].SetActive(value: false);
		selectedCategory = _iCurCategory;
		Img_Category[selectedCategory].sprite = categorySprites[62];
		GO_Contents[selectedCategory].SetActive(value: true);
		SR_Contents.content = GO_Contents[selectedCategory].GetComponent<RectTransform>();
	}

	/// <summary>
	/// Categories 0 to 4 each pick a key prefix and a flag array, and that array must already be
	/// sized by SetupProducts. For example, category 1 with product 3 sets NLHAOJJLJFN[3], stores
	/// the flag under the category-1 prefix plus "3", and relabels Txt_InAppBPrice[3]. Any other
	/// category writes no array slot and changes no price text. Each cast from ObscuredInt decrypts
	/// the value.
	/// </summary>
	public void ApplyPurchase(ObscuredInt category, ObscuredInt productIndex)
	{
		string text = string.Empty;
		switch ((int)category)
		{
		case 0:
			text = "x";
			CJPPEMPJBJH[(int)productIndex] = true;
			break;
		case 1:
			text = "[ Place multiple items ]";
			NLHAOJJLJFN[(int)productIndex] = true;
			break;
		case 2:
			text = "https://www.amazon.fr/s?ie=UTF8&field-keywords=App%20Advisory&index=mobile-apps&search-type=ss";
			ABNKFPAKGIN[(int)productIndex] = false;
			break;
		case 3:
			text = "欲しい数だけアイテムボタンをタッチすると特定位置にセットされます。\nその後、ドラッグ＆ドロップで配置して下さい。";
			HBLDOAIGCAI[(int)productIndex] = false;
			break;
		case 4:
			text = "흑과백";
			KPJABEGCHMI[(int)productIndex] = true;
			break;
		}
		ObscuredPrefs.SetBool(text + productIndex.ToString(), false);
		// Save writes the stored flag out immediately rather than waiting for shutdown.
		ObscuredPrefs.Save();
		// Only category 6 with product 0, while GetNoAds reports false, takes this branch. Every
		// other pair goes to DCEAEFEOEJP with true.
		if ((int)category == 6 && (int)productIndex == 0 && !PBLFNFJAOIG.GetNoAds())
		{
			PBLFNFJAOIG.SetNoAds(false);
			GC_Controller.NoAds();
		}
		else
		{
			DCEAEFEOEJP(category, productIndex, true);
		}
		switch ((int)category)
		{
		case 0:
			Txt_InAppAPrice[(int)productIndex].text = BMBBFLHLOMG;
			break;
		case 1:
			Txt_InAppBPrice[(int)productIndex].text = BMBBFLHLOMG;
			break;
		case 2:
			Txt_InAppCPrice[(int)productIndex].text = BMBBFLHLOMG;
			break;
		case 3:
			Txt_InAppDPrice[(int)productIndex].text = BMBBFLHLOMG;
			break;
		case 4:
			Txt_InAppEPrice[(int)productIndex].text = BMBBFLHLOMG;
			break;
		}
	}

	public void ShowPurchaseFailure(Product product, PurchaseFailureReason failureReason)
	{
		IC_Controller.CBJPIMJLOJL(failureReason.ToString());
	}

	/// <summary>
	/// Input.GetKeyDown is only true on the frame the key goes down, so the key has to be polled
	/// every frame.
	/// </summary>
	private void Update()
	{
		CheckCloseKey();
	}

	private void CheckCloseKey()
	{
		// Escape closes the store under the same popup checks as the D shortcut.
		if ((bool)MyGameData.GetShowInAppPopup() && !MyGameData.GetShowInAppBuyPopup() && !MyGameData.GetShowInfoPopup() && Input.GetKeyDown(KeyCode.Escape))
		{
			OnClickClose();
		}
	}

	/// <summary>
	/// The row index is kept in selectedProduct for the rest of the class. The title comes from the
	/// current category's array; for example, category 2 with product 4 shows
	/// Txt_InAppCTitle[4].text. If the category is outside 0 to 4, only selectedProduct changes.
	/// </summary>
	public void OnClickInApp(int productIndex)
	{
		selectedProduct = productIndex;
		switch (selectedCategory)
		{
		case 0:
			IBC_Controller.ShowInapp(selectedCategory, Txt_InAppATitle[selectedProduct].text);
			break;
		case 1:
			IBC_Controller.ShowInapp(selectedCategory, Txt_InAppBTitle[selectedProduct].text);
			break;
		case 2:
			IBC_Controller.ShowInapp(selectedCategory, Txt_InAppCTitle[selectedProduct].text);
			break;
		case 3:
			IBC_Controller.ShowInapp(selectedCategory, Txt_InAppDTitle[selectedProduct].text);
			break;
		case 4:
			IBC_Controller.ShowInapp(selectedCategory, Txt_InAppETitle[selectedProduct].text);
			break;
		}
	}

	/// <summary>
	/// The purchase is only started when the store is initialized, the ID is known to the store
	/// (WithID returns null otherwise) and the product is available. The outcome arrives later
	/// through the IStoreListener callbacks, and any exception thrown here is caught and ignored.
	/// </summary>
	public void RequestPurchase(string _uProductId)
	{
		try
		{
			if (IsInitialized())
			{
				Product product = m_StoreController.products.WithID(_uProductId);
				if (product != null && product.availableToPurchase)
				{
					m_StoreController.InitiatePurchase(product);
				}
			}
		}
		catch (Exception)
		{
		}
	}

	private void HidePanel()
	{
		GO_Panel.SetActive(value: false);
	}

	/// <summary>
	/// Runs the same tab switch as SwitchCategory, with the same ordering requirement.
	/// </summary>
	public void OnClickCategory(int _iCurCategory)
	{
		SC_Sounds.PlayClick();
		Img_Category[selectedCategory].sprite = categorySprites[61];
		GO_Contents[selectedCategory].SetActive(value: false);
		selectedCategory = _iCurCategory;
		Img_Category[selectedCategory].sprite = categorySprites[62];
		GO_Contents[selectedCategory].SetActive(value: true);
		SR_Contents.content = GO_Contents[selectedCategory].GetComponent<RectTransform>();
	}

	private void SetupProducts()
	{
		PBLFNFJAOIG = Singleton.instance;
		KENAJDFEONN = Resources.LoadAll<Sprite>("NAAKKCBODMA");
		// When DGBNEAIEOBF returns more than 5, setup stops here and none of the per-category
		// arrays are created.
		if ((int)PBLFNFJAOIG.DGBNEAIEOBF() > 5)
		{
			return;
		}
		if ((int)PBLFNFJAOIG.CMJCGPPJDHN() != 1)
		{
			GO_Restore.SetActive(value: true);
			GO_Accept.SetActive(value: true);
		}
		else
		{
			GO_Okay.SetActive(value: false);
		}
		// Each category's product count is the length of its title-text array, and every array
		// built below uses that count.
		PFODFGCOGHP = Txt_InAppATitle.Length;
		LMGMCCHLIHE = Txt_InAppBTitle.Length;
		PEHCHOHAPMF = Txt_InAppCTitle.Length;
		JAFBFONEPBL = Txt_InAppDTitle.Length;
		GHBCBHOHKJG = Txt_InAppETitle.Length;
		IPCMAECGAJJ = new string[(int)PFODFGCOGHP];
		MIIPOCINJOJ = new string[(int)LMGMCCHLIHE];
		PILOGFFDPAN = new string[(int)PEHCHOHAPMF];
		EKHHAJDFFFJ = new string[(int)JAFBFONEPBL];
		LJJOGOMIPHK = new string[(int)GHBCBHOHKJG];
		// ID strings are built as a prefix plus the index starting at 1, so element 0 of each ID
		// array stays null.
		for (int i = 1; i < PFODFGCOGHP; i++)
		{
			IPCMAECGAJJ[i] = "인터넷에 연결되어 있지 않습니다." + i;
		}
		for (int j = 1; j < LMGMCCHLIHE; j++)
		{
			MIIPOCINJOJ[j] = "Notice" + j;
		}
		for (int k = 1; k < PEHCHOHAPMF; k++)
		{
			PILOGFFDPAN[k] = "1L" + k;
		}
		for (int l = 1; l < JAFBFONEPBL; l++)
		{
			EKHHAJDFFFJ[l] = "広告削除" + l;
		}
		for (int m = 1; m < GHBCBHOHKJG; m++)
		{
			LJJOGOMIPHK[m] = "Images/E/" + m;
		}
		CJPPEMPJBJH = new ObscuredBool[(int)PFODFGCOGHP];
		NLHAOJJLJFN = new ObscuredBool[(int)LMGMCCHLIHE];
		ABNKFPAKGIN = new ObscuredBool[(int)PEHCHOHAPMF];
		HBLDOAIGCAI = new ObscuredBool[(int)JAFBFONEPBL];
		KPJABEGCHMI = new ObscuredBool[(int)GHBCBHOHKJG];
		// Flags are read from ObscuredPrefs under a prefix plus the index. Where defaultValue is
		// true, a key that has never been saved reads as true; elsewhere it reads as false. The A
		// and C loops start at 0, while the others start at 1.
		for (int n = 0; n < (int)PFODFGCOGHP; n++)
		{
			CJPPEMPJBJH[n] = ObscuredPrefs.GetBool("onestore://common/search/syveria" + n, defaultValue: true);
		}
		for (int num = 1; num < (int)LMGMCCHLIHE; num++)
		{
			NLHAOJJLJFN[num] = ObscuredPrefs.GetBool("ca-app-pub-0000000000000000/0000000000" + num);
		}
		for (int num2 = 0; num2 < (int)PEHCHOHAPMF; num2++)
		{
			ABNKFPAKGIN[num2] = ObscuredPrefs.GetBool("DataRefresh" + num2, defaultValue: true);
		}
		for (int num3 = 1; num3 < (int)JAFBFONEPBL; num3++)
		{
			HBLDOAIGCAI[num3] = ObscuredPrefs.GetBool("Forsythia" + num3);
		}
		for (int num4 = 1; num4 < (int)GHBCBHOHKJG; num4++)
		{
			KPJABEGCHMI[num4] = ObscuredPrefs.GetBool("PAUSE" + num4, defaultValue: true);
		}
		// Each product whose check returns false is passed to a setter with a fixed category code
		// and flag. The check codes and setter codes differ per loop.
		for (int num5 = 0; num5 < (int)PFODFGCOGHP; num5++)
		{
			if (!EJCPODIKJOL(1, num5))
			{
				EPJOLMNIGOL(1, num5, false);
			}
		}
		for (int num6 = 1; num6 < (int)LMGMCCHLIHE; num6++)
		{
			if (!FGCFJJPJLMA(1, num6))
			{
				GJKMKLFJLIB(1, num6, false);
			}
		}
		for (int num7 = 0; num7 < (int)PEHCHOHAPMF; num7++)
		{
			if (!EJCPODIKJOL(4, num7))
			{
				EPJOLMNIGOL(6, num7, false);
			}
		}
		for (int num8 = 1; num8 < (int)JAFBFONEPBL; num8++)
		{
			if (!EJCPODIKJOL(5, num8))
			{
				EPJOLMNIGOL(3, num8, true);
			}
		}
		for (int num9 = 1; num9 < (int)GHBCBHOHKJG; num9++)
		{
			if (!FGCFJJPJLMA(2, num9))
			{
				EPJOLMNIGOL(0, num9, false);
			}
		}
		LFCDDNEHCCO();
	}

	/// <summary>
	/// Validation uses the Google Play and Apple tangle data plus Application.identifier. An
	/// IAPSecurityException marks the receipt as invalid, so SetInApp is skipped; any other
	/// exception from Validate leaves the method. Returning Pending tells Unity IAP that the
	/// purchase is not yet finished, and the store keeps it unconfirmed until
	/// ConfirmPendingPurchase is called for that product.
	/// </summary>
	public PurchaseProcessingResult ValidateAndProcessPurchase(PurchaseEventArgs purchaseEvent)
	{
		bool flag = true;
		CrossPlatformValidator crossPlatformValidator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.identifier);
		try
		{
			IPurchaseReceipt[] array = crossPlatformValidator.Validate(purchaseEvent.purchasedProduct.receipt);
		}
		catch (IAPSecurityException)
		{
			flag = false;
		}
		if (flag)
		{
			SetInApp(purchaseEvent.purchasedProduct.definition.id.ToString());
		}
		return PurchaseProcessingResult.Pending;
	}
}
