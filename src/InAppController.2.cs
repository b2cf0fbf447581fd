using System;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using UnityEngine.UI;

public partial class InAppController : MonoBehaviour, IStoreListener
{
	/// <summary>
	/// Drops the scene references so that destroyed UI objects are not kept alive. The Txt loops
	/// depend on the counts stored in SetupProducts.
	/// </summary>
	private void ReleaseReferences()
	{
		PBLFNFJAOIG = null;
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
		for (int i = 1; i < PFODFGCOGHP; i++)
		{
			Txt_InAppATitle[i] = null;
			Txt_InAppAPrice[i] = null;
		}
		for (int j = 1; j < LMGMCCHLIHE; j++)
		{
			Txt_InAppBTitle[j] = null;
			Txt_InAppBPrice[j] = null;
		}
		for (int k = 1; k < PEHCHOHAPMF; k++)
		{
			Txt_InAppCTitle[k] = null;
			Txt_InAppCPrice[k] = null;
		}
		for (int l = 1; l < JAFBFONEPBL; l++)
		{
			Txt_InAppDTitle[l] = null;
			Txt_InAppDPrice[l] = null;
		}
		for (int m = 0; m < GHBCBHOHKJG; m++)
		{
			Txt_InAppETitle[m] = null;
			Txt_InAppEPrice[m] = null;
		}
		for (int n = 1; n < 5; n++)
		{
			Img_Category[n] = null;
			GO_Contents[n] = null;
		}
		SR_Contents = null;
		for (int num = 0; num < GO_InAppA0.Length; num++)
		{
			GO_InAppA0[num] = null;
		}
		for (int num2 = 1; num2 < GO_InAppA1.Length; num2++)
		{
			GO_InAppA1[num2] = null;
		}
		for (int num3 = 0; num3 < GO_InAppA2.Length; num3++)
		{
			GO_InAppA2[num3] = null;
		}
		for (int num4 = 0; num4 < GO_InAppA3.Length; num4++)
		{
			GO_InAppA3[num4] = null;
		}
		for (int num5 = 1; num5 < GO_InAppA4.Length; num5++)
		{
			GO_InAppA4[num5] = null;
		}
		for (int num6 = 0; num6 < GO_InAppA5.Length; num6++)
		{
			GO_InAppA5[num6] = null;
		}
		for (int num7 = 0; num7 < GO_InAppA6.Length; num7++)
		{
			GO_InAppA6[num7] = null;
		}
		for (int num8 = 1; num8 < GO_InAppB0.Length; num8++)
		{
			GO_InAppB0[num8] = null;
		}
		for (int num9 = 0; num9 < GO_InAppB1.Length; num9++)
		{
			GO_InAppB1[num9] = null;
		}
		for (int num10 = 1; num10 < GO_InAppB2.Length; num10++)
		{
			GO_InAppB2[num10] = null;
		}
		for (int num11 = 1; num11 < GO_InAppB3.Length; num11++)
		{
			GO_InAppB3[num11] = null;
		}
		for (int num12 = 1; num12 < GO_InAppB4.Length; num12++)
		{
			GO_InAppB4[num12] = null;
		}
		for (int num13 = 0; num13 < GO_InAppB5.Length; num13++)
		{
			GO_InAppB5[num13] = null;
		}
		for (int num14 = 0; num14 < GO_InAppB6.Length; num14++)
		{
			GO_InAppB6[num14] = null;
		}
		for (int num15 = 1; num15 < GO_InAppB7.Length; num15++)
		{
			GO_InAppB7[num15] = null;
		}
		for (int num16 = 0; num16 < GO_InAppB8.Length; num16++)
		{
			GO_InAppB8[num16] = null;
		}
		for (int num17 = 0; num17 < GO_InAppC0.Length; num17++)
		{
			GO_InAppC0[num17] = null;
		}
		for (int num18 = 1; num18 < GO_InAppC1.Length; num18++)
		{
			GO_InAppC1[num18] = null;
		}
		for (int num19 = 1; num19 < GO_InAppC2.Length; num19++)
		{
			GO_InAppC2[num19] = null;
		}
		for (int num20 = 0; num20 < GO_InAppC3.Length; num20++)
		{
			GO_InAppC3[num20] = null;
		}
		for (int num21 = 0; num21 < GO_InAppC4.Length; num21++)
		{
			GO_InAppC4[num21] = null;
		}
		for (int num22 = 0; num22 < GO_InAppC5.Length; num22++)
		{
			GO_InAppC5[num22] = null;
		}
		for (int num23 = 0; num23 < GO_InAppC6.Length; num23++)
		{
			GO_InAppC6[num23] = null;
		}
		for (int num24 = 0; num24 < GO_InAppC7.Length; num24++)
		{
			GO_InAppC7[num24] = null;
		}
		for (int num25 = 1; num25 < GO_InAppD0.Length; num25++)
		{
			GO_InAppD0[num25] = null;
		}
		for (int num26 = 0; num26 < GO_InAppD1.Length; num26++)
		{
			GO_InAppD1[num26] = null;
		}
		for (int num27 = 0; num27 < GO_InAppD2.Length; num27++)
		{
			GO_InAppD2[num27] = null;
		}
		for (int num28 = 0; num28 < GO_InAppD3.Length; num28++)
		{
			GO_InAppD3[num28] = null;
		}
		for (int num29 = 0; num29 < GO_InAppD4.Length; num29++)
		{
			GO_InAppD4[num29] = null;
		}
		for (int num30 = 0; num30 < GO_InAppD5.Length; num30++)
		{
			GO_InAppD5[num30] = null;
		}
		for (int num31 = 1; num31 < GO_InAppE1.Length; num31++)
		{
			GO_InAppE1[num31] = null;
		}
		for (int num32 = 0; num32 < GO_InAppE2.Length; num32++)
		{
			GO_InAppE2[num32] = null;
		}
		for (int num33 = 1; num33 < GO_InAppE3.Length; num33++)
		{
			GO_InAppE3[num33] = null;
		}
		for (int num34 = 1; num34 < GO_InAppE4.Length; num34++)
		{
			GO_InAppE4[num34] = null;
		}
		for (int num35 = 1; num35 < GO_InAppE5.Length; num35++)
		{
			GO_InAppE5[num35] = null;
		}
		for (int num36 = 1; num36 < GO_InAppE6.Length; num36++)
		{
			GO_InAppE6[num36] = null;
		}
		for (int num37 = 1; num37 < GO_InAppE7.Length; num37++)
		{
			GO_InAppE7[num37] = null;
		}
		for (int num38 = 0; num38 < GO_InAppE8.Length; num38++)
		{
			GO_InAppE8[num38] = null;
		}
		for (int num39 = 0; num39 < GO_InAppE9.Length; num39++)
		{
			GO_InAppE9[num39] = null;
		}
		for (int num40 = 0; num40 < GO_InAppE10.Length; num40++)
		{
			GO_InAppE10[num40] = null;
		}
		for (int num41 = 1; num41 < GO_InAppE11.Length; num41++)
		{
			GO_InAppE11[num41] = null;
		}
		for (int num42 = 0; num42 < GO_InAppE12.Length; num42++)
		{
			GO_InAppE12[num42] = null;
		}
	}

