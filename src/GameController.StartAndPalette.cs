/*
 * Sets up the dress-up scene when it starts and handles the palette, colour, menu and capture
 * buttons for the shared GameController state. Start loads the sprite sheets and the 26 PastelData
 * assets into PD_Data, hides the pop-up windows, chooses between banner ads and NoAds, and
 * subscribes to the GIF recorder; the later handlers read those arrays, so they depend on Start
 * having run. Most handlers branch on currentCategory: categories 18 to 22 add free items into
 * five lists that have matching mirror-flag lists, and 0 to 17 reposition fixed body parts through
 * SetObjectPosition. Colours are HTML strings read from fixed PD_Data entries at the stored colour
 * indexes, parsed with ColorUtility and applied as Image tints.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TalroDor.SharingSystem;
using TalroDor.VSGIF;
using DG.Tweening;
using System.IO;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class GameController : MonoBehaviour
{    
    /// <summary>
    /// Instantiated free items for categories 18 to 22, one list per category, in the order they
    /// were added; DeleteAllItems clears them, and OnClickMultiItems counts them against
    /// maxItemCount.
    /// </summary>
    List<GameObject> listEtcFront = new List<GameObject>();
    List<GameObject> listEtcBack = new List<GameObject>();
    List<GameObject> listPet = new List<GameObject>();
    List<GameObject> listSpeechBubble = new List<GameObject>();
    List<GameObject> listFont = new List<GameObject>();
    /// <summary>
    /// Per-list cap, so each category can hold at most 300 items.
    /// </summary>
    private int maxItemCount = 300;
    /// <summary>
    /// Mirror flags kept beside the item lists; the speech-bubble and font flags are appended
    /// through AddSpeechBubbleMirrorFlag and AddFontMirrorFlag, and each is cleared together with
    /// its item list in DeleteAllItems.
    /// </summary>
    List<bool> listMirrorEtcFront = new List<bool>();
    List<bool> listMirrorEtcBack = new List<bool>();
    List<bool> listMirrorPet = new List<bool>();
    List<bool> listMirrorSpeechBubble = new List<bool>();
    List<bool> listMirrorFont = new List<bool>();
    /// <summary>
    /// Number of PastelData assets Start loads; later lookups index from the end of the array, such
    /// as 25 for hair colours, 24 and 19 for skin colours and 23 for backgrounds.
    /// </summary>
    private int maxPastelList = 26;
    private int count_click = -1;
    /// <summary>
    /// Layer states that SwitchCategoryLayer flips between 0 and 1; CheckMirror returns
    /// layerNecklace.
    /// </summary>
    private int layerShirt = 1;
    private int layerNecklace = 1;
    /// <summary>
    /// Set only through SetVoiceType.
    /// </summary>
    private string name_run = string.Empty;
    private int snap_ani_posi = 1;


    void Start()
    {
        // Stops the screen from dimming or sleeping while the scene is open.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // With multi-touch off, a second finger does not start a second drag of the same item.
        Input.multiTouchEnabled = false;
        // Converts half a centimetre into pixels, since dpi divided by 2.54 gives pixels per
        // centimetre; at 320 dpi that is 0.5 * 320 / 2.54 = 62.99, truncated to 62. A device that
        // reports 0 dpi gets a threshold of 0.
        eventSystem.pixelDragThreshold = (int)(0.5f * Screen.dpi / 2.54f);
        singleton = Singleton.instance;
        singleton.PlayMusic();
        // Whole sprite sheets are loaded once; later code picks buttonSprites by fixed positions
        // such as 1, 88 and 89.
        buttonSprites = Resources.LoadAll<Sprite>("UI/UI");
        etcFrontSprites = Resources.LoadAll<Sprite>("Images/S/S");
        etcBackSprites = Resources.LoadAll<Sprite>("Images/T/T");
        petSprites = Resources.LoadAll<Sprite>("Images/U/U");
        fontSprites = Resources.LoadAll<Sprite>("Images/W/W");
        GO_TrashArea.SetActive(false);
        GO_ButtonLayer.SetActive(false);
        GO_ButtonFullScreenCancel.SetActive(false);
        GO_WindowSetting.SetActive(false);
        GO_WindowTutorial.SetActive(false);
        GO_WindowInfo.SetActive(false);
        GO_WindowInApp.SetActive(false);
        GO_WindowInAppBuy.SetActive(false);
        GO_WindowColor.SetActive(false);
        color_Background = new Color();
        color_Skin = new Color();
        color_Hair = new Color();
        color_Text = new Color();
        // Fills PD_Data[0..25] from "Data/Data" plus one letter, starting at character code 65
        // ('A'), so the loop loads DataA through DataZ.
        PD_Data = new PastelData[maxPastelList];
        int i = 65;
        for (int itemCount = 0; itemCount < maxPastelList; itemCount++)
        {
            PD_Data[itemCount] = Resources.Load<PastelData>("Data/Data" + (char)i++);
        }
        // One flag per part, 26 - 8 = 18 entries, which matches the 18 fixed-part categories 0 to
        // 17 in OnClickPal. The loop sets each one to false, the same as the array default.
        partMirrorFlags = new bool[maxPastelList - 8];
        for (int i2 = 0; i2 < maxPastelList - 8; i2++)
        {
            partMirrorFlags[i2] = false;
        }
        itemSize = new Vector2(0, 0);
        colliderSize = new Vector2(0, 0);
        colliderOffset = new Vector2(0, 0);
        itemPosition = new Vector3(0, 0);
        itemScale = new Vector3(1f, 1f);
        // Shows the first category button in its selected sprite.
        Img_Category[0].sprite = buttonSprites[1];
        // Market codes above 2 hide both the in-app and the other-games buttons.
        if (singleton.GetMarket() > 2)
        {
            GO_ButtonInapp.SetActive(false);
            GO_ButtonOtherGames.SetActive(false);
        }
        // The banner appears only when ads were not removed and the market code is below 3; every
        // other case goes through NoAds.
        if (!singleton.GetNoAds() && singleton.GetMarket() < 3)
        {
            singleton.ShowBannerAD();
        }
        else
        {
            NoAds();
        }
        // The tutorial flag is cleared before the window opens, so the automatic tutorial appears
        // only on the first start.
        if (singleton.GetTutorial())
        {
            singleton.SetTutorial(false);
            singleton.SetShowTutorialPopup(true);
            GO_WindowTutorial.SetActive(true);
        }
        // OnRecorderDone runs whenever the recorder reports a finished GIF.
        Record.OnSavedGIFEvent += OnRecorderDone;
    }


    //パレットで服やアクセサリー、文字などを追加した時にこの関数が実行される
    public void OnClickMultiItems(int pos)
    {
        // Every palette add first closes the sub menu and clears its flag, so isSubMenuOpen keeps
        // matching the sub menu's visibility.
        GO_SubMenu.SetActive(false);
        isSubMenuOpen = false;
        // Each of the five lists is capped at maxItemCount (300) items. The check runs before the click
        // sound and before anything is instantiated, so a refused add leaves no object behind.
        if (currentCategory == 18 && listEtcFront.Count > maxItemCount - 1
           || currentCategory == 19 && listEtcBack.Count > maxItemCount - 1 
           || currentCategory == 20 && listPet.Count > maxItemCount - 1
           || currentCategory == 21 && listSpeechBubble.Count > maxItemCount - 1 
           || currentCategory == 22 && listFont.Count > maxItemCount - 1)
        {
            GO_WindowInfo.GetComponent<InfoController>().LimitItemMaxcount(maxItemCount);
            return;
        }
        SC_Sounds.PlayClick();
        // Picks the prefab path from the category. Categories 18 to 22 each have their own prefab,
        // parent object and list.
        string resources_path = string.Empty;
        if (currentCategory == 18)
        {
            resources_path = "Prefab/Image_EtcFront";
        }
        else if (currentCategory == 19)
        {
            resources_path = "Prefab/Image_EtcBack";
        }
        else if (currentCategory == 20)
        {
            resources_path = "Prefab/Image_Pet";
        }
        else if (currentCategory == 21)
        {
            resources_path = "Prefab/Image_SpeechBubble";
        }
        else if (currentCategory == 22)
        {
            resources_path = "Prefab/Image_Font";
        }
        // The prefab is created at the origin and then reparented with worldPositionStays false,
        // so it keeps its prefab-local position and scale under the category parent.
        GameObject prefab = (GameObject)Instantiate(Resources.Load(resources_path), Vector3.zero, Quaternion.identity);
        if (currentCategory == 18)
        {
            prefab.transform.SetParent(GO_EtcFront.transform, false);
            listEtcFront.Add(prefab);
        }
        else if (currentCategory == 19)
        {
            prefab.transform.SetParent(GO_EtcBack.transform, false);
            listEtcBack.Add(prefab);
        }
        else if (currentCategory == 20)
        {
            prefab.transform.SetParent(GO_Pet.transform, false);
            listPet.Add(prefab);
        }
        else if (currentCategory == 21)
        {
            prefab.transform.SetParent(GO_SpeechBubble.transform, false);
            listSpeechBubble.Add(prefab);
        }
        else if (currentCategory == 22)
        {
            prefab.transform.SetParent(GO_Font.transform, false);
            listFont.Add(prefab);
        }
        // The new object is already in its list when RenameCurrentItems runs; SetObjectPosition
        // then places it using the palette position.
        RenameCurrentItems();
        SetObjectPosition(prefab, pos);
    }


    //パレットでカラーを選択した際にこの関数が実行される
    public void OnClickColor()
    {
        SC_Sounds.PlayClick();
        // Toggles the colour window, keeping isOpenColorWindow in step with the window's active
        // state.
        if (isOpenColorWindow)
        {
            isOpenColorWindow = false;
            GO_WindowColor.SetActive(false);
        }
        else
        {
            isOpenColorWindow = true;
            GO_WindowColor.SetActive(true);
        }
    }


    /// <summary>
    /// dataCode must hold at least 8 characters, because the first 8 build the asset prefixes, and
    /// its 5th picks the branch ("0" sprites, anything else animator controllers). Only kind 0
    /// fills the prefixes; any other kind leaves them empty.
    /// </summary>
    public void LoadDataAndFinal(int kind, string dataCode, GameObject img, GameObject line, GameObject acc)
    {        
        string sc_an = string.Empty,
               str_comm = string.Empty;
        switch (kind)
        {
            case 0:
                sc_an = "0" + dataCode.Substring(0, 7);
		        str_comm = "none" + dataCode.Substring(0, 8);
                break;
        }
        // The line and accessory layers copy the base image's size so the three layers stay
        // aligned.
        line.GetComponent<RectTransform>().sizeDelta = img.GetComponent<RectTransform>().sizeDelta;
        acc.GetComponent<RectTransform>().sizeDelta = img.GetComponent<RectTransform>().sizeDelta;
        line.SetActive(false);
        // All three animator controllers are cleared first, so the sprite branch leaves no
        // animation running; the animator branch then assigns new ones.
        img.GetComponent<Animator>().runtimeAnimatorController = null;
        line.GetComponent<Animator>().runtimeAnimatorController = null;
        acc.GetComponent<Animator>().runtimeAnimatorController = null;
        // The 5th character of dataCode picks the sprite path when it is "0" and the animator path
        // otherwise. The prefixes sc_an and str_comm hold values only when kind is 0.
        if (dataCode.Substring(4, 1) == "0")
        {
            img.GetComponent<Image>().sprite = Resources.Load<Sprite>(sc_an + "캡쳐 이미지는 다음 앨범에 저장되었습니다.\n\nPastelGirl");
            line.GetComponent<Image>().sprite = Resources.Load<Sprite>(sc_an + "[ Animation Images ]");
            // Loads a probe asset to decide whether this item has an accessory layer.
            if (null != Resources.Load<Sprite>(sc_an + "파스텔 걸을 즐겨 주셔서 감사합니다.\n\n게임 리뷰를 해 주시면 더욱 재미있는 게임을 만들 수 있습니다."))
            {
                acc.GetComponent<Image>().sprite = Resources.Load<Sprite>(sc_an + ".gif");
                // The accessory layer is shown when the probe asset loads and hidden when it does
                // not.
                acc.SetActive(true);
            }
            else
            {
                acc.SetActive(false);
            }
        }
        else
        {
            img.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(str_comm + "셋팅");
            line.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(str_comm + "SoundVolume");
            // Same probe-and-show logic as the sprite branch, but with animator controllers;
            // without the probe asset the accessory controller is cleared and the layer hidden.
            if (null != Resources.Load<RuntimeAnimatorController>(str_comm + "チュートリアル"))
            {
                acc.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(str_comm + "ca-app-pub-0000000000000000~0000000000");
                acc.SetActive(true);
            }
            else
            {
                acc.GetComponent<Animator>().runtimeAnimatorController = null;
                acc.SetActive(false);
            }
        }
        string HTMLString;
        // Each hair colour takes two entries in PD_Data[25], base then line. For kind 0 with
        // hairFrontColorIndex 3, pos is (3 - 1) * 2 = 4, so entries 4 and 5 are read. Any other
        // kind reads entries 1 and 2. Kind 0 needs an index of at least 1, because 0 would give
        // pos -2.
        int pos = 1;
        switch (kind)
        {
            case 0:
                pos = (hairFrontColorIndex - 1) * 2;
                break;
        }
        HTMLString = PD_Data[maxPastelList - 1].Llist[pos].sCode;
        // color_Hair is reused: the base image takes the first parsed colour before the second
        // parse overwrites it for the line layer.
        ColorUtility.TryParseHtmlString(HTMLString, out color_Hair);
        img.GetComponent<Image>().color = color_Hair;
        HTMLString = PD_Data[maxPastelList - 1].Llist[pos + 1].sCode;
        ColorUtility.TryParseHtmlString(HTMLString, out color_Hair);
        line.GetComponent<Image>().color = color_Hair;
    }


    void LoadDataAndPose(string dataCode)
    {
        // The pose line copies the pose base size so the two layers stay aligned.
        GO_PoseLine.GetComponent<RectTransform>().sizeDelta = GO_PoseBase.GetComponent<RectTransform>().sizeDelta;
        // The pose line follows the base: it gets an animator controller if the base has one, and
        // a sprite otherwise. dataCode's 2nd character selects the asset, so dataCode needs at
        // least 2 characters.
        if (null != GO_PoseBase.GetComponent<Animator>().runtimeAnimatorController)
        {
            GO_PoseLine.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("Because of compatibility issues, all save files older than 2.0.0 will be deleted.\n\nPlease read the tutorial in the game." + dataCode.Substring(1, 1) + "Are you sure you want to delete all animals?");
        }
        else
        {
            GO_PoseLine.GetComponent<Animator>().runtimeAnimatorController = null;
            GO_PoseLine.GetComponent<Image>().sprite = Resources.Load<Sprite>("[ 저장 / 불러오기 ]" + dataCode.Substring(1, 1) + "Images/U/U");
        }
        // The pose line stays hidden after loading.
        GO_PoseLine.SetActive(false);
        // The pose tint reads skin colours from PD_Data[19], not from the entry that
        // ApplyColorSkin reads.
        string HTMLString = PD_Data[maxPastelList - 7].Llist[skinColorIndex].sCode;
        ColorUtility.TryParseHtmlString(HTMLString, out color_Skin);
        GO_PoseBase.GetComponent<Image>().color = color_Skin;
    }


    public void ShowCategoryMenu()
    {
        // Switches from the clothes menu back to the category menu. isOpenColorWindow is left as it
        // was.
        isClothesMenu = false;
        GO_ButtonDelete.SetActive(true);
        GO_ButtonMenu.SetActive(false);
        // Categories below 6 and category -91 get the colour button back. An open colour window is
        // hidden here, but its flag stays set.
        if (currentCategory < 6 || currentCategory == -91)
        {
            if (isOpenColorWindow)
            {
                GO_WindowColor.SetActive(false);
            }
            GO_ButtonColor.SetActive(true);
        }
        // The layer button appears only for categories 0, -118 and -68.
        if (currentCategory == 0 || currentCategory == -118 || currentCategory == -68)
        {
            GO_ButtonLayer.SetActive(true);
        }
        GO_ButtonToggle.SetActive(true);
        GO_ButtonMirror.SetActive(false);
        // Market codes below 5 hide the in-app button when returning to the category menu.
        if (singleton.GetMarket() < 5)
        {
            GO_ButtonInapp.SetActive(false);
        }
        GO_MenuCategory.SetActive(true);
        GO_MenuClothes.SetActive(false);
    }


    /// <summary>
    /// Returns the list itself, not a copy, so changes made by the caller also change the count
    /// that the 300-item cap checks.
    /// </summary>
    public List<GameObject> GetPetList()
    {
        return listPet;
    }


    /// <summary>
    /// listMirrorSpeechBubble runs alongside the speech items and is cleared with them in DeleteAllItems.
    /// </summary>
    public void AddSpeechBubbleMirrorFlag(bool mirrored)
    {
        listMirrorSpeechBubble.Add(mirrored);
    }


    public void SwitchCategoryLayer()
    {
        SC_Sounds.PlayClick();
        if (currentCategory == 6)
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
        else if (currentCategory == -98)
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
        else if (currentCategory == -2)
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
        // AdjustLayer runs after every branch, including when currentCategory matches none of them.
        AdjustLayer();
    }


    /// <summary>
    /// Kinds 0, 1 and 2 set the front, back and added hair indexes, and any other kind sets the
    /// skin index. GetColorIndex numbers the hair parts from 1 instead, so SetColorIndex(0, 5)
    /// followed by GetColorIndex(1) returns 5.
    /// </summary>
    public void SetColorIndex(int kind, int pos)
    {
        switch (kind)
        {
            case 0:
                hairFrontColorIndex = pos;
                break;
            case 1:
                hairBackColorIndex = pos;
                break;
            case 2:
                hairAddColorIndex = pos;
                break;
            default:
                skinColorIndex = pos;
                break;
        }
    }


    public void OnClickMenu()
    {
        SC_Sounds.PlayClick();
        // The sub menu is a toggle. The labels are rewritten each time it opens, so a language
        // change shows up on the next opening.
        if (isSubMenuOpen)
        {
            GO_SubMenu.SetActive(false);
            isSubMenuOpen = false;
        }
        else
        {
            // Language 2 selects Korean labels, 1 selects Japanese, and any other value selects
            // English.
            if (singleton.GetLanguage() == 2)
            {
                Txt_FullScreen.text = "전체화면";
                Txt_Share.text = "공유하기";
                Txt_Init.text = "초기화";
                Txt_SaveLoad.text = "저장 / 불러오기";
                Txt_Settings.text = "셋팅";
                Txt_Tutorial.text = "튜토리얼";
                Txt_OtherGames.text = "다른 게임들";
                Txt_Exit.text = "게임 나가기";
            }
            else if (singleton.GetLanguage() == 1)
            {
                Txt_FullScreen.text = "フルスクリーン";
                Txt_Share.text = "共有する";
                Txt_Init.text = "初期化";
                Txt_SaveLoad.text = "セーブ / ロード";
                Txt_Settings.text = "セッティング";
                Txt_Tutorial.text = "チュートリアル";
                Txt_OtherGames.text = "他のゲーム";
                Txt_Exit.text = "ゲーム終了";
            }
            else
            {
                Txt_FullScreen.text = "Full Screen";
                Txt_Share.text = "Share";
                Txt_Init.text = "Initialize";
                Txt_SaveLoad.text = "Save / Load";
                Txt_Settings.text = "Setting";
                Txt_Tutorial.text = "Tutorial";
                Txt_OtherGames.text = "More Games";
                Txt_Exit.text = "Leave Game";
            }
            GO_SubMenu.SetActive(true);
            isSubMenuOpen = true;
        }
    }


    //작업지의 요소를 전부 삭제
    public void DeleteAllItems()
    {
        GameObject[] item_group;
        // Category 18, 19, 20 or 21 selects its own tag and lists; any other category falls
        // through to the font items. The item and mirror-flag lists are cleared before the objects
        // are destroyed.
        if (currentCategory == 18)
        {
            item_group = GameObject.FindGameObjectsWithTag("EtcFront");
            listEtcFront.Clear();
            listMirrorEtcFront.Clear();
        }
        else if (currentCategory == 19)
        {
            item_group = GameObject.FindGameObjectsWithTag("EtcBack");
            listEtcBack.Clear();
            listMirrorEtcBack.Clear();
        }
        else if (currentCategory == 20)
        {
            item_group = GameObject.FindGameObjectsWithTag("Pet");
            listPet.Clear();
            listMirrorPet.Clear();
        }
        else if (currentCategory == 21)
        {
            item_group = GameObject.FindGameObjectsWithTag("SpeechBubble");
            listSpeechBubble.Clear();
            listMirrorSpeechBubble.Clear();
        }
        else
        {
            item_group = GameObject.FindGameObjectsWithTag("Font");
            listFont.Clear();
            listMirrorFont.Clear();
        }
        // The objects come from a scene-wide tag search, not from the list, so every active object
        // with the tag is destroyed, including ones that were never added to the list.
        for (int i = 0; i < item_group.Length; i++)
        {
            DestroyObject(item_group[i]);
        }
    }


    public void OnLoadDataDivider(int pos)
    {
        // Background codes come from PD_Data[23]. A code starting with "#" is an HTML colour: the
        // sprite is removed and the colour is applied directly. Any other code names a sprite
        // under the prefix.
        string code = PD_Data[maxPastelList - 3].Llist[pos].sCode;
        string path_compatible = "talrodor";
        if (code.Substring(0, 1) == "#")
        {
            GO_Background.GetComponent<Image>().sprite = null;
            ColorUtility.TryParseHtmlString(code, out color_Background);
            GO_Background.GetComponent<Image>().color = color_Background;
            GO_Background.GetComponent<Image>().type = (Image.Type)4;
        }
        else
        {
            // The tint is reset to white so the loaded background sprite shows in its own colours.
            GO_Background.GetComponent<Image>().color = Color.white;
            GO_Background.GetComponent<Image>().sprite = Resources.Load<Sprite>(path_compatible + code);
            GO_Background.GetComponent<Image>().type = (Image.Type)6;
        }
        // Remembers the chosen index in mBackgroundIndex.
        mBackgroundIndex = pos;
    }


    //스스로의 갤러리에 저장하는 일련의 과정
    public void ProcessPicture()
    {
        // The flash is shown and the capture buttons hidden before the save path is chosen; the
        // Flash coroutine receives that path.
        isPicture = true;
        SC_Sounds.PlayCamera();
        GO_Flash.SetActive(true);
        GO_ButtonPicture.SetActive(false);
        GO_ButtonMovie.SetActive(false);
        string path;
        if (Application.isEditor)
        {
            path = Application.dataPath;
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            // Cuts the app-specific path at "/Android" and adds a folder under shared storage, for
            // example "/storage/emulated/0/Android/data/x/files" becomes
            // "/storage/emulated/0/PastelGirl/Pictures". The path must contain "/Android";
            // otherwise IndexOf returns -1 and Substring throws.
            path = Application.persistentDataPath.Substring(0, Application.persistentDataPath.IndexOf("/Android")) + "/PastelGirl/Pictures";
            // Creates the folder the first time, when it does not yet exist.
            DirectoryInfo f = new DirectoryInfo(path);
            if (!f.Exists)
            {
                f.Create();
            }
        }
        else
        {
            path = Application.persistentDataPath;
        }
        StartCoroutine("Flash", path);
    }


    public void CancelScreenShot()
    {
        // The flag is cleared before OnClickFullScreen runs, so that call sees capture as off.
        bIsScreenCapture = false;
        OnClickFullScreen();
    }


    //파스텔 바디의 각 파츠를 터치하여 꾸밀때 활용하는 함수
    public void OnClickPal(int CodePos)
    {
        SC_Sounds.PlayGame();
        GO_SubMenu.SetActive(false);
        isSubMenuOpen = false;
        // Categories 0 to 17 each move one fixed part to the chosen palette position; 8 and 9 both
        // move the pants, and other categories do nothing.
        switch (currentCategory)
        {
            case 0:
                SetObjectPosition(GO_Eyebrow, CodePos);
                break;
            case 1:
                SetObjectPosition(GO_Eye, CodePos);
                break;
            case 2:
                SetObjectPosition(GO_Mouth, CodePos);
                break;
            case 3:
                SetObjectPosition(GO_FaceAdorment, CodePos);
                break;
            case 4:
                SetObjectPosition(GO_HairFrontBase, CodePos);
                break;
            case 5:
                SetObjectPosition(GO_HairBackBase, CodePos);
                break;
            case 6:
                SetObjectPosition(GO_HairAddBase, CodePos);
                break;
            case 7:
                SetObjectPosition(GO_Shirt, CodePos);
                break;
            case 8:
                SetObjectPosition(GO_Pants, CodePos);
                break;
            case 9:
                SetObjectPosition(GO_Pants, CodePos);
                break;
            case 10:
                SetObjectPosition(GO_PoseBase, CodePos);
                break;
            case 11:
                SetObjectPosition(GO_Socks, CodePos);
                break;
            case 12:
                SetObjectPosition(GO_Shoes, CodePos);
                break;
            case 13:
                SetObjectPosition(GO_AccNecklace, CodePos);
                break;
            case 14:
                SetObjectPosition(GO_AccEarring, CodePos);
                break;
            case 15:
                SetObjectPosition(GO_AccBag, CodePos);
                break;
            case 16:
                SetObjectPosition(GO_AccHairband, CodePos);
                break;
            case 17:
                SetObjectPosition(GO_AccGlass, CodePos);
                break;
        }
    }

    public void AddFontMirrorFlag(bool mirrored)
    {
        listMirrorFont.Add(mirrored);
    }


    //캡쳐과정을 시작
    void CheckPictureStandBy()
    {
        // The cancel button is shown in all cases. The screenshot handler is subscribed before the
        // capture starts, so it is already attached when the result arrives.
        GO_ButtonFullScreenCancel.SetActive(true);
        if (bIsScreenCapture)
        {
            VSSHARE.OnScreenshotTaken += OnScreenshotTaken;
            VSSHARE.DOTakeScreenShot();
        }
    }


    /// <summary>
    /// Uses the same kind-to-index mapping as SetColorIndex.
    /// </summary>
    public void CheckimgandHair(int kind, int pos)
    {
        switch (kind)
        {
            case 0:
                hairFrontColorIndex = pos;
                break;
            case 1:
                hairBackColorIndex = pos;
                break;
            case 2:
                hairAddColorIndex = pos;
                break;
            default:
                skinColorIndex = pos;
                break;
        }
    }


    private void ForwardDrag(BaseEventData data)
    {
        // Forwards the drag to DD.OnDrag without passing the event data.
        DD.OnDrag();
    }


    public void SetVoiceType(string voicetype)
    {
        name_run = voicetype;
    }


    /// <summary>
    /// Here 1, 2 and 3 read the front, back and added hair indexes, and any other value reads the
    /// skin index.
    /// </summary>
    public int GetColorIndex(int findType)
    {
        if (findType == 1)
        {
            return hairFrontColorIndex;
        }
        else if (findType == 2)
        {
            return hairBackColorIndex;
        }
        else if (findType == 3)
        {
            return hairAddColorIndex;
        }
        else
        {
            return skinColorIndex;
        }
    }


    public void ApplyColorStageSkin()
    {
        // Reads the same PD_Data entry as ApplyColorSkin and does the same work.
        string HTMLString = PD_Data[maxPastelList - 2].Llist[skinColorIndex].sCode;
        ColorUtility.TryParseHtmlString(HTMLString, out color_Skin);
        Img_Skin.color = color_Skin;
        if (GO_PoseBase.activeSelf)
        {
            // Sprite.ToString() begins with the sprite's name, so index 5 is the name's 6th
            // character. Only pose sprites whose name has "H" there take the skin tint, and the
            // name must be at least 6 characters long.
            if (GO_PoseBase.GetComponent<Image>().sprite.ToString().Substring(5, 1) == "H")
            {
                GO_PoseBase.GetComponent<Image>().color = color_Skin;
            }
        }
    }


    public void OnClickColorItem(int CodePos)
    {
        SC_Sounds.PlayClick();
        GO_SubMenu.SetActive(false);
        isSubMenuOpen = false;
        // Categories 0 to 3 and 10 change the skin colour, and 4, 5 and 6 change front, back and
        // added hair. A hair index of 0 restores the original look from the current sprite's name;
        // any other index recolours the base, line and accessory layers.
        if (currentCategory < 4 || currentCategory == 10)
        {
            skinColorIndex = CodePos;
            ApplyColorSkin();
        }
        else if (currentCategory == 4)
        {
            hairFrontColorIndex = CodePos;
            if (hairFrontColorIndex == 0)
            {
                ApplyColorHairOriginal(0, GO_HairFrontBase.GetComponent<Image>().sprite.ToString());
            }
            else
            {
                ApplyColorHair(0, GO_HairFrontBase, GO_HairFrontLine, GO_HairFrontAcc);
            }
        }
        else if (currentCategory == 5)
        {
            hairBackColorIndex = CodePos;
            if (hairBackColorIndex == 0)
            {
                ApplyColorHairOriginal(1, GO_HairBackBase.GetComponent<Image>().sprite.ToString());
            }
            else
            {
                ApplyColorHair(1, GO_HairBackBase, GO_HairBackLine, GO_HairBackAcc);
            }
        }
        else if (currentCategory == 6)
        {
            hairAddColorIndex = CodePos;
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


    public void OnClickExit()
    {
        // Closes the sub menu before showing the exit warning, so both are never open together.
        GO_SubMenu.SetActive(false);
        isSubMenuOpen = false;
        GO_WindowInfo.GetComponent<InfoController>().Warning(1);
    }


    public int CheckMirror()
    {
        // Returns the necklace layer state that SwitchCategoryLayer toggles.
        return layerNecklace;
    }


    //skin 칼라의 선택을 hair의 색이 original과는 별도로 처리함
    public void ApplyColorSkin()
    {
        // The skin colour comes from entry 24 at skinColorIndex.
        string HTMLString = PD_Data[maxPastelList - 2].Llist[skinColorIndex].sCode;
        ColorUtility.TryParseHtmlString(HTMLString, out color_Skin);
        Img_Skin.color = color_Skin;
        if (GO_PoseBase.activeSelf)
        {
            if (GO_PoseBase.GetComponent<Image>().sprite.ToString().Substring(5, 1) == "H")
            {
                GO_PoseBase.GetComponent<Image>().color = color_Skin;
            }
        }
    }


    private void StartDelayedProcess()
    {
        // The coroutine is started by name, so the method name must match a coroutine named
        // CaptureDesign.
        StartCoroutine("CaptureDesign");
    }
}
