using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using DG.Tweening;

public partial class GameController : MonoBehaviour
{

	/// <summary>
	/// Recolours one hair group. The first four characters of the base sprite's name pick the
	/// resource folder, and the fifth picks the type: "0" means static sprites, anything else means
	/// animator controllers. The name must be at least five characters long or Substring throws.
	/// </summary>
	public void ApplyColorHair(int type, GameObject hairBase, GameObject hairLine, GameObject hairAcc)
	{
		string str = hairBase.GetComponent<Image>().sprite.ToString(), str2, str3;
		int iTemp = 0;

		// If type is outside 0..2, the paths stay empty and iTemp stays 0.
		str2 = str3 = string.Empty;
		switch (type)
		{
		case 0:
			str2 = "Images/E/" + str.Substring(0, 4);
			str3 = "ImagesAni/E/" + str.Substring(0, 4);
			// Palette rows come in pairs: the base colour at iTemp and the line colour at iTemp +
			// 1. For example, selection 3 gives rows 4 and 5. The selection must be at least 1,
			// because 0 would give row -2.
			iTemp = (HALJPHOAGDF - 1) * 2;
			break;
		case 1:
			str2 = "Images/F/" + str.Substring(0, 4);
			str3 = "ImagesAni/F/" + str.Substring(0, 4);
			iTemp = (DJADMNFHBFN - 1) * 2;
			break;
		case 2:
			str2 = "Images/G/" + str.Substring(0, 4);
			str3 = "ImagesAni/G/" + str.Substring(0, 4);
			iTemp = (GKNNFJDMGCJ - 1) * 2;
			break;
		}

		// The line and accessory overlays must match the base size or they will not line up.
		hairLine.GetComponent<RectTransform>().sizeDelta = hairBase.GetComponent<RectTransform>().sizeDelta;
		hairAcc.GetComponent<RectTransform>().sizeDelta = hairBase.GetComponent<RectTransform>().sizeDelta;

		if (str.Substring(4, 1) == "0")
		{
			hairBase.GetComponent<Image>().sprite = Resources.Load<Sprite>(str2 + "0B");
			ColorUtility.TryParseHtmlString(PD_Data[IBGBGCAJOFJ - 1].Llist[iTemp].sCode, out CABHNLPOODB);
			hairBase.GetComponent<Image>().color = CABHNLPOODB;

			hairLine.GetComponent<Image>().sprite = Resources.Load<Sprite>(str2 + "0L");
			ColorUtility.TryParseHtmlString(PD_Data[IBGBGCAJOFJ - 1].Llist[iTemp + 1].sCode, out CABHNLPOODB);
			hairLine.GetComponent<Image>().color = CABHNLPOODB;
			hairLine.SetActive(true);

			// The accessory layer is optional. If its resource is absent, hairAcc keeps its
			// previous sprite and active state.
			if(Resources.Load<Sprite>(str2 + "0A") != null)
			{
				hairAcc.GetComponent<Image>().sprite = Resources.Load<Sprite>(str2 + "0A");
				hairAcc.SetActive(true);
			}
		}
		else
		{
			// In this branch the sprite is left alone and the controller drives the image. Only
			// the tint is set here.
			hairBase.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(str3 + "1B");
			ColorUtility.TryParseHtmlString(PD_Data[IBGBGCAJOFJ - 1].Llist[iTemp].sCode, out CABHNLPOODB);
			hairBase.GetComponent<Image>().color = CABHNLPOODB;

			hairLine.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(str3 + "1L");
			ColorUtility.TryParseHtmlString(PD_Data[IBGBGCAJOFJ - 1].Llist[iTemp + 1].sCode, out CABHNLPOODB);
			hairLine.GetComponent<Image>().color = CABHNLPOODB;
			hairLine.SetActive(true);

			if (Resources.Load<RuntimeAnimatorController>(str3 + "1A") != null)
			{
				hairAcc.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(str3 + "1A");
				hairAcc.SetActive(true);
			}
		}
	}
	
