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
		Time.timeScale = 0f;
		SC_Sounds.PlayClick();

		GO_SubMenu.SetActive(false);

		FNNNMECOJIO = false;
		PBLFNFJAOIG.SetShowSettingPopup(true);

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
		temp = PD_Data[IBGBGCAJOFJ-2].Llist[BOFNHHMGECG].sCode;
		ColorUtility.TryParseHtmlString(temp, out EBJEJPPOECO);
		Img_Skin.color = EBJEJPPOECO;
		if(GO_PoseBase.activeSelf)
		{
			if(GO_PoseBase.GetComponent<Image>().sprite.ToString().Substring(5, 1) == "H")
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

		if (NBDGCBIILAM == 21)
		{
			// Speech bubbles (21) use two rows per choice: row 2n is the bubble and 2n+1 its text
			// field, so idx 2 reads rows 4 and 5.
			idx *= 2;
		}
		str = PD_Data[NBDGCBIILAM].Llist[idx].sCode;

		KLLLEDEKCIH.x = PD_Data[NBDGCBIILAM].Llist[idx].iWidth;
		KLLLEDEKCIH.y = PD_Data[NBDGCBIILAM].Llist[idx].iHeight;
		imgCore.GetComponent<RectTransform>().sizeDelta = KLLLEDEKCIH;

		// Categories 0..5, 13 and 14 never have their collider resized here.
		if (NBDGCBIILAM > 5 && NBDGCBIILAM != 13 && NBDGCBIILAM != 14)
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
			if (NBDGCBIILAM < 18 || NBDGCBIILAM == 19 || NBDGCBIILAM == 21)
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
			CNAGKPJKOIB.x = -1;
			imgCore.transform.localScale = CNAGKPJKOIB;
		}
		else
		{
			CNAGKPJKOIB.x = 1;
			imgCore.transform.localScale = CNAGKPJKOIB;
		}


		// check toggle
		if (NBDGCBIILAM < 18)
		{
			NNIBBHIGMBL[NBDGCBIILAM] = CJBAKLIPIKE;
		}
		else if (NBDGCBIILAM == 18)
		{
			FIEILEOJAGM.Add(CJBAKLIPIKE);
		}
		else if (NBDGCBIILAM == 19)
		{
			NIJGLLJNKKP.Add(CJBAKLIPIKE);
		}
		else if (NBDGCBIILAM == 20)
		{
			NJHNAMGBDGJ.Add(CJBAKLIPIKE);
		}
		else if (NBDGCBIILAM == 21)
		{
			DLEFHKAOMEN.Add(CJBAKLIPIKE);
		}
		else if (NBDGCBIILAM == 22)
		{
			LECPFDMLOPL.Add(CJBAKLIPIKE);
		}

		// The input field's size and position come from the next row (idx + 1).
		if (NBDGCBIILAM == 21)
		{
			InputField inputETC = imgCore.GetComponentInChildren<InputField>();

			KLLLEDEKCIH.x = PD_Data[NBDGCBIILAM].Llist[idx + 1].iWidth;
			KLLLEDEKCIH.y = PD_Data[NBDGCBIILAM].Llist[idx + 1].iHeight;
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
		if (NBDGCBIILAM >= 18 && NBDGCBIILAM <= 22)
		{
			EventTrigger eventTrigger = imgCore.GetComponent<EventTrigger>();

			EventTrigger.Entry entryEnter = new EventTrigger.Entry();
			EventTrigger.Entry entryDown = new EventTrigger.Entry();
			EventTrigger.Entry entryB = new EventTrigger.Entry();
			EventTrigger.Entry entryExit = new EventTrigger.Entry();

			entryEnter.eventID = EventTriggerType.PointerDown;
			entryEnter.callback.AddListener(NKGNEJDHKAG);
			eventTrigger.triggers.Add(entryEnter);

			entryDown.eventID = EventTriggerType.PointerUp;
			entryDown.callback.AddListener(OAAABOENJLE);
			eventTrigger.triggers.Add(entryDown);

			entryB.eventID = EventTriggerType.BeginDrag;
			entryB.callback.AddListener(OnItemDragBegin);
			eventTrigger.triggers.Add(entryB);

			entryExit.eventID = EventTriggerType.Drag;
			entryExit.callback.AddListener(OnItemDrag);
			eventTrigger.triggers.Add(entryExit);
		}
		
		// sprite
		const int iAddnum = 65;
		// If no name matches in the loops below, element 1 is used.
		int iFinalNum = 1;
		if (str.Substring(4, 1) == "0")
		{
			imgCore.GetComponent<Animator>().runtimeAnimatorController = null;

			if (NBDGCBIILAM == 18)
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

			else if (NBDGCBIILAM == 19)
			{
				for (int i = 0; i < JGLOMFJFOKL.Length; i++)
				{
					if (str == JGLOMFJFOKL[i].name)
					{
						iFinalNum = i;
						break;
					}
				}
				imgCore.GetComponent<Image>().sprite = JGLOMFJFOKL[iFinalNum];
			}

			else if (NBDGCBIILAM == 20)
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

			else if (NBDGCBIILAM == 22)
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
				strCode = "Images/" + (char)(iAddnum + NBDGCBIILAM) + "/";
				imgCore.GetComponent<Image>().sprite = Resources.Load<Sprite>(strCode + str);
			}
		}

		else
		{
			strCode = "ImagesAni/" + (char)(iAddnum + NBDGCBIILAM) + "/";
			imgCore.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(strCode + str);
		}

		imgCore.SetActive(true);



		/* special work */
		if (NBDGCBIILAM == 3)
		{
			if (str.Substring(5, 1) == "D")
			{
				GO_FaceAdorment.transform.SetSiblingIndex(GO_Body.transform.GetSiblingIndex() + 1);
			}
			else
			{
				GO_FaceAdorment.transform.SetSiblingIndex(GO_Socks.transform.GetSiblingIndex() - 1);
			}
		}
		else if (NBDGCBIILAM == 7 || NBDGCBIILAM == 12 || NBDGCBIILAM == 13)
		{
			AdjustLayer();
		}
		

		// A hair selection of 0 means there is no palette colour to apply. The overlay controllers
		// are cleared instead of recoloured.
		if (NBDGCBIILAM == 4)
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

		else if (NBDGCBIILAM == 5)
		{
			if (DJADMNFHBFN == 0)
			{
				GO_HairBackLine.GetComponent<Animator>().runtimeAnimatorController = null;
				GO_HairBackAcc.GetComponent<Animator>().runtimeAnimatorController = null;

				GO_HairBackLine.SetActive(false);
				GO_HairBackAcc.SetActive(false);
			}
			else
			{
				ApplyHairColor(1, str, GO_HairBackBase, GO_HairBackLine, GO_HairBackAcc);
			}
		}

		else if (NBDGCBIILAM == 6)
		{
			if (GKNNFJDMGCJ == 0)
			{
				GO_HairAddLine.GetComponent<Animator>().runtimeAnimatorController = null;
				GO_HairAddAcc.GetComponent<Animator>().runtimeAnimatorController = null;

				GO_HairAddLine.SetActive(false);
				GO_HairAddAcc.SetActive(false);
			}
			else
			{
				KOMIOAHNLBI(2, str, GO_HairAddBase, GO_HairAddLine, GO_HairAddAcc);
			}
		}

		else if (NBDGCBIILAM == 10)
		{
			if (str.Substring(5, 1) == "O")
			{
				GO_PoseBase.GetComponent<Image>().color = Color.white;
				GO_PoseLine.SetActive(false);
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