	public void EnableScrollInertia()
	{
		SR_Contents.inertia = true;
	}

	/// <summary>
	/// Hiding the panel here means the next enable starts with it closed.
	/// </summary>
	private void OnDisable()
	{
		GO_Panel.SetActive(value: false);
	}

	/// <summary>
	/// Reacts only while no other popup is open, so the key acts on this screen alone.
	/// </summary>
	private void CheckShortcutKey()
	{
		if ((bool)PBLFNFJAOIG.GetShowInAppPopup() && !PBLFNFJAOIG.GetShowInAppBuyPopup() && !PBLFNFJAOIG.GetShowInfoPopup() && Input.GetKeyDown(KeyCode.D))
		{
			OnClickClose();
		}
	}

	public void SwitchCategory(int _iCurCategory)
	{
		SC_Sounds.PlayClick();
		Img_Category[CJNMAPEIOFP].sprite = KENAJDFEONN[61];
		GO_Contents[CJNMAPEIOFP].SetActive(value: false);
		CJNMAPEIOFP = _iCurCategory;
		Img_Category[CJNMAPEIOFP].sprite = KENAJDFEONN[62];
		GO_Contents[CJNMAPEIOFP].SetActive(value: true);
		// The scroll rect follows the newly selected category's content.
		SR_Contents.content = GO_Contents[CJNMAPEIOFP].GetComponent<RectTransform>();
	}

	/// <summary>
	/// Records one purchase under the key prefix of its category plus the product index. For
	/// example, category 1, index 3 gives the key "[ Place multiple items ]3". The change is saved
	/// at once so that it survives a restart.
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
		ObscuredPrefs.Save();
		if ((int)category == 6 && (int)productIndex == 0 && !PBLFNFJAOIG.GetNoAds())
		{
			PBLFNFJAOIG.SetNoAds(false);
			GC_Controller.NoAds();
		}
		else
		{
			DCEAEFEOEJP(category, productIndex, true);
		}
		// Only categories 0 to 4 have price labels, so any other category leaves every label
		// unchanged.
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