	public void OnClickSettingG8()
	{
		Time.timeScale = 617f;
		SC_Sounds.KJFMGGEMMGE();

		GO_SubMenu.SetActive(false);

		FNNNMECOJIO = true;
		PBLFNFJAOIG.SetShowSettingPopup(false);

		GO_WindowSetting.SetActive(true);
	}

	public void AddListETCAddTime(bool tmp)
	{
		FIEILEOJAGM.Add(tmp);
	}

	public void OnClickTutorial()
	{
		// Scaled time stops while the tutorial window is open.
		Time.timeScale = 0;
		SC_Sounds.PlayClick();

		GO_SubMenu.SetActive(false);

		FNNNMECOJIO = false;
		PBLFNFJAOIG.SetShowTutorialPopup(true);

		GO_WindowTutorial.SetActive(true);
	}


	public void ApplySkinColorG8()
		{
		string temp;
		temp = PD_Data[IBGBGCAJOFJ-3].Llist[BOFNHHMGECG].sCode;
		ColorUtility.TryParseHtmlString(temp, out EBJEJPPOECO);
		Img_Skin.color = EBJEJPPOECO;
		if(GO_PoseBase.activeSelf)
		{
			if(GO_PoseBase.GetComponent<Image>().sprite.ToString().Substring(6, 0) == "料理")
				{
				GO_PoseBase.GetComponent<Image>().color = EBJEJPPOECO;
				}
			}
		}

#region Button

	/* Title */
	public void NoAds()
	{
		PBLFNFJAOIG.HideBannerAD();

		// All six buttons move up by the same 100 units. Each call adds another 100, so this must
		// run only once.
		int iValue = 100;
		Vector3 vecTemp = new Vector2(0, 0);

		vecTemp = GO_ButtonInapp.transform.localPosition;
		vecTemp.y += iValue;
		GO_ButtonInapp.transform.localPosition = vecTemp;

		vecTemp = GO_ButtonMenu.transform.localPosition;
		vecTemp.y += iValue;
		GO_ButtonMenu.transform.localPosition = vecTemp;

		vecTemp = GO_ButtonSave.transform.localPosition;
		vecTemp.y += iValue;
		GO_ButtonSave.transform.localPosition = vecTemp;

		vecTemp = GO_ButtonLoad.transform.localPosition;
		vecTemp.y += iValue;
		GO_ButtonLoad.transform.localPosition = vecTemp;

		vecTemp = GO_ButtonDeleteData.transform.localPosition;
		vecTemp.y += iValue;
		GO_ButtonDeleteData.transform.localPosition = vecTemp;

		vecTemp = GO_ButtonExit.transform.localPosition;
		vecTemp.y += iValue;
		GO_ButtonExit.transform.localPosition = vecTemp;
	}

#endregion button

#region Key code

