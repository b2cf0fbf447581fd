/*
 * Builds and arranges the dress-up character. Multi-instance items of types 18 to 22 are created
 * from prefabs, mirrored, parented to their group objects and renumbered, with each group's z
 * offset by maxItemCount. Shirt, pants, shoes, necklace and pose base are reordered by sibling
 * index and z from the layer flags. The current category picks the colour list, the layer button
 * and what delete removes. Two reset routines set a default look, and the settings window and
 * Escape handling switch the UI. The methods share currentCategory, the layer flags, the colour
 * indices and the scratch vectors itemPosition, itemScale and itemSize.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Networking;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;

using DG.Tweening;

public partial class GameController : MonoBehaviour
{
	/// <summary>
	/// Makes one multi-instance item. It picks the prefab path from the type, instantiates the
	/// prefab, mirrors it from the last flag in that type's flip list, parents it to the group
	/// object and appends it to the group's list. It then passes the object to LoadClothes. The
	/// flip flag for the new item must already be in the list, as AddFlipEtcBack does for type 19,
	/// because only the last entry is read. An empty flip list makes that index -1, and List
	/// throws.
	/// </summary>
	public void LoadMultiItems(int type, int index, int kindCheck, int shiftIndex, string text)
	{
		string item = string.Empty;
		if (type == 18)
		{
			item = "Prefab/Image_EtcFront";
		}
		else if (type == 19)
		{
			item = "Prefab/Image_EtcBack";
		}
		else if (type == 20)
		{
			item = "Prefab/Image_Pet";
		}
		else if (type == 21)
		{
			item = "Prefab/Image_SpeechBubble";
		}
		else if (type == 22)
		{
			item = "Prefab/Image_Font";
		}
		// The zero world position does not matter, because SetParent with worldPositionStays false
		// keeps the local values, so the item is placed relative to its group.
		var image = (GameObject)Instantiate(Resources.Load(item), Vector3.zero, Quaternion.identity);
		if (type == 18)
		{
			// itemScale is a shared field, so only x is rewritten here, and y and z keep whatever
			// an earlier call left. A true flag gives x = -1, which mirrors the image
			// horizontally.
			if (listMirrorEtcFront[listMirrorEtcFront.Count - 1]) // flip
			{
				itemScale.x = -1;
				image.transform.localScale = itemScale;
			}
			else
			{
				itemScale.x = 1;
				image.transform.localScale = itemScale;
			}
			image.transform.SetParent(GO_EtcFront.transform, false);
			listEtcFront.Add(image);
		}
		else if (type == 19)
		{
			if (listMirrorEtcBack[listMirrorEtcBack.Count - 1]) // flip
			{
				itemScale.x = -1;
				image.transform.localScale = itemScale;
			}
			else
			{
				itemScale.x = 1;
				image.transform.localScale = itemScale;
			}
			image.transform.SetParent(GO_EtcBack.transform, false);
			listEtcBack.Add(image);
		}
		else if (type == 20)
		{
			if (listMirrorPet[listMirrorPet.Count - 1]) // flip
			{
				itemScale.x = -1;
				image.transform.localScale = itemScale;
			}
			else
			{
				itemScale.x = 1;
				image.transform.localScale = itemScale;
			}
			image.transform.SetParent(GO_Pet.transform, false);
			listPet.Add(image);
		}
		else if (type == 21)
		{
			if (listMirrorSpeechBubble[listMirrorSpeechBubble.Count - 1]) // flip
			{
				itemScale.x = -1;
				image.transform.localScale = itemScale;
			}
			else
			{
				itemScale.x = 1;
				image.transform.localScale = itemScale;
			}
			image.transform.SetParent(GO_SpeechBubble.transform, false);
			listSpeechBubble.Add(image);
			// Speech bubbles also size and place their child InputField from data entry index + 1,
			// so that entry must exist in PD_Data[21].Llist. The field gets the same itemScale as
			// its parent. A mirrored bubble therefore has a child with x = -1 under a parent with
			// x = -1, and the two cancel so the text is not mirrored.
			var inputField = image.GetComponentInChildren<InputField>();
			itemSize.x = PD_Data[type].Llist[index + 1].iWidth;
			itemSize.y = PD_Data[type].Llist[index + 1].iHeight;
			inputField.GetComponent<RectTransform>().sizeDelta = itemSize;
			itemPosition.x = PD_Data[type].Llist[index + 1].iXPosition;
			itemPosition.y = PD_Data[type].Llist[index + 1].iYPosition;
			inputField.transform.localPosition = itemPosition;
			inputField.transform.localScale = itemScale;
			image.GetComponentInChildren<InputField>().text = text;
			// The text colour comes from the entry's sCode string, read as an HTML colour such as
			// a hex code.
			var color = PD_Data[type].Llist[index + 1].sCode;
			ColorUtility.TryParseHtmlString(color, out color_Text);
			inputField.GetComponentInChildren<Text>().color = color_Text;
		}
		else if (type == 22)
		{
			if (listMirrorFont[listMirrorFont.Count - 1]) // flip
			{
				itemScale.x = -1;
				image.transform.localScale = itemScale;
			}
			else
			{
				itemScale.x = 1;
				image.transform.localScale = itemScale;
			}
			image.transform.SetParent(GO_Font.transform, false);
			listFont.Add(image);
		}
		// LoadClothes gets the object only after it is parented and listed, and index, kindCheck
		// and shiftIndex are passed through unchanged.
		LoadClothes(image, type, index, kindCheck, shiftIndex);
	}

	public void BringItemToFront(GameObject item)
	{
		// The previous sibling index is kept in dragSiblingIndex before the item moves. The last sibling
		// draws on top in Unity UI.
		dragSiblingIndex = item.transform.GetSiblingIndex();
		item.transform.SetAsLastSibling();
		// disable UI, view item
		GO_MenuCategory.SetActive(false);
		// Only InitProcess turns GO_MenuCategory on again. dragSiblingIndex is only stored here.
		GO_TrashArea.SetActive(false);
	}

	/// <summary>
	/// Puts shirt, pants and shoes straight after the socks in an order chosen by layerShirt and
	/// layerShoes, and gives them z 2, 3 and 4 in that order. For example, layerShirt 1 with
	/// layerShoes 0 gives shoes, pants, shirt, so the shirt is last and draws over the other two.
	/// Flag values other than 0 and 1 match no branch and leave the clothes unchanged. The necklace
	/// and pose base are then placed below the bag.
	/// </summary>
	public void AdjustLayer()
	{
		if (layerShirt == 0 && layerShoes == 0)
		{
			// Each target index is read after the previous move, because SetSiblingIndex shifts
			// the other children and a stale index would break the chain.
			GO_Shoes.transform.SetSiblingIndex(GO_Socks.transform.GetSiblingIndex() + 1);
			GO_Shirt.transform.SetSiblingIndex(GO_Shoes.transform.GetSiblingIndex() + 1);
			GO_Pants.transform.SetSiblingIndex(GO_Shirt.transform.GetSiblingIndex() + 1);
			itemPosition = GO_Shoes.transform.localPosition; itemPosition.z = 2; GO_Shoes.transform.localPosition = itemPosition;
			itemPosition = GO_Shirt.transform.localPosition; itemPosition.z = 3; GO_Shirt.transform.localPosition = itemPosition;
			itemPosition = GO_Pants.transform.localPosition; itemPosition.z = 4; GO_Pants.transform.localPosition = itemPosition;
		}
		else if (layerShirt == 0 && layerShoes == 1)
		{
			GO_Shirt.transform.SetSiblingIndex(GO_Socks.transform.GetSiblingIndex() + 1);
			GO_Pants.transform.SetSiblingIndex(GO_Shirt.transform.GetSiblingIndex() + 1);
			GO_Shoes.transform.SetSiblingIndex(GO_Pants.transform.GetSiblingIndex() + 1);
			itemPosition = GO_Shirt.transform.localPosition; itemPosition.z = 2; GO_Shirt.transform.localPosition = itemPosition;
			itemPosition = GO_Pants.transform.localPosition; itemPosition.z = 3; GO_Pants.transform.localPosition = itemPosition;
			itemPosition = GO_Shoes.transform.localPosition; itemPosition.z = 4; GO_Shoes.transform.localPosition = itemPosition;
		}
		else if (layerShirt == 1 && layerShoes == 0)
		{
			GO_Shoes.transform.SetSiblingIndex(GO_Socks.transform.GetSiblingIndex() + 1);
			GO_Pants.transform.SetSiblingIndex(GO_Shoes.transform.GetSiblingIndex() + 1);
			GO_Shirt.transform.SetSiblingIndex(GO_Pants.transform.GetSiblingIndex() + 1);
			itemPosition = GO_Shoes.transform.localPosition; itemPosition.z = 2; GO_Shoes.transform.localPosition = itemPosition;
			itemPosition = GO_Pants.transform.localPosition; itemPosition.z = 3; GO_Pants.transform.localPosition = itemPosition;
			itemPosition = GO_Shirt.transform.localPosition; itemPosition.z = 4; GO_Shirt.transform.localPosition = itemPosition;
		}
		else if (layerShirt == 1 && layerShoes == 1)
		{
			GO_Pants.transform.SetSiblingIndex(GO_Socks.transform.GetSiblingIndex() + 1);
			GO_Shoes.transform.SetSiblingIndex(GO_Pants.transform.GetSiblingIndex() + 1);
			GO_Shirt.transform.SetSiblingIndex(GO_Shoes.transform.GetSiblingIndex() + 1);
			itemPosition = GO_Pants.transform.localPosition; itemPosition.z = 2; GO_Pants.transform.localPosition = itemPosition;
			itemPosition = GO_Shoes.transform.localPosition; itemPosition.z = 3; GO_Shoes.transform.localPosition = itemPosition;
			itemPosition = GO_Shirt.transform.localPosition; itemPosition.z = 4; GO_Shirt.transform.localPosition = itemPosition;
		}

		// With 0 the pose base is placed right below the bag and the necklace below the pose base.
		// Any other value places the necklace right below the bag and the pose base below the
		// necklace.
		if (layerNecklace == 0)
		{
			GO_PoseBase.transform.SetSiblingIndex(GO_AccBag.transform.GetSiblingIndex() - 1);
			GO_AccNecklace.transform.SetSiblingIndex(GO_PoseBase.transform.GetSiblingIndex() - 1);
		}
		else
		{
			GO_AccNecklace.transform.SetSiblingIndex(GO_AccBag.transform.GetSiblingIndex() - 1);
			GO_PoseBase.transform.SetSiblingIndex(GO_AccNecklace.transform.GetSiblingIndex() - 1);
		}
	}

	/// <summary>
	/// Only stores the flag, and AdjustLayer must run for it to take effect. AdjustLayer handles
	/// only 0 and 1.
	/// </summary>
	public void SetLayerShoes(int isFront)
	{
		layerShoes = isFront;
	}

	/// <summary>
	/// Routes a picked colour code by currentCategory. Categories below 4 and category 10 set the
	/// skin index, and 4, 5 and 6 set front, back and extra hair, passing hair slot 0, 1 or 2. For
	/// hair, code 0 calls ApplyColorHairOriginal with the current sprite's ToString text instead of
	/// tinting, and other codes tint the base, line and acc images. Categories 7 to 9 and above 10
	/// only play the click and hide the submenu.
	/// </summary>
	public void SelectColor(int colorCode)
	{
		SC_Sounds.PlayClick();
		GO_SubMenu.SetActive(false);
		// With this flag set, Escape in Update calls OnClickMenu.
		isSubMenuOpen = true;
		if ((currentCategory < 4 || currentCategory == 10))
		{
			skinColorIndex = colorCode;
			ApplyColorSkin();
		}
		else if ((currentCategory == 4))
		{
			hairFrontColorIndex = colorCode;
			if (hairFrontColorIndex == 0)
			{
				ApplyColorHairOriginal(0, GO_HairFrontBase.GetComponent<Image>().sprite.ToString());
			}
			else
			{
				ApplyColorHair(0, GO_HairFrontBase, GO_HairFrontLine, GO_HairFrontAcc);
			}
		}
		else if ((currentCategory == 5))
		{
			hairBackColorIndex = colorCode;
			if (hairBackColorIndex == 0)
			{
				ApplyColorHairOriginal(1, GO_HairBackBase.GetComponent<Image>().sprite.ToString());
			}
			else
			{
				ApplyColorHair(1, GO_HairBackBase, GO_HairBackLine, GO_HairBackAcc);
			}
		}
		else if ((currentCategory == 6))
		{
			hairAddColorIndex = colorCode;
			if (hairAddColorIndex == 0)
			{
				ApplyColorHairOriginal(2, GO_HairAddBase.GetComponent<Image>().sprite.ToString());
			}
			else
			{
				ApplyColorHair(2, GO_HairAddBase, GO_HairAddLine, GO_HairAddAcc);
			}
		}
	}

	/// <summary>
	/// Resets the character to the first default look. It opens the colour window, sets default
	/// colour indices and layer flags and shows or hides a fixed set of parts. It then resets the
	/// multi-item lists, places four base parts and leaves category 1 selected with background 1.
	/// </summary>
	public void InitCharacter()
	{
		isOpenColorWindow = true;
		GO_WindowColor.SetActive(true);
		GO_ButtonColor.SetActive(true);
		SR_Color.content = GO_CategoryColorSkin.GetComponent<RectTransform>();
		// default
		skinColorIndex = 0;
		hairFrontColorIndex = 0;
		hairBackColorIndex = 1;
		hairAddColorIndex = 1;
		ApplyColorSkin();
		// Both colour lists are hidden here, and OnClickCategory turns on the matching list when a
		// category is picked.
		GO_CategoryColorSkin.SetActive(false);
		GO_CategoryColorHair.SetActive(false);
		// The hair bases go back to plain white, so no tint from an earlier colour stays on the
		// sprite.
		GO_HairFrontBase.GetComponent<Image>().color = Color.white;
		GO_HairBackBase.GetComponent<Image>().color = Color.white;
		GO_HairAddBase.GetComponent<Image>().color = Color.white;
		GO_ButtonLayer.SetActive(true);
		layerShirt = 1; // default make Front Shirt clicked
		layerShoes = 0;
		layerNecklace = 1;
		AdjustLayer();
		GO_FaceAdorment.SetActive(false);
		GO_HairBackBase.SetActive(true);
		GO_HairAddBase.SetActive(true);
		GO_Shirt.SetActive(false);
		GO_Pants.SetActive(false);
		GO_PoseBase.SetActive(false);
		GO_Socks.SetActive(false);
		GO_Shoes.SetActive(true);
		GO_AccGlass.SetActive(true);
		GO_AccHairband.SetActive(true);
		GO_AccNecklace.SetActive(true);
		GO_AccEarring.SetActive(true);
		GO_AccBag.SetActive(false);
		InitMultiItems(); // Init the list multi-item
		// The old category must be hidden before currentCategory changes, because it is indexed
		// by that value.
		GO_Category[currentCategory].SetActive(false);
		// Even sprite indices are the unselected buttons and odd ones the selected buttons, as
		// OnClickCategory shows. For category 3 these are sprites 6 and 7.
		Img_Category[currentCategory].sprite = buttonSprites[currentCategory * 2];
		Img_Category[0].sprite = buttonSprites[0];
		// The switching calls read currentCategory, so it is set before each one. Category 1 is
		// the one left current afterwards.
		currentCategory = 4;
		SetObjectPosition(GO_HairFrontBase, 0);
		currentCategory = 2; // Mouth run once
		SetObjectPosition(GO_Mouth, 0);
		currentCategory = 0;
		SetObjectPosition(GO_Eye, 1); // multi item
		currentCategory = 1;
		SetObjectPosition(GO_Eyebrow, 0); // multi item
		GO_Category[currentCategory].SetActive(true);
		// Category 1 is the one current now, so its panel becomes the scroll view content.
		SR_Clothes.content = GO_Category[currentCategory].GetComponent<RectTransform>();
		// position
		ApplyBackground(1);
	}

	/// <summary>
	/// Brings back the normal editing UI after full screen. It clears isFullScreen, hides the
	/// cancel button and shows delete, menu, toggle, mirror and both menus. As in OnClickCategory,
	/// the colour button shows for categories below 7 and for 10, and the colour window only if
	/// isOpenColorWindow is set. The layer button shows for 7, 12 and 13.
	/// </summary>
	void InitProcess()
	{
		isFullScreen = false;
		GO_ButtonFullScreenCancel.SetActive(false);
		GO_ButtonDelete.SetActive(true);
		GO_ButtonMenu.SetActive(true);
		if (currentCategory < 7 || currentCategory == 10)
		{
			if (isOpenColorWindow) GO_WindowColor.SetActive(true);
			GO_ButtonColor.SetActive(true);
		}
		if (currentCategory == 7
			|| currentCategory == 12
			|| currentCategory == 13)
		{
			GO_ButtonLayer.SetActive(true);
		}
		GO_ButtonToggle.SetActive(true);
		GO_ButtonMirror.SetActive(true);
		// The in-app button shows only when the market value from singleton, cast to int, is below
		// 3.
		if ((int)singleton.GetMarket() < 3) GO_ButtonInapp.SetActive(true);
		GO_MenuCategory.SetActive(true);
		GO_MenuClothes.SetActive(true);
	}

	// Update is called once per frame
	void Update()
	{
		// Escape closes the submenu through OnClickMenu. It also leaves full screen, but only when
		// neither the full-screen button nor the menu button is disabled. Both checks read the
		// same key press in one frame, so one press can trigger both.
		if (isSubMenuOpen && Input.GetKeyDown(KeyCode.Escape))
		{
			OnClickMenu();
		}
		if (isFullScreen && isDisableFullscreenButton == false 
			&& isDisableMenuButton == false && Input.GetKeyDown(KeyCode.Escape))
		{
			OnClickFullScreenCancel();
		}
	}

	public Boolean GetListMFont(int mIndex)
	{
		// LoadMultiItems reads the last flag as each font is added. So while one flag is added per
		// item, index mIndex here lines up with position mIndex in listFont. An index outside the
		// list throws.
		return listMirrorFont[mIndex];
	}

	public List<GameObject> GetListFont()
	{
		// Returns the list itself, so changes made by callers are what LoadChangeItemsName later
		// renumbers.
		return listFont;
	}

	/// <summary>
	/// Undoes OnClickSetting. It sets the time scale back to 1 so scaled time runs again, clears
	/// the popup flag in singleton and hides the window.
	/// </summary>
	public void CloseSettingWindow()
	{
		Time.timeScale = 1f;
		SC_Sounds.PlayClick();
		GO_SubMenu.SetActive(false);
		isSubMenuOpen = false;
		singleton.SetShowSettingPopup(false);
		GO_WindowSetting.SetActive(false);
	}

	/// <summary>
	/// Renames every item of one multi-item type by its list position and sets its local z to the
	/// group base plus that position. After a removal the names and z values run densely again from
	/// 0 to Count - 1. Types other than 18 to 22 change nothing.
	/// </summary>
	public void LoadChangeItemsName(int type)
	{
		if (type == 18)
		{
			for (int i = 0; i < listEtcFront.Count; i++)
			{
				// A name comes from list position, so removing an earlier item changes the names
				// of all items after it.
				listEtcFront[i].gameObject.name = "Image_EtcFront" + i.ToString();
				itemPosition = listEtcFront[i].transform.localPosition;
				// z sets the order between groups. Back items get i, bubbles gap + i, pets 2*gap +
				// i, front items 3*gap + i and fonts 4*gap + i. With a gap of 100, the third pet
				// gets z 202. Groups stay apart only while each list holds fewer than
				// maxItemCount items.
				itemPosition.z = maxItemCount * 3 + i;
				listEtcFront[i].transform.localPosition = itemPosition;
			}
		}
		else if (type == 19)
		{
			for (int i = 0; i < listEtcBack.Count; i++)
			{
				listEtcBack[i].gameObject.name = "Image_EtcBack" + i.ToString();
				itemPosition = listEtcBack[i].transform.localPosition;
				itemPosition.z = i;
				listEtcBack[i].transform.localPosition = itemPosition;
			}
		}
		else if (type == 20)
		{
			for (int i = 0; i < listPet.Count; i++)
			{
				listPet[i].gameObject.name = "Image_Pet" + i.ToString();
				itemPosition = listPet[i].transform.localPosition;
				itemPosition.z = maxItemCount * 2 + i;
				listPet[i].transform.localPosition = itemPosition;
			}
		}
		else if (type == 21)
		{
			for (int i = 0; i < listSpeechBubble.Count; i++)
			{
				listSpeechBubble[i].gameObject.name = "Image_SpeechBubble" + i.ToString();
				itemPosition = listSpeechBubble[i].transform.localPosition;
				itemPosition.z = maxItemCount + i;
				listSpeechBubble[i].transform.localPosition = itemPosition;
			}
		}
		else if (type == 22)
		{
			for (int i = 0; i < listFont.Count; i++)
			{
				listFont[i].gameObject.name = "Image_Font" + i.ToString();
				itemPosition = listFont[i].transform.localPosition;
				itemPosition.z = maxItemCount * 4 + i;
				listFont[i].transform.localPosition = itemPosition;
			}
		}
	}

	/// <summary>
	/// Resets the character to a second default look. The colour window and both colour lists are
	/// shown but the colour button is hidden. Front and back hair get index 1 and extra hair 0.
	/// With layerShirt 0 and layerShoes 1, AdjustLayer puts the shoes on top. Unlike InitCharacter,
	/// it shows the face adornment, pants, pose base and bag, and hides back hair, extra hair,
	/// glasses and necklace. Category 1 stays current, and background 0 is applied.
	/// </summary>
	public void InitCharacterAlt() {
		isOpenColorWindow = true;
		GO_WindowColor.SetActive(true);
		GO_ButtonColor.SetActive(false);
		SR_Color.content = GO_CategoryColorSkin.GetComponent<RectTransform>();
		// default
		skinColorIndex = 0;
		hairFrontColorIndex = 1;
		hairBackColorIndex = 1;
		hairAddColorIndex = 0;
		ApplyColorSkin();
		GO_CategoryColorSkin.SetActive(true);
		GO_CategoryColorHair.SetActive(true);
		GO_HairFrontBase.GetComponent<Image>().color = Color.white;
		GO_HairBackBase.GetComponent<Image>().color = Color.white;
		GO_HairAddBase.GetComponent<Image>().color = Color.white;
		GO_ButtonLayer.SetActive(false);
		layerShirt = 0;
		layerShoes = 1;
		layerNecklace = 1;
		AdjustLayer();
		GO_FaceAdorment.SetActive(true);
		GO_HairBackBase.SetActive(false);
		GO_HairAddBase.SetActive(false);
		GO_Shirt.SetActive(false);
		GO_Pants.SetActive(true);
		GO_PoseBase.SetActive(true);
		GO_Socks.SetActive(false);
		GO_Shoes.SetActive(true);
		GO_AccGlass.SetActive(false);
		GO_AccHairband.SetActive(true);
		GO_AccNecklace.SetActive(false);
		GO_AccEarring.SetActive(true);
		GO_AccBag.SetActive(true);
		InitMultiItems(); // Init the list multi-item
		GO_Category[currentCategory].SetActive(false);
		Img_Category[currentCategory].sprite = buttonSprites[currentCategory * 2];
		Img_Category[1].sprite = buttonSprites[0];
		currentCategory = 5;
		SetObjectPosition(GO_HairFrontBase, 1);
		currentCategory = 5;
		SetObjectPosition(GO_Mouth, 1);
		currentCategory = 1;
		SetObjectPosition(GO_Eye, 0);
		currentCategory = 1;
		SetObjectPosition(GO_Eyebrow, 1);
		GO_Category[currentCategory].SetActive(true);
		SR_Clothes.content = GO_Category[currentCategory].GetComponent<RectTransform>();
		// background
		ApplyBackground(0);
	}

	/// <summary>
	/// Does the same renumbering as LoadChangeItemsName but picks the group from currentCategory,
	/// so it does nothing while a category outside 18 to 22 is selected.
	/// </summary>
	void RenameCurrentItems()
	{
		if (currentCategory == 18)
		{
			for (int i = 0; i < listEtcFront.Count; i++)
			{
				listEtcFront[i].gameObject.name = "Image_EtcFront" + i.ToString();
				itemPosition = listEtcFront[i].transform.localPosition;
				itemPosition.z = maxItemCount * 3 + i;
				listEtcFront[i].transform.localPosition = itemPosition;
			}
		}
		else if (currentCategory == 19)
		{
			for (int i = 0; i < listEtcBack.Count; i++)
			{
				listEtcBack[i].gameObject.name = "Image_EtcBack" + i.ToString();
				itemPosition = listEtcBack[i].transform.localPosition;
				itemPosition.z = i;
				listEtcBack[i].transform.localPosition = itemPosition;
			}
		}
		else if (currentCategory == 20)
		{
			for (int i = 0; i < listPet.Count; i++)
			{
				listPet[i].gameObject.name = "Image_Pet" + i.ToString();
				itemPosition = listPet[i].transform.localPosition;
				itemPosition.z = maxItemCount * 2 + i;
				listPet[i].transform.localPosition = itemPosition;
			}
		}
		else if (currentCategory == 21)
		{
			for (int i = 0; i < listSpeechBubble.Count; i++)
			{
				listSpeechBubble[i].gameObject.name = "Image_SpeechBubble" + i.ToString();
				itemPosition = listSpeechBubble[i].transform.localPosition;
				itemPosition.z = maxItemCount + i;
				listSpeechBubble[i].transform.localPosition = itemPosition;
			}
		}
		else if (currentCategory == 22)
		{
			for (int i = 0; i < listFont.Count; i++)
			{
				listFont[i].gameObject.name = "Image_Font" + i.ToString();
				itemPosition = listFont[i].transform.localPosition;
				itemPosition.z = maxItemCount * 4 + i;
				listFont[i].transform.localPosition = itemPosition;
			}
		}
	}

	/// <summary>
	/// The parameter hides the currentCategory field, so only the argument is checked. The
	/// numbering differs from SelectColor: 1, 2 and 3 mean front, back and extra hair, and every
	/// other value, 0 included, sets skin. Only the stored indices change, and nothing is
	/// recoloured.
	/// </summary>
	public void SetColorCode(int currentCategory, int colorCode)
	{
		switch (currentCategory)
		{
			case 1:
				hairFrontColorIndex = colorCode;
				break;
			case 2:
				hairBackColorIndex = colorCode;
				break;
			case 3:
				hairAddColorIndex = colorCode;
				break;
			default:
				skinColorIndex = colorCode;
				break;
		}
	}

	void LoadPrefabUI()
	{
		// A coroutine started by name must match an IEnumerator method on this component, and a
		// mismatch is not caught at compile time.
		StartCoroutine("EDFBFKGBILP");
	}

	public void AddFlipEtcBack(bool isFlip)
	{
		// LoadMultiItems with type 19 reads the last entry as the new item's flip, so this call
		// must come before that load.
		listMirrorEtcBack.Add(isFlip);
	}

	public int GetBackgroundIndex()
	{
		return mBackgroundIndex;
	}

	public void SetLayerShirt(int isFront)
	{
		layerShirt = isFront;
	}

	void DisableInputKeyboard()
	{
		// Repeats Update's two checks with other keys. R closes the submenu, and a key code cast
		// from a raw number leaves full screen.
		if (isSubMenuOpen && Input.GetKeyDown(KeyCode.R))
		{
			OnClickMenu();
		}
		if (isFullScreen && isDisableFullscreenButton == false 
			&& isDisableMenuButton == false && Input.GetKeyDown((KeyCode)(-43)))
		{
			OnClickFullScreenCancel();
		}
	}

	public void OnClickSetting()
	{
		// A time scale of 0 pauses scaled time while settings are open, and CloseSettingWindow
		// sets it back to 1. Clearing isSubMenuOpen stops Escape in Update from calling
		// OnClickMenu.
		Time.timeScale = 0f;
		SC_Sounds.PlayClick();
		GO_SubMenu.SetActive(false);
		isSubMenuOpen = false;
		singleton.SetShowSettingPopup(true);
		GO_WindowSetting.SetActive(true);
	}

	/// <summary>
	/// Switches the selected category. The old button gets sprite currentCategory*2 and its panel
	/// is hidden. The new button gets currentCategory*2+1, and its panel becomes the scroll
	/// content. For index 5 these are sprites 10 and 11. index must be valid for Img_Category and
	/// GO_Category.
	/// </summary>
	public void OnClickCategory(int index)
	{
		SC_Sounds.PlayClick();
		GO_SubMenu.SetActive(false);
		isSubMenuOpen = false;
		// old
		Img_Category[currentCategory].sprite = buttonSprites[currentCategory * 2];
		GO_Category[currentCategory].SetActive(false);
		// new
		currentCategory = index;
		Img_Category[currentCategory].sprite = buttonSprites[currentCategory * 2 + 1];
		GO_Category[currentCategory].SetActive(true);
		SR_Clothes.content = GO_Category[currentCategory].GetComponent<RectTransform>();

		// Skin categories, below 4 and 10, get the skin list, and hair categories 4 to 6 get the
		// hair list. The colour window reopens only if isOpenColorWindow is set, and other
		// categories hide the window and the button.
		if (currentCategory < 4 || currentCategory == 10)
		{
			if (isOpenColorWindow) GO_WindowColor.SetActive(true);
			GO_ButtonColor.SetActive(true);
			GO_CategoryColorSkin.SetActive(true);
			GO_CategoryColorHair.SetActive(false);
			SR_Color.content = GO_CategoryColorSkin.GetComponent<RectTransform>();
		}
		else if (currentCategory == 4 || currentCategory == 5 || currentCategory == 6)
		{
			if (isOpenColorWindow) GO_WindowColor.SetActive(true);
			GO_ButtonColor.SetActive(true);
			GO_CategoryColorSkin.SetActive(false);
			GO_CategoryColorHair.SetActive(true);
			SR_Color.content = GO_CategoryColorHair.GetComponent<RectTransform>();
		}
		else
		{
			GO_WindowColor.SetActive(false);
			GO_ButtonColor.SetActive(false);
		}
		// Categories 7, 12 and 13 show the layer button. It uses sprite 88 when their flag
		// (layerShirt, layerShoes or layerNecklace) is 0, and sprite 89 otherwise.
		if (currentCategory == 7)
		{
			GO_ButtonLayer.SetActive(true);
			if (layerShirt == 0)
				GO_ButtonLayer.GetComponent<Image>().sprite = buttonSprites[88];
			else
				GO_ButtonLayer.GetComponent<Image>().sprite = buttonSprites[89];
		}
		else if (currentCategory == 12)
		{
			GO_ButtonLayer.SetActive(true);
			if (layerShoes == 0)
				GO_ButtonLayer.GetComponent<Image>().sprite = buttonSprites[88];
			else
				GO_ButtonLayer.GetComponent<Image>().sprite = buttonSprites[89];
		}
		else if (currentCategory == 13)
		{
			GO_ButtonLayer.SetActive(true);
			if (layerNecklace == 0)
				GO_ButtonLayer.GetComponent<Image>().sprite = buttonSprites[88];
			else
				GO_ButtonLayer.GetComponent<Image>().sprite = buttonSprites[89];
		}
		else
		{
			GO_ButtonLayer.SetActive(false);
		}
	}

	public void SetStoredText(string value)
	{
		mStoredText = value;
	}

	public void SetLayerBag(int isFront)
	{
		// Sets layerNecklace, which AdjustLayer uses to order the necklace and pose base, and
		// takes effect only when AdjustLayer runs.
		layerNecklace = isFront;
	}

	public bool IsFullScreenMode()
	{
		return isFullScreen;
	}

	void OnItemEvent(BaseEventData eventData)
	{
		// The event data is not passed on, and DD.OnDrag is called for every event routed here.
		DD.OnDrag();
	}

	public int GetOrderLayerGap()
	{
		// maxItemCount is also the z gap between multi-item groups, so callers can place items
		// with the same spacing.
		return maxItemCount;
	}

	/// <summary>
	/// Removes the part for the current category. Single parts are hidden with SetActive(false),
	/// not destroyed. Categories 0, 1, 2, 4 and 23 call InfoController.FailDelete instead of
	/// playing the delete sound, and the switch has no case for them. Categories 8 and 9 both hide
	/// GO_Pants.
	/// </summary>
	public void OnClickDelete()
	{
		GO_SubMenu.SetActive(false);
		isSubMenuOpen = false;
		if ((currentCategory != 0) && (currentCategory != 1) && (currentCategory != 2) && (currentCategory != 4) && (currentCategory != 23) && (currentCategory != 2))
		{
			SC_Sounds.PlayDelete();
		}
		else
		{
			GO_WindowInfo.GetComponent<InfoController>().FailDelete();
		}
		// For categories 18 to 22 the group passed to DeleteAllItems is the category minus 18.
		// Front items are 0, back items 1, pets 2, bubbles 3 and fonts 4.
		switch (currentCategory)
		{
			case 3:
				GO_FaceAdorment.SetActive(false);
				break;
			case 5:
				GO_HairBackBase.SetActive(false);
				break;
			case 6:
				GO_HairAddBase.SetActive(false);
				break;
			case 7:
				GO_Shirt.SetActive(false);
				break;
			case 8:
				GO_Pants.SetActive(false);
				break;
			case 9:
				GO_Pants.SetActive(false);
				break;
			case 10:
				GO_PoseBase.SetActive(false);
				break;
			case 11:
				GO_Socks.SetActive(false);
				break;
			case 12:
				GO_Shoes.SetActive(false);
				break;
			case 13:
				GO_AccNecklace.SetActive(false);
				break;
			case 14:
				GO_AccEarring.SetActive(false);
				break;
			case 15:
				GO_AccBag.SetActive(false);
				break;
			case 16:
				GO_AccHairband.SetActive(false);
				break;
			case 17:
				GO_AccGlass.SetActive(false);
				break;
			case 18:
				GO_WindowInfo.GetComponent<InfoController>().DeleteAllItems(0);
				break;
			case 19:
				GO_WindowInfo.GetComponent<InfoController>().DeleteAllItems(1);
				break;
			case 20:
				GO_WindowInfo.GetComponent<InfoController>().DeleteAllItems(2);
				break;
			case 21:
				GO_WindowInfo.GetComponent<InfoController>().DeleteAllItems(3);
				break;
			case 22:
				GO_WindowInfo.GetComponent<InfoController>().DeleteAllItems(4);
				break;
		}
	}
}