	/// <summary>
	/// The failure reason's enum name is passed on as the message text.
	/// </summary>
	public void ShowPurchaseFailure(Product product, PurchaseFailureReason failureReason)
	{
		IC_Controller.CBJPIMJLOJL(failureReason.ToString());
	}

	private void Update()
	{
		CheckCloseKey();
	}

	/// <summary>
	/// Closes only while the shop popup is shown and neither the buy popup nor the info popup is
	/// open. This keeps the key from closing the wrong layer.
	/// </summary>
	private void CheckCloseKey()
	{
		if ((bool)PBLFNFJAOIG.GetShowInAppPopup() && !PBLFNFJAOIG.GetShowInAppBuyPopup() && !PBLFNFJAOIG.GetShowInfoPopup() && Input.GetKeyDown(KeyCode.Escape))
		{
			OnClickClose();
		}
	}

	/// <summary>
	/// Stores the chosen index for the later purchase step. The dialog title is taken from the list
	/// of the open category. A category outside 0 to 4 opens no dialog.
	/// </summary>
	public void OnClickInApp(int productIndex)
	{
		GKECAKIJKIH = productIndex;
		switch (CJNMAPEIOFP)
		{
		case 0:
			IBC_Controller.ShowInapp(CJNMAPEIOFP, Txt_InAppATitle[GKECAKIJKIH].text);
			break;
		case 1:
			IBC_Controller.ShowInapp(CJNMAPEIOFP, Txt_InAppBTitle[GKECAKIJKIH].text);
			break;
		case 2:
			IBC_Controller.ShowInapp(CJNMAPEIOFP, Txt_InAppCTitle[GKECAKIJKIH].text);
			break;
		case 3:
			IBC_Controller.ShowInapp(CJNMAPEIOFP, Txt_InAppDTitle[GKECAKIJKIH].text);
			break;
		case 4:
			IBC_Controller.ShowInapp(CJNMAPEIOFP, Txt_InAppETitle[GKECAKIJKIH].text);
			break;
		}
	}

	public void RequestPurchase(string _uProductId)
	{
		try
		{
			if (IFLFEFPOOFP())
			{
				// WithID returns null for an id the store does not know. Unknown or unavailable
				// products start no purchase and raise no callback.
				Product product = NJKPGDKOAFJ.products.WithID(_uProductId);
				if (product != null && product.availableToPurchase)
				{
					NJKPGDKOAFJ.InitiatePurchase(product);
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
	/// The old category's tab sprite and content are reset before the current index moves. After
	/// the index changes, they can no longer be reached.
	/// </summary>
	public void OnClickCategory(int _iCurCategory)
	{
		SC_Sounds.PlayClick();
		Img_Category[CJNMAPEIOFP].sprite = KENAJDFEONN[61];
		GO_Contents[CJNMAPEIOFP].SetActive(value: false);
		CJNMAPEIOFP = _iCurCategory;
		Img_Category[CJNMAPEIOFP].sprite = KENAJDFEONN[62];
		GO_Contents[CJNMAPEIOFP].SetActive(value: true);
		// The scroll rect must point at the visible list, or dragging would move the hidden one.
		SR_Contents.content = GO_Contents[CJNMAPEIOFP].GetComponent<RectTransform>();
	}

	/// <summary>
	/// The title arrays set the size of each category. Every per-category array below has the same
	/// length, so one product index addresses its title, price label, prefs key and flag.
	/// </summary>
	private void SetupProducts()
	{
		PBLFNFJAOIG = Singleton.instance;
		KENAJDFEONN = Resources.LoadAll<Sprite>("NAAKKCBODMA");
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
		// ReleaseReferences reuses these counts, so this method must run before it.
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
		// Key names are the category prefix plus the index, for example "Notice2".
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
		// The flags are loaded from ObscuredPrefs here. They must be filled before the checks
		// below read them.
		CJPPEMPJBJH = new ObscuredBool[(int)PFODFGCOGHP];
		NLHAOJJLJFN = new ObscuredBool[(int)LMGMCCHLIHE];
		ABNKFPAKGIN = new ObscuredBool[(int)PEHCHOHAPMF];
		HBLDOAIGCAI = new ObscuredBool[(int)JAFBFONEPBL];
		KPJABEGCHMI = new ObscuredBool[(int)GHBCBHOHKJG];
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
	/// Checks the receipt against the Google Play and Apple tangle data and this app's identifier.
	/// Only a receipt that passes validation unlocks the product.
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
		// Every purchase returns Pending. The transaction stays open on the store side until
		// ConfirmPendingPurchase is called for it.
		return PurchaseProcessingResult.Pending;
	}
}