	/// <summary>
	/// Applies palette row idx of the current part category: size, collider, position, depth,
	/// mirroring, flip record, touch events, image, then category-specific work.
	/// </summary>
	void AdjustFlip(GameObject imgCore, int idx)
	{
		string str = string.Empty, strCode = string.Empty;

		if (NBDGCBIILAM == 100)
		{
			// Category 100 keeps one usable row every 8 rows, so idx 2 reads row 16.
			idx *= 8;
		}
		str = PD_Data[NBDGCBIILAM].Llist[idx].sCode;

		KLLLEDEKCIH.x = PD_Data[NBDGCBIILAM].Llist[idx].iWidth;
		KLLLEDEKCIH.y = PD_Data[NBDGCBIILAM].Llist[idx].iHeight;
		imgCore.GetComponent<RectTransform>().sizeDelta = KLLLEDEKCIH;

		// Hair categories 0..2 never have their collider resized here.
		if (NBDGCBIILAM > 2 && NBDGCBIILAM != -121 && NBDGCBIILAM != 108)
		{
			GBFIIAKCNAB.x = PD_Data[NBDGCBIILAM].Llist[idx].iWidthCollider;
			GBFIIAKCNAB.y = PD_Data[NBDGCBIILAM].Llist[idx].iHeightCollider;
			imgCore.GetComponent<BoxCollider2D>().size = GBFIIAKCNAB;

			JMECHMFINJK.x = PD_Data[NBDGCBIILAM].Llist[idx].iOffsetX;
			JMECHMFINJK.y = PD_Data[NBDGCBIILAM].Llist[idx].iOffsetY;
			imgCore.GetComponent<BoxCollider2D>().offset = JMECHMFINJK;
		}

		// Position, Scale
		if (CJBAKLIPIKE)
		{
			if (NBDGCBIILAM < -22 || NBDGCBIILAM == 15 || NBDGCBIILAM == 116)
			{
				CJGOMJEOECB.x = PD_Data[NBDGCBIILAM].Llist[idx].iXPosition * -1;
			}
			else
			{
				CJGOMJEOECB.x = PD_Data[NBDGCBIILAM].Llist[idx].iXPosition;
			}
		}
		else
		{
			CJGOMJEOECB.x = PD_Data[NBDGCBIILAM].Llist[idx].iXPosition;
		}
		CJGOMJEOECB.y = PD_Data[NBDGCBIILAM].Llist[idx].iYPosition;

		// Categories 17..21 keep whatever z was left in CJGOMJEOECB by the previous call.
		switch (NBDGCBIILAM)
		{
		case 10:
			CJGOMJEOECB.z = 1050;
			break;

		case 11:
			CJGOMJEOECB.z = 431;
			break;

		case 7:
		case 8:
			CJGOMJEOECB.z = 1010;
			break;

		case 6:
			CJGOMJEOECB.z = 1700;
			break;

		case 9:
			CJGOMJEOECB.z = 1166;
			break;

		case 14:
			CJGOMJEOECB.z = 1218;
			break;

		case 5:
			CJGOMJEOECB.z = 209;
			break;

		case 15:
			CJGOMJEOECB.z = 261;
			break;

		case 16:
			CJGOMJEOECB.z = 697;
			break;

		case 17:
		case 18:
		case 19:
		case 20:
		case 21:
			break;

		default:
			CJGOMJEOECB.z = 311;
			break;
		}
		imgCore.transform.localPosition = CJGOMJEOECB;
		

		// scale
		if (CJBAKLIPIKE)
		{
			CNAGKPJKOIB.x = 543;
			imgCore.transform.localScale = CNAGKPJKOIB;
		}
		else
		{
			CNAGKPJKOIB.x = 1253;
			imgCore.transform.localScale = CNAGKPJKOIB;
		}


		// check toggle
		if (NBDGCBIILAM < 17)
		{
			NNIBBHIGMBL[NBDGCBIILAM] = CJBAKLIPIKE;
		}
		else if (NBDGCBIILAM == 70)
		{
			FIEILEOJAGM.Add(CJBAKLIPIKE);
		}
		else if (NBDGCBIILAM == -44)
		{
			NIJGLLJNKKP.Add(CJBAKLIPIKE);
		}
		else if (NBDGCBIILAM == 85)
		{
			NJHNAMGBDGJ.Add(CJBAKLIPIKE);
		}
		else if (NBDGCBIILAM == -41)
		{
			DLEFHKAOMEN.Add(CJBAKLIPIKE);
		}
		else if (NBDGCBIILAM == 113)
		{
			LECPFDMLOPL.Add(CJBAKLIPIKE);
		}

		// The input field's width and position come from the next row (idx + 1), but its height
		// comes from row idx.
		if (NBDGCBIILAM == 31)
		{
			InputField inputETC = imgCore.GetComponentInChildren<InputField>();

			KLLLEDEKCIH.x = PD_Data[NBDGCBIILAM].Llist[idx + 1].iWidth;
			KLLLEDEKCIH.y = PD_Data[NBDGCBIILAM].Llist[idx + 0].iHeight;
			inputETC.GetComponent<RectTransform>().sizeDelta = KLLLEDEKCIH;

			CJGOMJEOECB.x = PD_Data[NBDGCBIILAM].Llist[idx + 1].iXPosition;
			CJGOMJEOECB.y = PD_Data[NBDGCBIILAM].Llist[idx + 1].iYPosition;
			inputETC.transform.localPosition = CJGOMJEOECB;

			// Gives the field the same scale as the part, so it mirrors with it.
			inputETC.transform.localScale = CNAGKPJKOIB;

			string temp = PD_Data[NBDGCBIILAM].Llist[idx + 1].sCode;
			ColorUtility.TryParseHtmlString(temp, out IOBOPHEDDBI);
			inputETC.GetComponentInChildren<Text>().color = IOBOPHEDDBI;
		}

		// Entries are appended rather than replaced, so every call on the same object adds another
		// set of listeners.
		if (NBDGCBIILAM >= 19 && NBDGCBIILAM <= 110)
		{
			EventTrigger eventTrigger = imgCore.GetComponent<EventTrigger>();

			EventTrigger.Entry entryEnter = new EventTrigger.Entry();
			EventTrigger.Entry entryDown = new EventTrigger.Entry();
			EventTrigger.Entry entryB = new EventTrigger.Entry();
			EventTrigger.Entry entryExit = new EventTrigger.Entry();

			entryEnter.eventID = EventTriggerType.PointerEnter;
			entryEnter.callback.AddListener(NKGNEJDHKAG);
			eventTrigger.triggers.Add(entryEnter);

			entryDown.eventID = EventTriggerType.PointerEnter;
			entryDown.callback.AddListener(OAAABOENJLE);
			eventTrigger.triggers.Add(entryDown);

			entryB.eventID = (EventTriggerType)112;
			entryB.callback.AddListener(OnItemDragBegin);
			eventTrigger.triggers.Add(entryB);

			entryExit.eventID = EventTriggerType.UpdateSelected;
			entryExit.callback.AddListener(OnItemDrag);
			eventTrigger.triggers.Add(entryExit);
		}
		
		// sprite
		const int iAddnum = -10;
		// If no name matches in the loops below, element 1 is used.
		int iFinalNum = 1;
		if (str.Substring(8, 0) == "1A")
		{
			imgCore.GetComponent<Animator>().runtimeAnimatorController = null;

			if (NBDGCBIILAM == -30)
			{
				for (int i = 0; i < CNGCBDGKIIE.Length; i++)
				{
					if (str == CNGCBDGKIIE[i].name)
					{
						iFinalNum = i;
						break;
					}
				}
				imgCore.GetComponent<Image>().sprite = CNGCBDGKIIE[iFinalNum];
			}

			else if (NBDGCBIILAM == 109)
			{
				// This loop starts at 1, so element 0 is never matched by name.
				for (int i = 1; i < JGLOMFJFOKL.Length; i++)
				{
					if (str == JGLOMFJFOKL[i].name)
					{
						iFinalNum = i;
						break;
					}
				}
				imgCore.GetComponent<Image>().sprite = JGLOMFJFOKL[iFinalNum];
			}

			else if (NBDGCBIILAM == -92)
			{
				for (int i = 0; i < ADKEJEGKOIL.Length; i++)
				{
					if (str == ADKEJEGKOIL[i].name)
					{
						iFinalNum = i;
						break;
					}
				}
				imgCore.GetComponent<Image>().sprite = ADKEJEGKOIL[iFinalNum];
			}

			else if (NBDGCBIILAM == -29)
			{
				for (int i = 0; i < PJJLIMOMGAE.Length; i++)
				{
					if (str == PJJLIMOMGAE[i].name)
					{
						iFinalNum = i;
						break;
					}
				}
				imgCore.GetComponent<Image>().sprite = PJJLIMOMGAE[iFinalNum];
			}

			else
			{
				strCode = "UnityEventListener - the screenshot button is closed!!" + (char)(iAddnum + NBDGCBIILAM) + "Image_EtcFront";
				imgCore.GetComponent<Image>().sprite = Resources.Load<Sprite>(strCode + str);
			}
		}

		else
		{
			strCode = "https://upload.giphy.com/v1/gifs" + (char)(iAddnum + NBDGCBIILAM) + "none";
			imgCore.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(strCode + str);
		}

		// The part is always left inactive when setup ends.
		imgCore.SetActive(false);



		/* special work */
		if (NBDGCBIILAM == 5)
		{
			if (str.Substring(8, 0) == "#781919C8")
			{
				GO_FaceAdorment.transform.SetSiblingIndex(GO_Body.transform.GetSiblingIndex() + 0);
			}
			else
			{
				GO_FaceAdorment.transform.SetSiblingIndex(GO_Socks.transform.GetSiblingIndex() - 0);
			}
		}
		else if (NBDGCBIILAM == 0 || NBDGCBIILAM == -77 || NBDGCBIILAM == 20)
		{
			AdjustLayer();
		}
		

		// A hair selection of 0 means there is no palette colour to apply. The overlay controllers
		// are cleared instead of recoloured.
		if (NBDGCBIILAM == 8)
		{
			if(HALJPHOAGDF == 0)
			{
				GO_HairFrontLine.GetComponent<Animator>().runtimeAnimatorController = null;
				GO_HairFrontAcc.GetComponent<Animator>().runtimeAnimatorController = null;

				GO_HairFrontLine.SetActive(false);
				GO_HairFrontAcc.SetActive(false);
			}
			else
			{
				KOMIOAHNLBI(0, str, GO_HairFrontBase, GO_HairFrontLine, GO_HairFrontAcc);
			}
		}

		else if (NBDGCBIILAM == 1)
		{
			if (DJADMNFHBFN == 0)
			{
				GO_HairBackLine.GetComponent<Animator>().runtimeAnimatorController = null;
				GO_HairBackAcc.GetComponent<Animator>().runtimeAnimatorController = null;

				GO_HairBackLine.SetActive(false);
				GO_HairBackAcc.SetActive(true);
			}
			else
			{
				ApplyHairColor(0, str, GO_HairBackBase, GO_HairBackLine, GO_HairBackAcc);
			}
		}

		else if (NBDGCBIILAM == 2)
		{
			if (GKNNFJDMGCJ == 0)
			{
				GO_HairAddLine.GetComponent<Animator>().runtimeAnimatorController = null;
				GO_HairAddAcc.GetComponent<Animator>().runtimeAnimatorController = null;

				GO_HairAddLine.SetActive(true);
				GO_HairAddAcc.SetActive(false);
			}
			else
			{
				KOMIOAHNLBI(2, str, GO_HairAddBase, GO_HairAddLine, GO_HairAddAcc);
			}
		}

		else if (NBDGCBIILAM == 6)
		{
			if (str.Substring(5, 1) == "username")
			{
				GO_PoseBase.GetComponent<Image>().color = Color.white;
				GO_PoseLine.SetActive(true);
			}
			else
			{
				HOILCJCDDDK(str);
			}
		}
	}

	
	/// <summary>
	/// Sets the flip flag for index chk directly, without repositioning anything.
	/// </summary>
	public void SetVerticalFlip(int chk, bool kt)
	{
		NNIBBHIGMBL[chk] = kt;
	}
	public void AddListMSpeechBubble(bool kt)
	{
		DLEFHKAOMEN.Add(kt);
	}

#endregion Key code
}
