/*
 * Handles part of the dress-up screen. ApplyColorHair tints a hair part's base and line layers
 * from the last palette table (and may also show an accessory layer), and TintSkinAndPose tints
 * the skin from the table before it. The settings and tutorial handlers pause the game and open
 * their windows, and NoAds raises the title buttons once the banner is hidden. ApplyPaletteItem
 * places one chosen item for currentCategory from its PD_Data row: size, collider, mirrored
 * position, depth, scale, mirror record, drag triggers and sprite or animator, then any
 * category-specific follow-up. These methods share working fields such as itemPosition, itemSize,
 * itemScale, isMirror and the colour fields, which keep their values between calls.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using DG.Tweening;

public partial class GameController : MonoBehaviour
{

	public void ApplyColorHair(int type, GameObject hairBase, GameObject hairLine, GameObject hairAcc)
	{
		// Only the first five characters of the sprite's string are used. The first four name the
		// asset, and the fifth picks a still sprite ('0') or an animator.
		string spriteName = hairBase.GetComponent<Image>().sprite.ToString(), imagePath, animPath;
		int paletteRow = 0;

		// If type is outside 0..2, the paths stay empty and paletteRow stays 0.
		imagePath = animPath = string.Empty;
		switch (type)
		{
		case 0:
			imagePath = "Images/E/" + spriteName.Substring(0, 4);
			animPath = "ImagesAni/E/" + spriteName.Substring(0, 4);
			// Palette rows come in pairs: the base colour at paletteRow and the line colour at paletteRow +
			// 1. For example, selection 3 gives rows 4 and 5. The selection must be at least 1,
			// because 0 would give row -2.
			paletteRow = (hairFrontColorIndex - 1) * 2;
			break;
		case 1:
			imagePath = "Images/F/" + spriteName.Substring(0, 4);
			animPath = "ImagesAni/F/" + spriteName.Substring(0, 4);
			paletteRow = (hairBackColorIndex - 1) * 2;
			break;
		case 2:
			imagePath = "Images/G/" + spriteName.Substring(0, 4);
			animPath = "ImagesAni/G/" + spriteName.Substring(0, 4);
			paletteRow = (hairAddColorIndex - 1) * 2;
			break;
		}

		// The line and accessory layers take the base layer's size so the overlays line up with
		// it.
		hairLine.GetComponent<RectTransform>().sizeDelta = hairBase.GetComponent<RectTransform>().sizeDelta;
		hairAcc.GetComponent<RectTransform>().sizeDelta = hairBase.GetComponent<RectTransform>().sizeDelta;

		// Still hair loads sprites with suffixes 0B, 0L and 0A from Images. Animated hair loads
		// controllers with suffixes 1B, 1L and 1A from ImagesAni. Both use the same pair of
		// palette rows.
		if (spriteName.Substring(4, 1) == "0")
		{
			hairBase.GetComponent<Image>().sprite = Resources.Load<Sprite>(imagePath + "0B");
			ColorUtility.TryParseHtmlString(PD_Data[maxPastelList - 1].Llist[paletteRow].sCode, out color_Hair);
			hairBase.GetComponent<Image>().color = color_Hair;

			hairLine.GetComponent<Image>().sprite = Resources.Load<Sprite>(imagePath + "0L");
			ColorUtility.TryParseHtmlString(PD_Data[maxPastelList - 1].Llist[paletteRow + 1].sCode, out color_Hair);
			hairLine.GetComponent<Image>().color = color_Hair;
			hairLine.SetActive(true);

			// The accessory is shown only if such a resource exists. Otherwise hairAcc keeps
			// whatever sprite and active state it already had.
			if(Resources.Load<Sprite>(imagePath + "0A") != null)
			{
				hairAcc.GetComponent<Image>().sprite = Resources.Load<Sprite>(imagePath + "0A");
				hairAcc.SetActive(true);
			}
		}
		else
		{
			hairBase.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(animPath + "1B");
			ColorUtility.TryParseHtmlString(PD_Data[maxPastelList - 1].Llist[paletteRow].sCode, out color_Hair);
			hairBase.GetComponent<Image>().color = color_Hair;

			hairLine.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(animPath + "1L");
			ColorUtility.TryParseHtmlString(PD_Data[maxPastelList - 1].Llist[paletteRow + 1].sCode, out color_Hair);
			hairLine.GetComponent<Image>().color = color_Hair;
			hairLine.SetActive(true);

			if (Resources.Load<RuntimeAnimatorController>(animPath + "1A") != null)
			{
				hairAcc.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(animPath + "1A");
				hairAcc.SetActive(true);
			}
		}
	}
	
	public void OpenSettingWindow()
	{
		// A time scale of zero halts scaled-time updates while the window is open.
		Time.timeScale = 0f;
		SC_Sounds.PlayClick();

		GO_SubMenu.SetActive(false);

		isSubMenuOpen = false;
		singleton.SetShowSettingPopup(true);

		GO_WindowSetting.SetActive(true);
	}

	public void AddEtcFrontMirrorFlag(bool mirrored)
	{
		// This appends to the list that ApplyPaletteItem fills for category 18, so entries from
		// both sources share one order.
		listMirrorEtcFront.Add(mirrored);
	}

	public void OnClickTutorial()
	{
		Time.timeScale = 0;
		SC_Sounds.PlayClick();

		GO_SubMenu.SetActive(false);

		isSubMenuOpen = false;
		singleton.SetShowTutorialPopup(true);

		GO_WindowTutorial.SetActive(true);
	}


	public void TintSkinAndPose()
		{
		string temp;
		// The skin palette is the second-to-last table and is indexed by skinColorIndex as it
		// stands, with no offset, unlike the hair rows.
		temp = PD_Data[maxPastelList-2].Llist[skinColorIndex].sCode;
		ColorUtility.TryParseHtmlString(temp, out color_Skin);
		Img_Skin.color = color_Skin;
		if(GO_PoseBase.activeSelf)
		{
			// The pose base is tinted only when the sixth character of its sprite string is "H".
			// Other poses keep their current colour.
			if(GO_PoseBase.GetComponent<Image>().sprite.ToString().Substring(5, 1) == "H")
				{
				GO_PoseBase.GetComponent<Image>().color = color_Skin;
				}
			}
		}

#region Button

	/* Title */
	public void NoAds()
	{
		singleton.HideBannerAD();

		// Each call adds another 100 to the local y of all six buttons, so two calls raise them by
		// 200.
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

	void ApplyPaletteItem(GameObject item, int idx)
	{
		string itemCode = string.Empty, folder = string.Empty;

		if (currentCategory == 21)
		{
			// Speech bubbles (21) use two rows per choice: row 2n is the bubble and 2n+1 its text
			// field, so idx 2 reads rows 4 and 5.
			idx *= 2;
		}
		// itemCode is the row code used below. Its fifth character picks still or animated, and
		// its sixth drives the special cases for categories 3 and 10.
		itemCode = PD_Data[currentCategory].Llist[idx].sCode;

		itemSize.x = PD_Data[currentCategory].Llist[idx].iWidth;
		itemSize.y = PD_Data[currentCategory].Llist[idx].iHeight;
		item.GetComponent<RectTransform>().sizeDelta = itemSize;

		// Categories 0..5, 13 and 14 never have their collider resized here.
		if (currentCategory > 5 && currentCategory != 13 && currentCategory != 14)
		{
			colliderSize.x = PD_Data[currentCategory].Llist[idx].iWidthCollider;
			colliderSize.y = PD_Data[currentCategory].Llist[idx].iHeightCollider;
			item.GetComponent<BoxCollider2D>().size = colliderSize;

			colliderOffset.x = PD_Data[currentCategory].Llist[idx].iOffsetX;
			colliderOffset.y = PD_Data[currentCategory].Llist[idx].iOffsetY;
			item.GetComponent<BoxCollider2D>().offset = colliderOffset;
		}

		// Position, Scale
		if (isMirror)
		{
			// With mirroring on, categories under 18 and categories 19 and 21 have x negated. For
			// example, iXPosition 40 becomes -40. Categories 18 and 20 keep the table x.
			if (currentCategory < 18 || currentCategory == 19 || currentCategory == 21)
			{
				itemPosition.x = PD_Data[currentCategory].Llist[idx].iXPosition * -1;
			}
			else
			{
				itemPosition.x = PD_Data[currentCategory].Llist[idx].iXPosition;
			}
		}
		else
		{
			itemPosition.x = PD_Data[currentCategory].Llist[idx].iXPosition;
		}
		itemPosition.y = PD_Data[currentCategory].Llist[idx].iYPosition;

		// Categories 17..21 keep whatever z was left in itemPosition by the previous call.
		switch (currentCategory)
		{
		case 10:
			itemPosition.z = 1050;
			break;

		case 11:
			itemPosition.z = 431;
			break;

		case 7:
		case 8:
			itemPosition.z = 1010;
			break;

		case 6:
			itemPosition.z = 1700;
			break;

		case 9:
			itemPosition.z = 1166;
			break;

		case 14:
			itemPosition.z = 1218;
			break;

		case 5:
			itemPosition.z = 209;
			break;

		case 15:
			itemPosition.z = 261;
			break;

		case 16:
			itemPosition.z = 697;
			break;

		case 17:
		case 18:
		case 19:
		case 20:
		case 21:
			break;

		default:
			itemPosition.z = 311;
			break;
		}
		item.transform.localPosition = itemPosition;
		

		// scale
		if (isMirror)
		{
			// Only x of itemScale is set. y and z keep their earlier values, and a scale of -1
			// flips the item horizontally.
			itemScale.x = -1;
			item.transform.localScale = itemScale;
		}
		else
		{
			itemScale.x = 1;
			item.transform.localScale = itemScale;
		}


		// check toggle
		if (currentCategory < 18)
		{
			partMirrorFlags[currentCategory] = isMirror;
		}
		else if (currentCategory == 18)
		{
			listMirrorEtcFront.Add(isMirror);
		}
		else if (currentCategory == 19)
		{
			listMirrorEtcBack.Add(isMirror);
		}
		else if (currentCategory == 20)
		{
			listMirrorPet.Add(isMirror);
		}
		else if (currentCategory == 21)
		{
			listMirrorSpeechBubble.Add(isMirror);
		}
		else if (currentCategory == 22)
		{
			listMirrorFont.Add(isMirror);
		}

		// The input field's size and position come from the next row (idx + 1).
		if (currentCategory == 21)
		{
			// The input field takes its x from the next row without negating it. It then gets the
			// same itemScale, so the flip it inherits also affects its text. z is the value left
			// in itemPosition.
			InputField inputETC = item.GetComponentInChildren<InputField>();

			itemSize.x = PD_Data[currentCategory].Llist[idx + 1].iWidth;
			itemSize.y = PD_Data[currentCategory].Llist[idx + 1].iHeight;
			inputETC.GetComponent<RectTransform>().sizeDelta = itemSize;

			itemPosition.x = PD_Data[currentCategory].Llist[idx + 1].iXPosition;
			itemPosition.y = PD_Data[currentCategory].Llist[idx + 1].iYPosition;
			inputETC.transform.localPosition = itemPosition;

			inputETC.transform.localScale = itemScale;

			string temp = PD_Data[currentCategory].Llist[idx + 1].sCode;
			ColorUtility.TryParseHtmlString(temp, out color_Text);
			inputETC.GetComponentInChildren<Text>().color = color_Text;
		}

		// The four entries are appended to the item's existing trigger list. Running this again on
		// the same item adds another set of listeners.
		if (currentCategory >= 18 && currentCategory <= 22)
		{
			EventTrigger eventTrigger = item.GetComponent<EventTrigger>();

			EventTrigger.Entry entryEnter = new EventTrigger.Entry();
			EventTrigger.Entry entryDown = new EventTrigger.Entry();
			EventTrigger.Entry entryB = new EventTrigger.Entry();
			EventTrigger.Entry entryExit = new EventTrigger.Entry();

			entryEnter.eventID = EventTriggerType.PointerDown;
			entryEnter.callback.AddListener(ForwardPointerDown);
			eventTrigger.triggers.Add(entryEnter);

			entryDown.eventID = EventTriggerType.PointerUp;
			entryDown.callback.AddListener(ForwardPointerUp);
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
		// If no sprite name in the array matches itemCode, the search leaves iFinalNum at 1, and
		// the sprite at index 1 is shown.
		int iFinalNum = 1;
		if (itemCode.Substring(4, 1) == "0")
		{
			// The animator is cleared so it cannot drive the image in place of the still sprite
			// assigned below.
			item.GetComponent<Animator>().runtimeAnimatorController = null;

			if (currentCategory == 18)
			{
				for (int i = 0; i < etcFrontSprites.Length; i++)
				{
					if (itemCode == etcFrontSprites[i].name)
					{
						iFinalNum = i;
						break;
					}
				}
				item.GetComponent<Image>().sprite = etcFrontSprites[iFinalNum];
			}

			else if (currentCategory == 19)
			{
				for (int i = 0; i < etcBackSprites.Length; i++)
				{
					if (itemCode == etcBackSprites[i].name)
					{
						iFinalNum = i;
						break;
					}
				}
				item.GetComponent<Image>().sprite = etcBackSprites[iFinalNum];
			}

			else if (currentCategory == 20)
			{
				for (int i = 0; i < petSprites.Length; i++)
				{
					if (itemCode == petSprites[i].name)
					{
						iFinalNum = i;
						break;
					}
				}
				item.GetComponent<Image>().sprite = petSprites[iFinalNum];
			}

			else if (currentCategory == 22)
			{
				for (int i = 0; i < fontSprites.Length; i++)
				{
					if (itemCode == fontSprites[i].name)
					{
						iFinalNum = i;
						break;
					}
				}
				item.GetComponent<Image>().sprite = fontSprites[iFinalNum];
			}

			else
			{
				// Categories without a preloaded array load their still sprite from Resources by
				// letter folder.
				folder = "Images/" + (char)(iAddnum + currentCategory) + "/";
				item.GetComponent<Image>().sprite = Resources.Load<Sprite>(folder + itemCode);
			}
		}

		else
		{
			folder = "ImagesAni/" + (char)(iAddnum + currentCategory) + "/";
			item.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(folder + itemCode);
		}

		item.SetActive(true);



		/* special work */
		if (currentCategory == 3)
		{
			// A sixth character "D" moves the face adornment directly after the body in sibling
			// order. Otherwise it goes just before the socks, and a later sibling draws on top in
			// the UI.
			if (itemCode.Substring(5, 1) == "D")
			{
				GO_FaceAdorment.transform.SetSiblingIndex(GO_Body.transform.GetSiblingIndex() + 1);
			}
			else
			{
				GO_FaceAdorment.transform.SetSiblingIndex(GO_Socks.transform.GetSiblingIndex() - 1);
			}
		}
		else if (currentCategory == 7 || currentCategory == 12 || currentCategory == 13)
		{
			// AdjustLayer is called only for categories 7, 12 and 13.
			AdjustLayer();
		}
		

		if (currentCategory == 4)
		{
			// A hair colour index of 0 means no colour. The line and accessory layers lose their
			// animators and are hidden, and the base keeps what was loaded above.
			if(hairFrontColorIndex == 0)
			{
				GO_HairFrontLine.GetComponent<Animator>().runtimeAnimatorController = null;
				GO_HairFrontAcc.GetComponent<Animator>().runtimeAnimatorController = null;

				GO_HairFrontLine.SetActive(false);
				GO_HairFrontAcc.SetActive(false);
			}
			else
			{
				// Types 0, 1 and 2 are passed for front, back and added hair, which pick the
				// colour index for each.
				ApplyHairColor(0, itemCode, GO_HairFrontBase, GO_HairFrontLine, GO_HairFrontAcc);
			}
		}

		else if (currentCategory == 5)
		{
			if (hairBackColorIndex == 0)
			{
				GO_HairBackLine.GetComponent<Animator>().runtimeAnimatorController = null;
				GO_HairBackAcc.GetComponent<Animator>().runtimeAnimatorController = null;

				GO_HairBackLine.SetActive(false);
				GO_HairBackAcc.SetActive(false);
			}
			else
			{
				ApplyHairColor(1, itemCode, GO_HairBackBase, GO_HairBackLine, GO_HairBackAcc);
			}
		}

		else if (currentCategory == 6)
		{
			if (hairAddColorIndex == 0)
			{
				GO_HairAddLine.GetComponent<Animator>().runtimeAnimatorController = null;
				GO_HairAddAcc.GetComponent<Animator>().runtimeAnimatorController = null;

				GO_HairAddLine.SetActive(false);
				GO_HairAddAcc.SetActive(false);
			}
			else
			{
				ApplyHairColor(2, itemCode, GO_HairAddBase, GO_HairAddLine, GO_HairAddAcc);
			}
		}

		else if (currentCategory == 10)
		{
			// A sixth character "O" resets the pose base to white and hides its line layer. Any
			// other pose goes to ApplyPoseLine with the code.
			if (itemCode.Substring(5, 1) == "O")
			{
				GO_PoseBase.GetComponent<Image>().color = Color.white;
				GO_PoseLine.SetActive(false);
			}
			else
			{
				ApplyPoseLine(itemCode);
			}
		}
	}

	
	/// <summary>
	/// Sets the flip flag for that index directly, without repositioning anything.
	/// </summary>
	public void SetPartFlip(int index, bool flipped)
	{
		// The index is used directly, so it must be within partMirrorFlags. ApplyPaletteItem
		// writes there only for categories under 18.
		partMirrorFlags[index] = flipped;
	}
	public void AddListMSpeechBubble(bool mirrored)
	{
		// This appends to the same list that ApplyPaletteItem fills for speech bubbles (category
		// 21).
		listMirrorSpeechBubble.Add(mirrored);
	}

#endregion Key code
}
