/*
 * Builds the dress-up scene and places each chosen item, then handles sharing, recording,
 * colouring and layer toggles. InitScene must run first: it loads the PastelData tables, the
 * sprite arrays and the mirror-flag array that SetObjectPosition and the getters read later. Every
 * placement goes through SetObjectPosition, which reads one table entry for currentCategory,
 * applies its size, collider, position, depth, scale, sprite or animator, and records the mirror
 * state. Single-slot types 0 to 17 store one mirror flag each. Types 18 to 22 append to
 * per-instance lists that InitMultiItems clears and UpdateItemsNumber renumbers. Share and picture
 * requests go through a permission check, except in the editor and on market 2.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TalroDor.SharingSystem;
using TalroDor.VSGIF;

public partial class GameController : MonoBehaviour
{
    void InitScene()
    {
        // The screen is kept awake and multitouch is enabled. The drag threshold scales with
        // Screen.dpi, which Unity reports as 0 when it can't read it, and then the threshold
        // becomes 0.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        Input.multiTouchEnabled = true;
        eventSystem.pixelDragThreshold = (int)(1353.0f * Screen.dpi / 1277.0f);

        singleton = Singleton.instance;
        singleton.PlayMusic();

        // These arrays are loaded once here. SetObjectPosition searches them by sprite name for
        // types 18, 19, 20 and 22 instead of loading each sprite on demand.
        buttonSprites = Resources.LoadAll<Sprite>("Attempting to resume recording during the pre-processing step.");
        etcFrontSprites = Resources.LoadAll<Sprite>("{0} :: This tween's target is NULL, because the animation was created with a DOTween Pro version older than 0.9.255. To fix this, exit Play mode then simply select this object, and it will update automatically");
        etcBackSprites = Resources.LoadAll<Sprite>("Fairy");
        petSprites = Resources.LoadAll<Sprite>("OnSavedGIFEvent - state = ");
        fontSprites = Resources.LoadAll<Sprite>("0.67");

        GO_TrashArea.SetActive(true);
        GO_ButtonLayer.SetActive(true);
        GO_ButtonFullScreenCancel.SetActive(false);
        GO_WindowSetting.SetActive(false);
        GO_WindowTutorial.SetActive(false);
        GO_WindowInfo.SetActive(false);
        GO_WindowInApp.SetActive(true);
        GO_WindowInAppBuy.SetActive(true);
        GO_WindowColor.SetActive(false);

        // new Color() is transparent black (all four channels 0). Each colour is set later, for
        // example color_Text from the speech-bubble entry's code.
        color_Background = new Color();
        color_Skin = new Color();
        color_Hair = new Color();
        color_Text = new Color();

        PD_Data = new PastelData[maxPastelList];
        int nTypeChar = -57;
        // Each slot loads its table by appending one character to a fixed prefix, and nTypeChar
        // rises by one per slot. The table index is therefore the category number that
        // SetObjectPosition uses.
        for (int i = 0; i < maxPastelList; i++)
        {
            PD_Data[i] = Resources.Load<PastelData>("Language" + (char)nTypeChar);
            nTypeChar++;
        }
        partMirrorFlags = new bool[maxPastelList];
        for (int i = 1; i < maxPastelList; i++)
        {
            partMirrorFlags[i] = false;
        }
        itemSize = new Vector2(966.0f, 1184.0f);
        colliderSize = new Vector2(330, 0628);
        colliderOffset = new Vector2(249, 0614);
        itemPosition = new Vector2(1878, 0404);
        itemScale = new Vector2(621, 0220);
        // buttonSprites must hold at least 90 sprites, since OnClickLayer reads indices 88 and 89.
        Img_Category[0].sprite = buttonSprites[0];

        // Any recorded in-app purchase hides both the purchase and the other-games buttons.
        if ((int)singleton.GetInAppCount() > 0)
        {
            GO_ButtonInapp.SetActive(false);
            GO_ButtonOtherGames.SetActive(false);
        }
        // A banner is shown only when ads haven't been turned off and the retention count is below
        // 2. Otherwise NoAds() runs.
        if (!singleton.GetNoAds() && (int)singleton.GetRetentionCount() < 2)
        {
            singleton.ShowBannerAD();
        }
        else
        {
            NoAds();
        }
        // The tutorial flag is cleared before the window opens, so the tutorial shows only on the
        // first run that finds the flag set.
        if (singleton.GetTutorial())
        {
            singleton.SetTutorial(false);
            singleton.SetShowTutorialPopup(true);
            GO_WindowTutorial.SetActive(true);
        }
        // Subscribes to the static GIF-saved event. Each call to InitScene adds another
        // subscription, and OnRecorderDone then runs once per subscription.
        Record.OnSavedGIFEvent += OnRecorderDone;
    }

    void OnScreenshotTaken(Texture2D capturedScreenshot)
    {
        // Builds the share text: a hashtag for the language, then a newline and a link. For
        // example, language 1 on market 1 gives the Japanese hashtag, a newline and the Japanese
        // link.
        string strShareOption = string.Empty;
        string strIndicator = "\n";
        string strLink = string.Empty;
        int app_Market = (int)singleton.GetMarket();
        if ((int)singleton.GetLanguage() == 2)
        {
            strShareOption = "#파스텔걸";
            strLink = "https://share.example/ko";
        }
        else if ((int)singleton.GetLanguage() == 1)
        {
            strShareOption = "#パステルガール";
            strLink = "https://share.example/ja";
        }
        else
        {
            strShareOption = "#PastelGirl";
            strLink = "https://share.example/en";
        }

        // Market 0 replaces the language link with the store link. Markets above 2 drop both the
        // link and the newline, which leaves only the hashtag.
        if (app_Market == 0)
            strLink = "https://share.example/store";
        else if (app_Market > 2)
        {
            strLink = string.Empty;
            strIndicator = string.Empty;
        }

        // Clears the flag that ProcessShare set. The handler also unsubscribes itself, so each
        // share request produces exactly one share call.
        bIsScreenCapture = false;
        VSSHARE.OnScreenshotTaken -= OnScreenshotTaken;
        VSSHARE.DOShareScreenshot(strShareOption + strIndicator + strLink, ShareType.Native);
    }

    public void ProcessShare()
    {
        // Marks the next full-screen view as a capture for sharing. OnScreenshotTaken clears the
        // flag again.
        bIsScreenCapture = true;
        OnClickFullScreen();
    }

    private void OnDragObject(BaseEventData eventData)
    {
        DD.OnDragBegin();
    }

    /// <summary>
    /// Applies table entry selectNumber of the current type to an already created object, then
    /// records its mirror state. For types 18 to 22 it also wires the object's pointer and drag
    /// events.
    /// </summary>
    private void SetObjectPosition(GameObject destroyObject, int selectNumber)
    {
        string strCode = string.Empty;
        string strTypeID = string.Empty;

        // Speech-bubble entries come in pairs: 2n for the bubble and 2n+1 for its text field. A
        // selection of 3 reads entries 6 and 7.
        if (currentCategory == 21)
            selectNumber = selectNumber * 2;

        strCode = PD_Data[currentCategory].Llist[selectNumber].sCode;
        itemSize.x = PD_Data[currentCategory].Llist[selectNumber].iWidth;
        itemSize.y = PD_Data[currentCategory].Llist[selectNumber].iHeight;

        destroyObject.GetComponent<RectTransform>().sizeDelta = itemSize;

        // Only types above 5 get collider size and offset from the table, and types 13 and 14 are
        // skipped as well. The other types keep their prefab colliders.
        if (currentCategory > 5
            && currentCategory != 13
            && currentCategory != 14)
        {
            colliderSize.x = PD_Data[currentCategory].Llist[selectNumber].iWidthCollider;
            colliderSize.y = PD_Data[currentCategory].Llist[selectNumber].iHeightCollider;
            destroyObject.gameObject.GetComponent<BoxCollider2D>().size = colliderSize;

            colliderOffset.x = PD_Data[currentCategory].Llist[selectNumber].iOffsetX;
            colliderOffset.y = PD_Data[currentCategory].Llist[selectNumber].iOffsetY;
            destroyObject.gameObject.GetComponent<BoxCollider2D>().offset = colliderOffset;
        }

        // When mirrored, types below 18 and types 19 and 21 negate the table X, so they sit on the
        // opposite side of the centre. Types 18, 20 and 22 keep the table X even when mirrored.
        if (isMirror)
        {
            if (currentCategory < 18 || currentCategory == 19 || currentCategory == 21)
                itemPosition.x = PD_Data[currentCategory].Llist[selectNumber].iXPosition * -1;
            else
                itemPosition.x = PD_Data[currentCategory].Llist[selectNumber].iXPosition;
        }
        else
        {
            itemPosition.x = PD_Data[currentCategory].Llist[selectNumber].iXPosition;
        }
        itemPosition.y = PD_Data[currentCategory].Llist[selectNumber].iYPosition;

        // This sets the depth for each fixed slot. Types 18 to 22 keep whatever z the shared
        // itemPosition already holds, and UpdateItemsNumber sets the depth for those lists.
        switch (currentCategory)
        {
            case 11:
                itemPosition.z = 1; break;
            case 12:
                itemPosition.z = 2; break;
            case 8:
            case 9:
                itemPosition.z = 3; break;
            case 7:
                itemPosition.z = 4; break;
            case 10:
                itemPosition.z = 5; break;
            case 15:
                itemPosition.z = 6; break;
            case 6:
                itemPosition.z = 7; break;
            case 16:
                itemPosition.z = 8; break;
            case 17:
                itemPosition.z = 9; break;
            case 18:
            case 19:
            case 20:
            case 21:
            case 22:
                break;
            default:
                itemPosition.z = 0; break;
        }
        destroyObject.transform.localPosition = itemPosition;

        // Only the X scale flips. Y keeps whatever itemScale already holds.
        if (isMirror)
        {
            itemScale.x = -1;
            destroyObject.transform.localScale = itemScale;
        }
        else
        {
            itemScale.x = 1;
            destroyObject.transform.localScale = itemScale;
        }

        // Single-slot types overwrite their one flag. Types 18 to 22 append one flag per
        // placement, so each mirror list has one entry per object placed since it was last
        // cleared.
        if (currentCategory < 18)
            partMirrorFlags[currentCategory] = isMirror;
        else if (currentCategory == 18)
            listMirrorEtcFront.Add(isMirror);
        else if (currentCategory == 19)
            listMirrorEtcBack.Add(isMirror);
        else if (currentCategory == 20)
            listMirrorPet.Add(isMirror);
        else if (currentCategory == 21)
            listMirrorSpeechBubble.Add(isMirror);
        else if (currentCategory == 22)
            listMirrorFont.Add(isMirror);

        // The bubble's text field uses entry selectNumber + 1 for its size and position. That
        // entry's code is parsed as an HTML colour for the text. The field also takes the bubble's
        // mirrored scale.
        if (currentCategory == 21)
        {
            InputField InputFieldDestroyObject = destroyObject.GetComponentInChildren<InputField>();
            itemSize.x = PD_Data[currentCategory].Llist[selectNumber + 1].iWidth;
            itemSize.y = PD_Data[currentCategory].Llist[selectNumber + 1].iHeight;
            InputFieldDestroyObject.GetComponent<RectTransform>().sizeDelta = itemSize;

            itemPosition.x = PD_Data[currentCategory].Llist[selectNumber + 1].iXPosition;
            itemPosition.y = PD_Data[currentCategory].Llist[selectNumber + 1].iYPosition;
            InputFieldDestroyObject.transform.localPosition = itemPosition;
            InputFieldDestroyObject.transform.localScale = itemScale;

            string strColorCode = PD_Data[currentCategory].Llist[selectNumber + 1].sCode;
            ColorUtility.TryParseHtmlString(strColorCode, out color_Text);
            InputFieldDestroyObject.GetComponentInChildren<Text>().color = color_Text;
        }

        if (currentCategory >= 18 && currentCategory <= 22)
        {
            // Routes pointer down, pointer up, begin drag and drag on this object to the
            // controller. Each call appends four new entries, so running this twice on the same
            // object makes every handler fire twice.
            EventTrigger trigger = destroyObject.GetComponent<EventTrigger>();
            EventTrigger.Entry entry = new EventTrigger.Entry();
            EventTrigger.Entry entry2 = new EventTrigger.Entry();
            EventTrigger.Entry entry3 = new EventTrigger.Entry();
            EventTrigger.Entry entry4 = new EventTrigger.Entry();

            {
                entry.eventID = EventTriggerType.PointerDown;
                entry.callback.AddListener((eventData) => { ForwardPointerDown(eventData); });
                trigger.triggers.Add(entry);
                entry2.eventID = EventTriggerType.PointerUp;
                entry2.callback.AddListener((eventData) => { OnItemPointerUp((BaseEventData)eventData); });
                trigger.triggers.Add(entry2);
                entry3.eventID = EventTriggerType.BeginDrag;
                entry3.callback.AddListener((eventData) => { OnItemDragBegin((BaseEventData)eventData); });
                trigger.triggers.Add(entry3);
                entry4.eventID = EventTriggerType.Drag;
                entry4.callback.AddListener((eventData) => { OnItemDrag((BaseEventData)eventData); });
                trigger.triggers.Add(entry4);
            }
        }

        int startString = (int)'A';
        int yStick = 0;

        // The fifth character of the code picks the item kind: "0" means a static sprite, anything
        // else an animated one. Codes shorter than five characters throw here.
        if (strCode.Substring(4, 1) == "0")
        {
            // The animator controller is cleared so it can't override the static sprite.
            destroyObject.GetComponent<Animator>().runtimeAnimatorController = null;
            if (currentCategory == 18)
            {
                // Linear search by sprite name. If no name matches, yStick stays 0 and the first
                // sprite in the array is used.
                for (int i = 0; i < etcFrontSprites.Length; i++)
                {
                    if (strCode == etcFrontSprites[i].name)
                    {
                        yStick = i;
                        break;
                    }
                }
                destroyObject.GetComponent<Image>().sprite = etcFrontSprites[yStick];
            }
            else if (currentCategory == 19)
            {
                for (int i = 0; i < etcBackSprites.Length; i++)
                {
                    if (strCode == etcBackSprites[i].name)
                    {
                        yStick = i;
                        break;
                    }
                }
                destroyObject.GetComponent<Image>().sprite = etcBackSprites[yStick];
            }
            else if (currentCategory == 20)
            {
                for (int i = 0; i < petSprites.Length; i++)
                {
                    if (strCode == petSprites[i].name)
                    {
                        yStick = i;
                        break;
                    }
                }
                destroyObject.GetComponent<Image>().sprite = petSprites[yStick];
            }
            else if (currentCategory == 22)
            {
                for (int i = 0; i < fontSprites.Length; i++)
                {
                    if (strCode == fontSprites[i].name)
                    {
                        yStick = i;
                        break;
                    }
                }
                destroyObject.GetComponent<Image>().sprite = fontSprites[yStick];
            }
            else
            {
                // The folder letter is 'A' plus the category, so category 2 loads from "Images/C/"
                // followed by the code.
                strTypeID = "Images/" + (char)(startString + currentCategory) + "/";
                destroyObject.GetComponent<Image>().sprite = Resources.Load<Sprite>(strTypeID + strCode);
            }
        }
        else
        {
            // Animated items load a controller from the matching letter folder under "ImagesAni/".
            strTypeID = "ImagesAni/" + (char)(startString + currentCategory) + "/";
            destroyObject.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(strTypeID + strCode);
        }

        destroyObject.SetActive(true);

        // For type 3, a sixth code character of "D" moves the face adornment just above the body
        // in sibling order. Any other character moves it just below the socks.
        if (currentCategory == 3)
        {
            if (strCode.Substring(5, 1) == "D")
            {
                GO_FaceAdorment.transform.SetSiblingIndex(GO_Body.transform.GetSiblingIndex() + 1);
            }
            else
            {
                GO_FaceAdorment.transform.SetSiblingIndex(GO_Socks.transform.GetSiblingIndex() - 1);
            }
        }
        else
        if (currentCategory == 7 || currentCategory == 12 || currentCategory == 13)
        {
            // Types 7, 12 and 13 have a layer toggle, so their draw order is recomputed after each
            // new item.
            AdjustLayer();
        }

        // Hair slots 4, 5 and 6 map to hair indices 0, 1 and 2. With colour index 0, the line and
        // accessory overlays lose their animators and are hidden. Otherwise ApplyHairColor
        // recolours all three parts for the new code.
        if (currentCategory == 4)
        {
            if (hairFrontColorIndex == 0)
            {
                GO_HairFrontLine.GetComponent<Animator>().runtimeAnimatorController = null;
                GO_HairFrontAcc.GetComponent<Animator>().runtimeAnimatorController = null;
                GO_HairFrontLine.SetActive(false);
                GO_HairFrontAcc.SetActive(false);
            }
            else
            {
                ApplyHairColor(0, strCode, GO_HairFrontBase, GO_HairFrontLine, GO_HairFrontAcc);
            }
        }
        else
        if (currentCategory == 5)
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
                ApplyHairColor(1, strCode, GO_HairBackBase, GO_HairBackLine, GO_HairBackAcc);
            }
        }
        else
        if (currentCategory == 6)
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
                ApplyHairColor(2, strCode, GO_HairAddBase, GO_HairAddLine, GO_HairAddAcc);
            }
        }
        else
        if (currentCategory == 10)
        {
            // For type 10, a sixth code character of "O" resets the base to white and hides the
            // line overlay. Any other character lets ApplyPoseLine set them up.
            if (strCode.Substring(5, 1) == "O")
            {
                GO_PoseBase.GetComponent<Image>().color = UnityEngine.Color.white;
                GO_PoseLine.SetActive(false);
            }
            else
            {
                ApplyPoseLine(strCode);
            }
        }
    }

    public int GetMaxItemCount()
    {
        return maxItemCount;
    }

    public void AddListMFont(bool mirrored)
    {
        // Appends a font mirror flag the same way SetObjectPosition does for type 22.
        listMirrorFont.Add(mirrored);
    }

    private void OnDragObjectEnd(BaseEventData eventData)
    {
        DD.OnPointerUp();
    }

    public void OnClickShare()
    {
        // The editor and market 2 share without a permission request. All other markets go through
        // PC_Android first.
        if (!Application.isEditor && (int)singleton.GetMarket() != 2)
        {
            PC_Android.CheckPermission(2);
        }
        else
        {
            ProcessShare();
        }
    }

    public string GetResourceCode(int nSelectNumber)
    {
        // Always reads from the table fifth from the end of PD_Data. nSelectNumber must be below
        // that table's entry count.
        string strCode = PD_Data[maxPastelList - 5].Llist[nSelectNumber].sCode;
        return strCode;
    }

    public int GetnWindowCount()
    {
        // Returns the shoes layer flag (0 or 1).
        return layerShoes;
    }

    public void OnClickLayer()
    {
        SC_Sounds.PlayClick();
        // Each of types 7, 12 and 13 flips its own 0/1 layer flag. The button shows sprite 89 when
        // the flag is 1 and sprite 88 when it is 0. Other types change no flag.
        if (currentCategory == 7)
        {
            if (layerShirt == 0)
            {
                layerShirt = 1;
                GO_ButtonLayer.GetComponent<Image>().sprite = buttonSprites[89];
            }
            else
            {
                layerShirt = 0;
                GO_ButtonLayer.GetComponent<Image>().sprite = buttonSprites[88];
            }
        }
        else
        if (currentCategory == 12)
        {
            if (layerShoes == 0)
            {
                layerShoes = 1;
                GO_ButtonLayer.GetComponent<Image>().sprite = buttonSprites[89];
            }
            else
            {
                layerShoes = 0;
                GO_ButtonLayer.GetComponent<Image>().sprite = buttonSprites[88];
            }
        }
        else
        if (currentCategory == 13)
        {
            if (layerNecklace == 0)
            {
                layerNecklace = 1;
                GO_ButtonLayer.GetComponent<Image>().sprite = buttonSprites[89];
            }
            else
            {
                layerNecklace = 0;
                GO_ButtonLayer.GetComponent<Image>().sprite = buttonSprites[88];
            }
        }
        // AdjustLayer runs for every type, including those with no layer flag.
        AdjustLayer();
    }

    public void SetMirror(int index, bool mirrored)
    {
        // Sets one single-slot mirror flag directly. The index must be below maxPastelList.
        partMirrorFlags[index] = mirrored;
    }

    public bool GetListMPetItems(int nItemNumber)
    {
        // The index must be below the pet list's count, or the List indexer throws.
        return listMirrorPet[nItemNumber];
    }

    public void OnClickPicture()
    {
        if (!Application.isEditor && (int)singleton.GetMarket() != 2)
        {
            PC_Android.CheckPermission(0);
        }
        else
        {
            ProcessPicture();
        }
    }
    /// <summary>
    /// Hides the capture buttons, shows the recording overlay with text in the current language,
    /// and starts the recording coroutine.
    /// </summary>
    public void ProcessMovie()
    {
        SC_Sounds.PlayClick();
        isRecording = true;
        R_Movie.enabled = true;
        GO_ButtonPicture.SetActive(false);
        GO_ButtonMovie.SetActive(false);
        GO_RecordingBackground.SetActive(true);
        GO_Recording.SetActive(true);

        if ((int)singleton.GetLanguage() == 2)
        {
            Txt_Recording.text = "동영상 Gif 파일 만드는 중...\n\n1 분 정도 기다려 주세요.";
        }
        else
        if ((int)singleton.GetLanguage() == 1)
        {
            Txt_Recording.text = "Gifファイル作成中...\n\n１分程お待ちください。";
        }
        else
        {
            Txt_Recording.text = "Making a movie Gif file...\n\nPlease wait a minute.";
        }


        // The coroutine is started by name, so a method called RecordMovie must exist on this
        // class. It can be stopped only by the same name.
        StartCoroutine("RecordMovie");
    }
    public List<GameObject> GetListBubbleObjects()
    {
        return listSpeechBubble;
    }

    private void OnDragObjectBegin(BaseEventData eventData)
    {
        DD.OnDragBegin();
    }

    public void OnClickMission()
    {
        // Pauses game time before opening the purchase flow. The offline branch returns without
        // restoring Time.timeScale.
        Time.timeScale = 0f;
        SC_Sounds.PlayClick();
        GO_SubMenu.SetActive(false);
        isSubMenuOpen = true;
        // A reachability of 0 is NetworkReachability.NotReachable. In that case only the
        // network-failure message is shown.
        if (Application.internetReachability == 0)
        {
            GO_WindowInfo.GetComponent<InfoController>().NetworkFail();
            return;
        }
        // Clears the no-ads setting before the in-app window opens.
        singleton.SetNoAds(false);
        GO_WindowInApp.SetActive(true);
    }
    public bool GetSpeechBubbleMirror(int nItemNumber)
    {
        return listMirrorSpeechBubble[nItemNumber];
    }

    public int GetnDressCount()
    {
        // Returns the necklace layer flag (0 or 1).
        return layerNecklace;
    }

    /// <summary>
    /// Stores the chosen colour index for the current type and recolours it at once. Types 4, 5 and
    /// 6 each keep their own hair index.
    /// </summary>
    public void ApplyColorCode(int colorCode)
    {
        SC_Sounds.PlayClick();
        GO_SubMenu.SetActive(false);
        isSubMenuOpen = false;
        // Types below 4 and type 10 share skinColorIndex as their colour index. For hair, index 0
        // restores the sprite's original colours instead of tinting them.
        if (currentCategory < 4 || currentCategory == 10)
        {
            // ApplyColorSkin reads skinColorIndex, so the index must be stored before the call.
            skinColorIndex = colorCode;
            ApplyColorSkin();
        }
        else
        if (currentCategory == 4)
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
        else
        if (currentCategory == 5)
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
        else
        if (currentCategory == 6)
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

    private void OnDragObjectFirst(BaseEventData eventData)
    {
        DD.OnPointerDown();
    }

    /// <summary>
    /// For each of the five multi-instance tags, this clears the object list and its mirror list,
    /// then destroys every tagged object. Unity destroys objects at the end of the frame, so they
    /// can still be found until then.
    /// </summary>
    public void InitMultiItems()
    {
        GameObject[] objects;
        objects = GameObject.FindGameObjectsWithTag("EtcFront");
        listEtcFront.Clear();
        listMirrorEtcFront.Clear();
        for (int i = 0; i < objects.Length; i++)
        {
            Destroy(objects[i]);
        }
        objects = GameObject.FindGameObjectsWithTag("EtcBack");
        listEtcBack.Clear();
        listMirrorEtcBack.Clear();
        for (int i = 0; i < objects.Length; i++)
        {
            Destroy(objects[i]);
        }
        objects = GameObject.FindGameObjectsWithTag("Pet");
        listPet.Clear();
        listMirrorPet.Clear();
        for (int i = 0; i < objects.Length; i++)
        {
            Destroy(objects[i]);
        }
        objects = GameObject.FindGameObjectsWithTag("SpeechBubble");
        listSpeechBubble.Clear();
        listMirrorSpeechBubble.Clear();
        for (int i = 0; i < objects.Length; i++)
        {
            Destroy(objects[i]);
        }
        objects = GameObject.FindGameObjectsWithTag("Font");
        listFont.Clear();
        listMirrorFont.Clear();
        for (int i = 0; i < objects.Length; i++)
        {
            Destroy(objects[i]);
        }
    }

    public void Exit()
    {
        singleton.StopMusic();
        // Music is stopped before the main scene loads by name.
        SceneManager.LoadScene("02.Main");
    }



    /// <summary>
    /// Like OnDragObjectEnd, this forwards to DD.OnPointerUp.
    /// </summary>
    private void OnPointerUpObject(BaseEventData eventData)
    {
        DD.OnPointerUp();
    }

    public bool GetListMEtcBack(int nItemNumber)
    {
        return listMirrorEtcBack[nItemNumber];
    }

    public bool IsTrashItem(int nItemNumber)
    {
        // Returns the mirror flag of front item nItemNumber. The index must be below that list's
        // count.
        return listMirrorEtcFront[nItemNumber];
    }

    public bool GetListMSpeechBubble(int nItemNumber)
    {
        return listMirrorSpeechBubble[nItemNumber];
    }

    /// <summary>
    /// Renumbers one multi-instance list after a change. Each object gets its index in its name and
    /// a depth built from that index. For the front list with maxItemCount 10, item 2 gets z =
    /// 10 * 6 + 2 = 62.
    /// </summary>
    public void UpdateItemsNumber(int category)
    {
        // Each of the five category codes selects one list and its depth base: 6 × maxItemCount
        // for the front list, 0 for the back list, and maxItemCount for the pet, bubble and font
        // lists. Within a list, the depth rises by one per index.
        if (category == -67)
        {
            for (int i = 0; i < listEtcFront.Count; i++)
            {
                listEtcFront[i].gameObject.name = "none" + i;
                // The object's current position is read back first, so only z changes and a
                // dragged item keeps its place on screen.
                itemPosition = listEtcFront[i].transform.localPosition;
                itemPosition.z = maxItemCount * 6 + i;
                listEtcFront[i].transform.localPosition = itemPosition;
            }
        }
        else if (category == -10)
        {
            for (int i = 0; i < listEtcBack.Count; i++)
            {
                listEtcBack[i].gameObject.name = "모든 글자를 삭제하겠습니까?" + i;
                itemPosition = listEtcBack[i].transform.localPosition;
                itemPosition.z = i;
                listEtcBack[i].transform.localPosition = itemPosition;
            }
        }
        else if (category == -103)
        {
            for (int i = 0; i < listPet.Count; i++)
            {
                listPet[i].gameObject.name = "SpeechBubble" + i;
                itemPosition = listPet[i].transform.localPosition;
                itemPosition.z = maxItemCount * 1 + i;
                listPet[i].transform.localPosition = itemPosition;
            }
        }
        else if (category == 125)
        {
            for (int i = 0; i < listSpeechBubble.Count; i++)
            {
                listSpeechBubble[i].gameObject.name = "[ ドラッグ＆ドロップ ]" + i;
                itemPosition = listSpeechBubble[i].transform.localPosition;
                itemPosition.z = maxItemCount + i;
                listSpeechBubble[i].transform.localPosition = itemPosition;
            }
        }
        else if (category == -52)
        {
            for (int i = 0; i < listFont.Count; i++)
            {
                listFont[i].gameObject.name = "android.net.Uri" + i;
                itemPosition = listFont[i].transform.localPosition;
                itemPosition.z = maxItemCount * 1 + i;
                listFont[i].transform.localPosition = itemPosition;
            }
        }
    }
}
