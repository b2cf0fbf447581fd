/*
 * Handles the dress-up screen's controls: the mirror toggle, entering and leaving full-screen and
 * photo modes, switching clothing categories, tinting skin and hair from palette data, and
 * dropping dragged items on the trash area. Most handlers show or hide a shared set of buttons and
 * windows, driven by currentCategory, isOpenColorWindow and the ad/market queries on singleton.
 * When menuToggleState is 1, the mode switches first slide GO_GameObjects with a DOTween move and
 * finish in a completion callback; otherwise they change the controls at once. Colors come from
 * PD_Data: the entry at maxPastelList - 2 holds skin codes, and the entry at maxPastelList - 1
 * holds hair codes in base/line pairs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

public partial class GameController : MonoBehaviour
{
    /// <summary>
    /// ButtonMirror OnClick
    /// </summary>
    public void OnClickMirror()
    {
        // The click sound plays first, then the flag flips and the button sprite swaps between two
        // entries of buttonSprites to match the new state.
        SC_Sounds.PlayClick();
        if (isMirror)
        {
            isMirror = false;
            GO_ButtonMirror.GetComponent<Image>().sprite = buttonSprites[91];
        }
        else
        {
            isMirror = true;
            GO_ButtonMirror.GetComponent<Image>().sprite = buttonSprites[90];
        }
    }

    /// <summary>
    /// ButtonFullScreen OnClick
    /// </summary>
    public void EnterFullScreen()
    {
        // Leaving the editing layout is refused while a picture or recording is in progress, so
        // capture never loses its controls midway.
        if (isPicture || isRecording) return;
        SC_Sounds.PlayClick();
        GO_ButtonPicture.SetActive(false);
        GO_ButtonMovie.SetActive(false);
        if (singleton.IsPremium() == false && (int)singleton.GetPlatform() < 0) singleton.ShowBannerAD();

        // With menuToggleState 1 the objects slide to local Y 30 first, with pixel snapping on,
        // and OnFullScreenMoveComplete finishes the switch; the else branch below does the switch
        // right away without moving anything.
        if (menuToggleState == 1)
        {
            GO_GameObjects.transform.DOLocalMoveY(30f, 0.3f, true).SetEase(Ease.OutCirc)
                .OnComplete(OnFullScreenMoveComplete);
        }
        else
        {
            isFullScreen = true;
            GO_ButtonFullScreenCancel.SetActive(true);
            GO_ButtonDelete.SetActive(false);
            GO_ButtonMenu.SetActive(false);
            // The color window and button are hidden only for the categories they belong to here:
            // below 3, or -102.
            if (currentCategory < 3 || currentCategory == -102)
            {
                if (isOpenColorWindow) GO_WindowColor.SetActive(false);
                GO_ButtonColor.SetActive(false);
            }
            if (currentCategory == 6 || currentCategory == 79 || currentCategory == -53) GO_ButtonLayer.SetActive(false);
            GO_ButtonToggle.SetActive(true);
            GO_ButtonMirror.SetActive(false);
            if ((int)singleton.GetMarket() < 2) GO_ButtonInapp.SetActive(true);
            GO_MenuCategory.SetActive(false);
        }
    }

    /// <summary>
    /// Enters photo mode: it leaves full-screen, closes the sub menu, hides the editing and clothes
    /// menus, and hides the banner ad before the capture step.
    /// </summary>
    public void OnClickPhotoMode()
    {
        SC_Sounds.PlayCamera();
        isFullScreen = false;
        GO_SubMenu.SetActive(false);
        isSubMenuOpen = false;

        // Picture and movie buttons appear only when no screenshot for sharing is pending. All other controls
        // are set the same either way.
        if (!bIsScreenCapture)
        {
            GO_ButtonPicture.SetActive(true);
            GO_ButtonMovie.SetActive(true);
        }
        GO_ButtonDelete.SetActive(false);
        GO_ButtonMenu.SetActive(false);
        GO_WindowColor.SetActive(false);
        GO_ButtonColor.SetActive(false);
        GO_ButtonLayer.SetActive(false);
        GO_ButtonToggle.SetActive(true);
        GO_ButtonMirror.SetActive(true);
        GO_ButtonInapp.SetActive(true);
        GO_MenuCategory.SetActive(false);
        GO_MenuClothes.SetActive(false);
        // Both conditions must hold before the banner is hidden.
        if (!(bool)singleton.GetNoAds() && (int)singleton.GetPlatform() < 7) singleton.HideBannerAD();

        // The same tween-then-callback order as full-screen: OnPhotoModeMoveComplete runs after
        // the 0.3 s slide, while the else branch starts capture at once.
        if (menuToggleState == 1)
        {
            GO_GameObjects.transform.DOLocalMoveY(30f, 0.3f).SetEase(Ease.OutCirc)
                .OnComplete(OnPhotoModeMoveComplete);
        }
        else
        {
            // Started by name, so the coroutine method must be called exactly "CaptureScreen".
            StartCoroutine("CaptureScreen");
        }
    }

    /// <summary>
    /// Current shoe layer; ChangeCategory reads the same field to pick the layer button sprite for
    /// category 12.
    /// </summary>
    public int GetLayerShoes()
    {
        return layerShoes;
    }

    /// <summary>
    /// Endless demo cycle: each pass waits for the "Initi" animation to be ready, resets with Init,
    /// pauses half a second, then drives DD through a drag until it reports the automatic move done
    /// and releases it. It has no exit of its own and runs until the coroutine is stopped or its
    /// object is disabled or destroyed.
    /// </summary>
    IEnumerator AutoMoveLoop()
    {
        while (true)
        {
            yield return new WaitUntil(() => IsAnimationReady("Initi"));
            Init();
            yield return new WaitForSeconds(0.5f);
            DD.OnDragBegin();
            yield return new WaitUntil(() => DD.IsAutoMoveDone());
            DD.OnPointerUp();
        }
    }

    /// <summary>
    /// Event-trigger callbacks that pass pointer down and up straight to DD; the event data is not
    /// used.
    /// </summary>
    private void OnDragPointerDown(BaseEventData eventData)
    {
        DD.OnPointerDown();
    }

    private void OnDragPointerUp(BaseEventData eventData)
    {
        DD.OnPointerUp();
    }

    /// <summary>
    /// Returns the live list, not a copy, so changes by the caller affect what DragEnd searches.
    /// </summary>
    public List<GameObject> GetListSpeechBubble()
    {
        return listSpeechBubble;
    }

    /// <summary>
    /// DragEnd removes entries from listEtcFront and from this flag list at the same index, so each
    /// flag added here is expected to line up with one element of listEtcFront.
    /// </summary>
    public void AddListMEtcFront(bool mirror)
    {
        listMirrorEtcFront.Add(mirror);
    }

    /// <summary>
    /// Stores the necklace layer; ChangeCategory shows one layer sprite when this is 0 and the
    /// other for any other value.
    /// </summary>
    public void SetNecklaceLayer(int layer)
    {
        layerNecklace = layer;
    }

    /// <summary>
    /// ButtonMoreApp OnClick
    /// </summary>
    public void OnClickOtherGames()
    {
        // Opens the store page that matches singleton.GetMarket(): one URL each for values 0, 1
        // and 2; any other value opens nothing.
        SC_Sounds.PlayClick();
        if ((int)singleton.GetMarket() == 0)
        {
            Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
        }
        else if ((int)singleton.GetMarket() == 1)
        {
            Application.OpenURL("onestore://common/search/exampledev");
        }
        else if ((int)singleton.GetMarket() == 2)
        {
            Application.OpenURL("itms-apps://itunes.apple.com/us/developer/example-developer/id0000000000");
        }
    }

    /// <summary>
    /// Reads the mirror flag kept in parallel with listEtcBack; the index must be inside the list
    /// or the list indexer throws.
    /// </summary>
    public bool IsEtcBackFlipped(int index)
    {
        return listMirrorEtcBack[index];
    }

    private void OnDestroy()
    {
        // The recorder's event is static: the next game scene's controller must be the one told.
        TalroDor.VSGIF.Record.OnSavedGIFEvent -= OnRecorderDone;
        // The remaining assignments drop this controller's references to services, UI objects and
        // sprites when it is destroyed.
        singleton = null;
        SC_Sounds = null;
        eventSystem = null;
        GO_ButtonDelete = null;
        GO_ButtonMenu = null;
        GO_ButtonColor = null;
        GO_ButtonLayer = null;
        GO_ButtonToggle = null;
        GO_ButtonMirror = null;
        GO_ButtonInapp = null;
        GO_SubMenu = null;
        GO_ButtonOtherGames = null;
        GO_TrashArea = null;
        GO_MenuCategory = null;
        GO_MenuClothes = null;
        GO_ButtonFullScreenCancel = null;
        GO_GameObjects = null;
        GO_WindowSetting = null;
        GO_WindowTutorial = null;
        GO_WindowInfo = null;
        GO_WindowInApp = null;
        GO_WindowInAppBuy = null;
        GO_WindowColor = null;
        Txt_FullScreen = null;
        Txt_Share = null;
        Txt_Init = null;
        Txt_SaveLoad = null;
        Txt_Settings = null;
        Txt_Tutorial = null;
        Txt_OtherGames = null;
        Txt_Exit = null;
        GO_Background = null;
        Img_Skin = null;
        GO_HairBackBase = null;
        GO_HairBackLine = null;
        GO_HairBackAcc = null;
        GO_Body = null;
        GO_FaceAdorment = null;
        GO_Eyebrow = null;
        GO_Eye = null;
        GO_Mouth = null;
        GO_Shirt = null;
        GO_Pants = null;
        GO_PoseBase = null;
        GO_PoseLine = null;
        GO_HairFrontBase = null;
        GO_HairFrontLine = null;
        GO_HairFrontAcc = null;
        GO_HairAddBase = null;
        GO_HairAddLine = null;
        GO_HairAddAcc = null;
        GO_Socks = null;
        GO_Shoes = null;
        GO_AccGlass = null;
        GO_AccHairband = null;
        GO_AccNecklace = null;
        GO_AccEarring = null;
        GO_AccBag = null;
        GO_EtcBack = null;
        GO_EtcFront = null;
        GO_SpeechBubble = null;
        GO_Pet = null;
        GO_Font = null;
        DD = null;
        // The category arrays are cleared up to maxPastelList - 2 and PD_Data up to maxPastelList, so the
        // arrays must be at least that long.
        for (int i = 0; i < maxPastelList - 2; i++)
        {
            Img_Category[i] = null;
            GO_Category[i] = null;
        }
        for (int i = 0; i < maxPastelList; i++)
        {
            PD_Data[i] = null;
        }
        SR_Clothes = null;
        GO_CategoryColorSkin = null;
        GO_CategoryColorHair = null;
        SR_Color = null;
        SL_Controller = null;
        GO_ButtonSave = null;
        GO_ButtonLoad = null;
        GO_ButtonDeleteData = null;
        GO_ButtonExit = null;
        PC_Android = null;
        R_Movie = null;
        GO_ButtonPicture = null;
        GO_ButtonMovie = null;
        GO_Flash = null;
        GO_RecordingBackground = null;
        GO_Recording = null;
        Txt_Recording = null;
    }

    /// <summary>
    /// Looks up the skin palette at maxPastelList - 2; index must be within that palette's Llist.
    /// </summary>
    public string GetColorSkinCode(int index)
    {
        string colorCode = PD_Data[maxPastelList - 2].Llist[index].sCode;
        return colorCode;
    }

    /// <summary>
    /// Changing the category.
    /// 카테고리 변경
    /// </summary>
    public void ChangeCategory(int category)
    {
        SC_Sounds.PlayClick();
        GO_SubMenu.SetActive(false);
        isSubMenuOpen = false;

        // Deselects the old category before currentCategory changes. Each category owns two
        // sprites, the off state at category * 2 and the on state at category * 2 + 1; for
        // example, moving from 3 to 8 sets sprite 6 on the old button and sprite 17 on the new
        // one. currentCategory must already be a valid index into Img_Category and GO_Category.
        Img_Category[currentCategory].sprite = buttonSprites[currentCategory * 2];
        GO_Category[currentCategory].SetActive(false);

        currentCategory = category;

        Img_Category[currentCategory].sprite = buttonSprites[currentCategory * 2 + 1];
        GO_Category[currentCategory].SetActive(true);

        // The clothes scroll view is pointed at the new category's content so it scrolls the
        // visible list.
        SR_Clothes.content = GO_Category[currentCategory].GetComponent<RectTransform>();
        // Categories below 4 and category 10 use the skin palette, categories 4 to 6 use the hair
        // palette, and all others hide the color UI. The window itself reopens only if the user
        // had it open.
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

        // Only categories 7, 12 and 13 have a layer button. It shows sprite 88 when the matching
        // layer field (shirt, shoes or necklace) is 0 and sprite 89 otherwise.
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

    public bool GetListMEtcFront(int index)
    {
        return listMirrorEtcFront[index];
    }

    /// <summary>
    /// Set while a dragged item is over the trash area; DragEnd reads it and clears it after a
    /// drop.
    /// </summary>
    public void SetOverTrash(bool value)
    {
        isOverTrash = value;
    }

    /// <summary>
    /// ButtonBackground OnClick
    /// </summary>
    public void OnClickBackground(int index)
    {
        // Closes the sub menu before applying the background so the two menus are never open
        // together.
        SC_Sounds.PlayClick();
        GO_SubMenu.SetActive(false);
        isSubMenuOpen = false;
        ApplyBackground(index);
    }

    /// <summary>
    /// Restores the editing controls after the save/load window closes, using the same category
    /// rules as leaving full-screen.
    /// </summary>
    public void SaveLoadExit()
    {
        isSaveLoadOpen = false;
        GO_ButtonDelete.SetActive(true);
        GO_ButtonMenu.SetActive(true);
        // Here the color button returns for categories below 7 and for 10, a wider range than
        // ChangeCategory's skin and hair groups combined.
        if (currentCategory < 7 || currentCategory == 10)
        {
            if (isOpenColorWindow) GO_WindowColor.SetActive(true);
            GO_ButtonColor.SetActive(true);
        }

        if (currentCategory == 7 || currentCategory == 12 || currentCategory == 13) GO_ButtonLayer.SetActive(true);
        GO_ButtonToggle.SetActive(true);
        GO_ButtonMirror.SetActive(true);
        if ((int)singleton.GetMarket() < 3) GO_ButtonInapp.SetActive(true);
        GO_MenuCategory.SetActive(true);
        GO_MenuClothes.SetActive(true);
    }

    public void ApplySkinColor()
    {
        // Uses skinColorIndex directly as the index into the skin palette, with no offset, unlike
        // the hair indexes.
        string colorCode = PD_Data[maxPastelList - 2].Llist[skinColorIndex].sCode;
        // If the code does not parse, TryParseHtmlString leaves color_Skin at its default value
        // and the tint below still applies.
        ColorUtility.TryParseHtmlString(colorCode, out color_Skin);
        Img_Skin.color = color_Skin;
        if (GO_PoseBase.activeSelf)
        {
            // Sprite.ToString() returns the sprite name followed by the type, so this tests the
            // sixth character of the name; only pose sprites with "H" there also take the skin
            // tint.
            if (GO_PoseBase.GetComponent<Image>().sprite.ToString().Substring(5, 1) == "H")
            {
                GO_PoseBase.GetComponent<Image>().color = color_Skin;
            }
        }
    }

    /// <summary>
    /// Full Play Mode OnClick
    /// 전체화면 플레이모드 클릭
    /// </summary>
    public void OnClickFullScreenCancel()
    {
        // Returns to the editing layout; like EnterFullScreen it does nothing during a picture or
        // recording.
        if (isPicture || isRecording) return;
        SC_Sounds.PlayClick();
        GO_ButtonPicture.SetActive(false);
        GO_ButtonMovie.SetActive(false);
        if (!(bool)singleton.GetNoAds() && (int)singleton.GetMarket() < 3) singleton.ShowBannerAD();

        // Slides back to local Y 155 and lets OnFullScreenMoveComplete finish when menuToggleState
        // is 1; otherwise the controls return at once.
        if (menuToggleState == 1)
        {
            GO_GameObjects.transform.DOLocalMoveY(155f, 0.3f).SetEase(Ease.OutCirc)
                .OnComplete(OnFullScreenMoveComplete);
        }
        else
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

            if (currentCategory == 7 || currentCategory == 12 || currentCategory == 13) GO_ButtonLayer.SetActive(true);
            GO_ButtonToggle.SetActive(true);
            GO_ButtonMirror.SetActive(true);
            if ((int)singleton.GetMarket() < 3) GO_ButtonInapp.SetActive(true);
            GO_MenuCategory.SetActive(true);
        }
    }

    /// <summary>
    /// Loads hair of type 0, 1 or 2 from folder E, F or G using the first five characters of code.
    /// Character index 4 chooses the form: "0" means static sprites, anything else means animator
    /// controllers. The suffixes B, L and A give the base, line and optional accessory parts. Any
    /// other hairType leaves both paths empty. code must be at least five characters long or
    /// Substring throws.
    /// </summary>
    public void ApplyHairColor(int hairType, string code, GameObject baseObject, GameObject lineObject, GameObject accObject)
    {
        string imagePath, aniPath;
        imagePath = aniPath = string.Empty;
        switch (hairType)
        {
            case 0:
                imagePath = "Images/E/" + code.Substring(0, 5);
                aniPath = "ImagesAni/E/" + code.Substring(0, 5);
                break;
            case 1:
                imagePath = "Images/F/" + code.Substring(0, 5);
                aniPath = "ImagesAni/F/" + code.Substring(0, 5);
                break;
            case 2:
                imagePath = "Images/G/" + code.Substring(0, 5);
                aniPath = "ImagesAni/G/" + code.Substring(0, 5);
                break;
        }

        // Line and accessory parts copy the base's size so the three layers stay aligned.
        lineObject.GetComponent<RectTransform>().sizeDelta = baseObject.GetComponent<RectTransform>().sizeDelta;
        accObject.GetComponent<RectTransform>().sizeDelta = baseObject.GetComponent<RectTransform>().sizeDelta;
        lineObject.SetActive(true);
        // All animators are cleared first so a static sprite is not overwritten by a controller
        // left from earlier animated hair.
        baseObject.GetComponent<Animator>().runtimeAnimatorController = null;
        lineObject.GetComponent<Animator>().runtimeAnimatorController = null;
        accObject.GetComponent<Animator>().runtimeAnimatorController = null;
        if (code.Substring(4, 1) == "0")
        {
            baseObject.GetComponent<Image>().sprite = Resources.Load<Sprite>(imagePath + "B");
            lineObject.GetComponent<Image>().sprite = Resources.Load<Sprite>(imagePath + "L");
            // The accessory is optional: if no resource with suffix A is found, the accessory
            // object is hidden instead of showing an old sprite.
            if (null != Resources.Load<Sprite>(imagePath + "A"))
            {
                accObject.GetComponent<Image>().sprite = Resources.Load<Sprite>(imagePath + "A");
                accObject.SetActive(true);
            }
            else
            {
                accObject.SetActive(false);
            }
        }
        else
        {
            baseObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(aniPath + "B");
            lineObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(aniPath + "L");
            if (null != Resources.Load<RuntimeAnimatorController>(aniPath + "A"))
            {
                accObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(aniPath + "A");
                accObject.SetActive(true);
            }
            else
            {
                accObject.GetComponent<Animator>().runtimeAnimatorController = null;
                accObject.SetActive(false);
            }
        }

        string colorCode;
        int colorIndex = 0;
        // Hair palettes store two codes per color, the base first and the line second. A 1-based
        // color index of 3 gives colorIndex (3 - 1) * 2 = 4, so the base takes entry 4 and the
        // line takes entry 5. A color index of 0 would give -2 and fail in the lookup.
        switch (hairType)
        {
            case 0:
                colorIndex = (hairFrontColorIndex - 1) * 2;
                break;
            case 1:
                colorIndex = (hairBackColorIndex - 1) * 2;
                break;
            case 2:
                colorIndex = (hairAddColorIndex - 1) * 2;
                break;
        }
        colorCode = PD_Data[maxPastelList - 1].Llist[colorIndex].sCode;
        ColorUtility.TryParseHtmlString(colorCode, out color_Hair);
        baseObject.GetComponent<Image>().color = color_Hair;

        colorCode = PD_Data[maxPastelList - 1].Llist[colorIndex + 1].sCode;
        ColorUtility.TryParseHtmlString(colorCode, out color_Hair);
        lineObject.GetComponent<Image>().color = color_Hair;
    }

    /// <summary>
    /// Called when a drag ends. It first puts the item back at the sibling index saved for the
    /// drag, then resets that field to -1.
    /// </summary>
    public void DragEnd(GameObject target, bool hasInputField)
    {
        target.transform.SetSiblingIndex(dragSiblingIndex);
        dragSiblingIndex = -1;
        if (isOverTrash)
        {
            // The first character of the sprite name is read as its character code. Codes below 83
            // are hidden and kept, while codes 83 to 87 are destroyed after being removed from
            // their list.
            int kind = target.GetComponent<Image>().sprite.ToString().ToCharArray()[0];
            SC_Sounds.PlayDelete();
            if (kind < 83)
            {
                target.SetActive(false);
            }
            else
            {
                if (kind == 83)
                {
                    // Each item list has a parallel mirror list, and both lose the same index so
                    // the flags stay matched to their items. Items are matched by GameObject name.
                    for (int i = 0; i < listEtcFront.Count; i++)
                    {
                        if (target.gameObject.name == listEtcFront[i].gameObject.name)
                        {
                            listEtcFront.RemoveAt(i);
                            listMirrorEtcFront.RemoveAt(i);
                        }
                    }
                }
                if (kind == 84)
                {
                    for (int i = 0; i < listEtcBack.Count; i++)
                    {
                        if (target.gameObject.name == listEtcBack[i].gameObject.name)
                        {
                            listEtcBack.RemoveAt(i);
                            listMirrorEtcBack.RemoveAt(i);
                        }
                    }
                }
                if (kind == 85)
                {
                    for (int i = 0; i < listPet.Count; i++)
                    {
                        if (target.gameObject.name == listPet[i].gameObject.name)
                        {
                            listPet.RemoveAt(i);
                            listMirrorPet.RemoveAt(i);
                        }
                    }
                }
                if (kind == 86)
                {
                    for (int i = 0; i < listSpeechBubble.Count; i++)
                    {
                        if (target.gameObject.name == listSpeechBubble[i].gameObject.name)
                        {
                            listSpeechBubble.RemoveAt(i);
                            listMirrorSpeechBubble.RemoveAt(i);
                        }
                    }
                }
                if (kind == 87)
                {
                    for (int i = 0; i < listFont.Count; i++)
                    {
                        if (target.gameObject.name == listFont[i].gameObject.name)
                        {
                            listFont.RemoveAt(i);
                            listMirrorFont.RemoveAt(i);
                        }
                    }
                }

                // RenameCurrentItems runs after the removal, so names can be reassigned from the
                // shortened lists.
                DestroyObject(target);
                RenameCurrentItems();
            }
            // The flag is cleared only after a drop onto the trash, so the next drag starts
            // outside it.
            isOverTrash = false;
        }
        GO_MenuCategory.SetActive(true);
        GO_TrashArea.SetActive(false);
        // Input fields are turned back on and focused after the drag, so text items become
        // editable again.
        if (hasInputField)
        {
            target.GetComponentInChildren<InputField>().enabled = true;
            target.GetComponentInChildren<InputField>().ActivateInputField();
        }
    }

    /// <summary>
    /// Rebuilds the current hair from the base sprite's own name instead of a code: the first four
    /// characters plus "0" or "1" and a part suffix. The fifth character of the current name picks
    /// the static or animated branch. Each part gets its tint right after it loads, using the same
    /// two-codes-per-color indexing as ApplyHairColor.
    /// </summary>
    public void RefreshHairColor(int hairType, GameObject baseObject, GameObject lineObject, GameObject accObject)
    {
        string spriteName = baseObject.GetComponent<Image>().sprite.ToString();
        string imagePath, aniPath;
        int colorIndex = 0;
        imagePath = aniPath = string.Empty;
        switch (hairType)
        {
            case 0:
                imagePath = "Images/E/" + spriteName.Substring(0, 4);
                aniPath = "ImagesAni/E/" + spriteName.Substring(0, 4);
                colorIndex = (hairFrontColorIndex - 1) * 2;
                break;
            case 1:
                imagePath = "Images/F/" + spriteName.Substring(0, 4);
                aniPath = "ImagesAni/F/" + spriteName.Substring(0, 4);
                colorIndex = (hairBackColorIndex - 1) * 2;
                break;
            case 2:
                imagePath = "Images/G/" + spriteName.Substring(0, 4);
                aniPath = "ImagesAni/G/" + spriteName.Substring(0, 4);
                colorIndex = (hairAddColorIndex - 1) * 2;
                break;
        }

        lineObject.GetComponent<RectTransform>().sizeDelta = baseObject.GetComponent<RectTransform>().sizeDelta;
        accObject.GetComponent<RectTransform>().sizeDelta = baseObject.GetComponent<RectTransform>().sizeDelta;
        string colorCode;
        if (spriteName.Substring(4, 1) == "0")
        {
            baseObject.GetComponent<Image>().sprite = Resources.Load<Sprite>(imagePath + "0B");
            colorCode = PD_Data[maxPastelList - 1].Llist[colorIndex].sCode;
            ColorUtility.TryParseHtmlString(colorCode, out color_Hair);
            baseObject.GetComponent<Image>().color = color_Hair;
            lineObject.GetComponent<Image>().sprite = Resources.Load<Sprite>(imagePath + "0L");
            colorCode = PD_Data[maxPastelList - 1].Llist[colorIndex + 1].sCode;
            ColorUtility.TryParseHtmlString(colorCode, out color_Hair);
            lineObject.GetComponent<Image>().color = color_Hair;
            lineObject.SetActive(true);

            // Unlike ApplyHairColor, a missing accessory leaves accObject as it was, without
            // hiding it.
            if (null != Resources.Load<Sprite>(imagePath + "0A"))
            {
                accObject.GetComponent<Image>().sprite = Resources.Load<Sprite>(imagePath + "0A");
                accObject.SetActive(true);
            }
        }
        else
        {
            baseObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(aniPath + "1B");
            colorCode = PD_Data[maxPastelList - 1].Llist[colorIndex].sCode;
            ColorUtility.TryParseHtmlString(colorCode, out color_Hair);
            baseObject.GetComponent<Image>().color = color_Hair;
            lineObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(aniPath + "1L");
            colorCode = PD_Data[maxPastelList - 1].Llist[colorIndex + 1].sCode;
            ColorUtility.TryParseHtmlString(colorCode, out color_Hair);
            lineObject.GetComponent<Image>().color = color_Hair;
            lineObject.SetActive(true);

            if (null != Resources.Load<RuntimeAnimatorController>(aniPath + "1A"))
            {
                accObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(aniPath + "1A");
                accObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Sets the same layerNecklace field as SetNecklaceLayer.
    /// </summary>
    public void SetLayerNecklace(int layer)
    {
        layerNecklace = layer;
    }
}
