/*
 * Drives the editor screen: entering a full-screen photo view and leaving it, opening save/load,
 * capturing a centred screen region into a texture, resetting the character to defaults, and
 * applying backgrounds and original hair. Most methods switch the same set of buttons, windows and
 * menus on or off. The layout therefore depends on shared state: isFullScreen, isSaveLoadOpen,
 * isOpenColorWindow, menuToggleState, layerNecklace and currentCategory. InitOnStart has to run
 * first, because it fetches the Singleton instance and fills buttonSprites and PD_Data, which Init
 * and ApplyBackground later index. The singleton's market value decides whether permission checks
 * or banner ads are used, and two methods null the controller's references for teardown.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Networking;
using System;
using System.Collections;
using System.Collections.Generic;
using DanielLochner.Assets.SimpleScrollSnap;
using DG.Tweening;
using TalroDor.VSGIF;
using SWS;
using RenderHeads.Media.AVProVideo;
public partial class GameController : MonoBehaviour
{
    /// <summary>
    /// StartCoroutine with a string finds the method by name, so renaming CaptureScreen breaks this
    /// branch without a compile error. The banner is hidden only when ads are still on and the
    /// market value is below 3.
    /// </summary>
    public void OnClickFullScreen() { SC_Sounds.PlayClick(); isFullScreen = true; GO_SubMenu.SetActive(false); isSubMenuOpen = false; if (!bIsScreenCapture) { GO_ButtonPicture.SetActive(true); GO_ButtonMovie.SetActive(true); } GO_ButtonDelete.SetActive(false); GO_ButtonMenu.SetActive(false); GO_WindowColor.SetActive(false); GO_ButtonColor.SetActive(false); GO_ButtonLayer.SetActive(false); GO_ButtonToggle.SetActive(false); GO_ButtonMirror.SetActive(false); GO_ButtonInapp.SetActive(false); GO_MenuCategory.SetActive(false); GO_MenuClothes.SetActive(false); if (!Convert.ToBoolean(singleton.GetNoAds()) && (int)singleton.GetMarket() < 3) { singleton.HideBannerAD(); } if (menuToggleState == 1) { GO_GameObjects.transform.DOLocalMoveY(30f, 0.3f).SetEase(Ease.OutCirc).OnComplete(OnPhotoModeMoveComplete); } else { StartCoroutine("CaptureScreen"); } }
    /// <summary>
    /// WaitForSeconds counts scaled time, so if OpenInAppWindow has set Time.timeScale to 0,
    /// InitProcess will not run until the time scale is raised again.
    /// </summary>
    private IEnumerator InitProcessAfterDelay() { yield return new WaitForSeconds(0.3f); InitProcess(); }
    /// <summary>
    /// OnClickSaveLoad sets this flag to true, so it reports whether the save/load screen has been
    /// opened.
    /// </summary>
    public bool GetSaveLoad() { return isSaveLoadOpen; }
    /// <summary>
    /// Returns the field itself rather than a copy, so any change a caller makes to the list
    /// changes this controller's state; DeleteCurrentMultiItems clears this same list for category
    /// -64.
    /// </summary>
    public List<GameObject> GetListEtcBack() { return listEtcBack; }
    /// <summary>
    /// Only market 6 shares straight away through ProcessShare; every other market value passes 4
    /// to PC_Android.CheckPermission and does not call ProcessShare here.
    /// </summary>
    public void RequestShare() { if ((int)singleton.GetMarket() != 6) { PC_Android.CheckPermission(4); } else { ProcessShare(); } }
    /// <summary>
    /// Each category picks one tag to search and one pair of item and mirror-flag lists to empty.
    /// Categories -41, -64, -59 and 71 have their own branches, and any other value, for example 5,
    /// falls through to the font lists. The lists are cleared before the tagged objects are
    /// destroyed. FindGameObjectsWithTag returns only active objects, so only those are destroyed,
    /// while the list entries are cleared in every case.
    /// </summary>
    public void DeleteCurrentMultiItems() { GameObject[] taggedObjects; if (currentCategory == -41) { taggedObjects = GameObject.FindGameObjectsWithTag("0"); listEtcFront.Clear(); listMirrorEtcFront.Clear(); } else if (currentCategory == -64) { taggedObjects = GameObject.FindGameObjectsWithTag("OnShareGIFEvent"); listEtcBack.Clear(); listMirrorEtcBack.Clear(); } else if (currentCategory == -59) { taggedObjects = GameObject.FindGameObjectsWithTag("none"); listPet.Clear(); listMirrorPet.Clear(); } else if (currentCategory == 71) { taggedObjects = GameObject.FindGameObjectsWithTag("Member expression expected"); listSpeechBubble.Clear(); listMirrorSpeechBubble.Clear(); } else { taggedObjects = GameObject.FindGameObjectsWithTag("[ 아이템 여러 개 배치하기 ]"); listFont.Clear(); listMirrorFont.Clear(); } for (int i = 0; i < taggedObjects.Length; i++) { DestroyObject(taggedObjects[i]); } }
    /// <summary>
    /// layerNecklace goes from 2 to 3 while a capture runs, and the preview is animated back in only
    /// if it is still 3 after the final 0.4 s wait. The read rect is centred on the screen. With a
    /// 1080x1920 screen, captureHalfWidth 400 and captureHalfHeight 600, it is x 140, y 360, 800 wide and 1200
    /// high.
    /// </summary>
    private IEnumerator CaptureDesign() { Texture2D capture = new Texture2D(captureHalfWidth * 2, captureHalfHeight * 2, TextureFormat.RGB24, false); if (layerNecklace == 2) { layerNecklace = 3; designPreview.transform.localPosition = designPreviewPositions[1]; designPreview.transform.localScale = new Vector3(0f, 0f, 0f); yield return new WaitForSeconds(0.6f); } if ((int)singleton.GetMarket() != 1) { SC_Sounds.PlayCamera(); } GO_Flash.SetActive(true); yield return new WaitForSeconds(0.2f); SC_Sounds.PlayClick(); GO_Flash.SetActive(false); Img_DesignP.GetComponent<Image>().sprite = null; Img_Design.GetComponent<RawImage>().texture = null; GO_WindowDesign.SetActive(false); GO_WindowPicture.SetActive(false); yield return new WaitForEndOfFrame(); capture.ReadPixels(new Rect((Screen.width / 2) - captureHalfWidth, (Screen.height / 2) - captureHalfHeight, captureHalfWidth * 2, captureHalfHeight * 2), 0, 0); capture.Apply(); GO_WindowDesign.SetActive(true); Img_Design.GetComponent<RawImage>().texture = capture; GO_WindowPicture.SetActive(true); yield return new WaitForSeconds(0.4f); if (layerNecklace == 3) { layerNecklace = 2; designPreview.transform.localPosition = designPreviewPositions[8]; designPreview.transform.GetChild(0).GetComponent<RawImage>().texture = capture; designPreview.SetActive(true); designPreview.transform.DOLocalMove(designPreviewTarget, 0.6f).SetEase(Ease.OutBack); designPreview.transform.DOScale(new Vector3(designPreviewScale, designPreviewScale, designPreviewScale), 0.6f).SetEase(Ease.OutBack); } }
    /// <summary>
    /// Only the first open, when menuToggleState is 0, slides the panels. It then sets menuToggleState to
    /// 3, so later opens hide the editing buttons and open save/load at once. Only the clothes-menu
    /// tween has a completion callback, so OnSaveLoadMoveComplete runs once.
    /// </summary>
    public void OnClickSaveLoad() { GO_SubMenu.SetActive(false); isSubMenuOpen = false; SC_Sounds.PlayClick(); isSaveLoadOpen = true; if (menuToggleState == 0) { menuToggleState = 3; GO_GameObjects.transform.DOLocalMoveY(155f, 0.3f).SetEase(Ease.OutCirc); GO_WindowColor.transform.DOLocalMoveY(247f, 0.3f).SetEase(Ease.OutCirc); GO_ButtonColor.transform.DOLocalMoveY(15f, 0.3f).SetEase(Ease.OutCirc); GO_ButtonLayer.transform.DOLocalMoveY(15f, 0.3f).SetEase(Ease.OutCirc); GO_ButtonMirror.transform.DOLocalMoveY(-85f, 0.3f).SetEase(Ease.OutCirc); GO_ButtonToggle.transform.DOLocalMoveY(-185f, 0.3f).SetEase(Ease.OutCirc); GO_ButtonDelete.transform.DOLocalMoveY(-185f, 0.3f).SetEase(Ease.OutCirc); GO_TrashArea.transform.DOLocalMoveY(-290f, 0.3f).SetEase(Ease.OutCirc); GO_MenuCategory.transform.DOLocalMoveY(-290f, 0.3f).SetEase(Ease.OutCirc); GO_MenuClothes.SetActive(true); GO_MenuClothes.transform.DOLocalMoveY(-495f, 0.3f).SetEase(Ease.OutCirc).OnComplete(OnSaveLoadMoveComplete); } else { GO_ButtonDelete.SetActive(false); GO_ButtonMenu.SetActive(false); GO_WindowColor.SetActive(false); GO_ButtonColor.SetActive(false); GO_ButtonLayer.SetActive(false); GO_ButtonToggle.SetActive(false); GO_ButtonMirror.SetActive(false); GO_ButtonInapp.SetActive(false); GO_MenuCategory.SetActive(false); GO_MenuClothes.SetActive(false); SL_Controller.InitSaveLoad(); } }
    /// <summary>
    /// Scales the drag threshold by screen density so a drag covers about the same physical
    /// distance on every device. At 401 dpi the threshold is 126 px. At 200 dpi it is 126*200/401 =
    /// 62.84, truncated to 62 by the int cast. Each PD_Data slot is loaded from a name made of a
    /// fixed prefix and one character computed from i + 115. partMirrorFlags has maxPastelList - 2
    /// entries, and its loop starts at 1, so entry 0 stays false; with maxPastelList 10 that gives
    /// 8 flags, with indices 1 to 7 true. The banner is shown only when ads are on and the market
    /// is below 8; otherwise NoAds runs. The tutorial window opens once, and the stored flag is
    /// then cleared so it does not open again.
    /// </summary>
    private void InitOnStart() { Screen.sleepTimeout = SleepTimeout.NeverSleep; Input.multiTouchEnabled = false; eventSystem.pixelDragThreshold = (int)(126f * Screen.dpi / 401f); singleton = Singleton.instance; singleton.PlayMusic(); buttonSprites = Resources.LoadAll<Sprite>("0"); etcFrontSprites = Resources.LoadAll<Sprite>("[ キャプチャー保存/Gifアニ保存 ]"); etcBackSprites = Resources.LoadAll<Sprite>("[ 미러 / 레이어 변경 ]"); petSprites = Resources.LoadAll<Sprite>("Images/G/"); fontSprites = Resources.LoadAll<Sprite>("SendShare"); GO_TrashArea.SetActive(true); GO_ButtonLayer.SetActive(true); GO_ButtonFullScreenCancel.SetActive(true); GO_WindowSetting.SetActive(true); GO_WindowTutorial.SetActive(false); GO_WindowInfo.SetActive(true); GO_WindowInApp.SetActive(true); GO_WindowInAppBuy.SetActive(true); GO_WindowColor.SetActive(true); color_Background = new Color(0, 0, 0, 0); color_Skin = new Color(0, 0, 0, 0); color_Hair = new Color(0, 0, 0, 0); color_Text = new Color(0, 0, 0, 0); PD_Data = new PastelData[maxPastelList]; for (int i = 0; i < maxPastelList; i++) { PD_Data[i] = Resources.Load<PastelData>("선녀" + (char)(i + 115)); } partMirrorFlags = new bool[maxPastelList - 2]; for (int i = 1; i < maxPastelList - 2; i++) { partMirrorFlags[i] = true; } itemSize = new Vector2(1226, 599); colliderSize = new Vector2(1539, 1162); colliderOffset = new Vector2(987, 1332); itemPosition = new Vector2(938, 949); itemScale = new Vector2(726, 347); Img_Category[0].sprite = buttonSprites[1]; if ((int)singleton.GetMarket() > 5) { GO_ButtonInapp.SetActive(true); GO_ButtonOtherGames.SetActive(true); } if (!Convert.ToBoolean(singleton.GetNoAds()) && (int)singleton.GetMarket() < 8) { singleton.ShowBannerAD(); } else { NoAds(); } if (Convert.ToBoolean(singleton.GetTutorial())) { singleton.SetTutorial(false); singleton.SetShowTutorialPopup(false); GO_WindowTutorial.SetActive(true); } Record.OnSavedGIFEvent += OnRecorderDone; }
    /// <summary>
    /// This undoes OnClickFullScreen by clearing isFullScreen. The colour window comes back only if
    /// isOpenColorWindow was left on and the category uses colours.
    /// </summary>
    private void LeaveFullScreen() { isFullScreen = false; GO_ButtonFullScreenCancel.SetActive(false); GO_ButtonDelete.SetActive(true); GO_ButtonMenu.SetActive(false); if (currentCategory < 4 || currentCategory == -123) { if (isOpenColorWindow) { GO_WindowColor.SetActive(true); } GO_ButtonColor.SetActive(false); } if ((currentCategory == 1 || currentCategory == -39) || currentCategory == 10) { GO_ButtonLayer.SetActive(true); } GO_ButtonToggle.SetActive(true); GO_ButtonMirror.SetActive(false); if ((int)singleton.GetMarket() < 4) { GO_ButtonInapp.SetActive(false); } GO_MenuCategory.SetActive(false); GO_MenuClothes.SetActive(true); }
    /// <summary>
    /// Nulls the same references as ClearReferences, but both loops here run from index 1 up to
    /// maxPastelList - 1. Img_Category, GO_Category and PD_Data therefore need at least
    /// maxPastelList entries, and their entries at index 0 are kept. After this runs, any method
    /// here that touches these fields throws NullReferenceException, so it has to come last.
    /// </summary>
    private void ReleaseReferences() { singleton = null; SC_Sounds = null; eventSystem = null; GO_ButtonDelete = null; GO_ButtonMenu = null; GO_ButtonColor = null; GO_ButtonLayer = null; GO_ButtonToggle = null; GO_ButtonMirror = null; GO_ButtonInapp = null; GO_SubMenu = null; GO_ButtonOtherGames = null; GO_TrashArea = null; GO_MenuCategory = null; GO_MenuClothes = null; GO_ButtonFullScreenCancel = null; GO_GameObjects = null; GO_WindowSetting = null; GO_WindowTutorial = null; GO_WindowInfo = null; GO_WindowInApp = null; GO_WindowInAppBuy = null; GO_WindowColor = null; Txt_FullScreen = null; Txt_Share = null; Txt_Init = null; Txt_SaveLoad = null; Txt_Settings = null; Txt_Tutorial = null; Txt_OtherGames = null; Txt_Exit = null; GO_Background = null; Img_Skin = null; GO_HairBackBase = null; GO_HairBackLine = null; GO_HairBackAcc = null; GO_Body = null; GO_FaceAdorment = null; GO_Eyebrow = null; GO_Eye = null; GO_Mouth = null; GO_Shirt = null; GO_Pants = null; GO_PoseBase = null; GO_PoseLine = null; GO_HairFrontBase = null; GO_HairFrontLine = null; GO_HairFrontAcc = null; GO_HairAddBase = null; GO_HairAddLine = null; GO_HairAddAcc = null; GO_Socks = null; GO_Shoes = null; GO_AccGlass = null; GO_AccHairband = null; GO_AccNecklace = null; GO_AccEarring = null; GO_AccBag = null; GO_EtcBack = null; GO_EtcFront = null; GO_SpeechBubble = null; GO_Pet = null; GO_Font = null; DD = null; for (int i = 1; i < maxPastelList; i++) { Img_Category[i] = null; GO_Category[i] = null; } for (int i = 1; i < maxPastelList; i++) { PD_Data[i] = null; } SR_Clothes = null; GO_CategoryColorSkin = null; GO_CategoryColorHair = null; SR_Color = null; SL_Controller = null; GO_ButtonSave = null; GO_ButtonLoad = null; GO_ButtonDeleteData = null; GO_ButtonExit = null; PC_Android = null; R_Movie = null; GO_ButtonPicture = null; GO_ButtonMovie = null; GO_Flash = null; GO_RecordingBackground = null; GO_Recording = null; Txt_Recording = null; }
    /// <summary>
    /// isOpenColorWindow remembers the window state so that leaving full screen can restore it.
    /// </summary>
    public void ToggleColorWindow() { SC_Sounds.PlayClick(); if (isOpenColorWindow) { isOpenColorWindow = false; GO_WindowColor.SetActive(false); } else { isOpenColorWindow = true; GO_WindowColor.SetActive(true); } }
    /// <summary>
    /// bIsScreenCapture is cleared first so full screen shows the picture and movie buttons.
    /// </summary>
    public void EnterPhotoMode() { bIsScreenCapture = false; OnClickFullScreen(); }
    /// <summary>
    /// listMirrorPet is emptied with listPet when DeleteCurrentMultiItems runs for category -59.
    /// </summary>
    public void AddListMPet(bool mirrored) { listMirrorPet.Add(mirrored); }
    /// <summary>
    /// Targets 0, 1 and 2 are the front, back and added hair colours that ApplyColorHairOriginal
    /// resets. Every other value, negatives included, writes skinColorIndex.
    /// </summary>
    public void StoreColorIndex(int colorTarget, int colorIndex) { switch (colorTarget) { case 0: hairFrontColorIndex = colorIndex; break; case 1: hairBackColorIndex = colorIndex; break; case 2: hairAddColorIndex = colorIndex; break; default: skinColorIndex = colorIndex; break; } }
    /// <summary>
    /// In a built player on any market other than 2, recording goes only through
    /// PC_Android.CheckPermission(1). In the editor, or on market 2, ProcessMovie runs directly.
    /// </summary>
    public void OnClickMovie() { if (!Application.isEditor && (int)singleton.GetMarket() != 2) { PC_Android.CheckPermission(1); } else { ProcessMovie(); } }
    /// <summary>
    /// hairType 0, 1 and 2 select the front, back and added hair, which load from folders E, F and
    /// G; any other value changes nothing. The first four characters of code name the item, and the
    /// fifth decides the mode, so code must have at least five characters or Substring throws. A
    /// fifth character of "0" means a static sprite: all three animator controllers are cleared,
    /// and the sprite ending "0O" is used if it exists, otherwise "0S". For example, "abcd0" loads
    /// "Images/E/abcd0O" for front hair. Any other fifth character loads an animator controller
    /// with the suffix "1O", falling back to "1S". In both modes the base tint is reset to white,
    /// the line and accessory layers are hidden, and the colour index goes back to 0.
    /// </summary>
    public void ApplyColorHairOriginal(int hairType, string code) { switch (hairType) { case 0: if (code.Substring(4, 1) == "0") { GO_HairFrontBase.GetComponent<Animator>().runtimeAnimatorController = null; GO_HairFrontLine.GetComponent<Animator>().runtimeAnimatorController = null; GO_HairFrontAcc.GetComponent<Animator>().runtimeAnimatorController = null; if (Resources.Load<Sprite>("Images/E/" + code.Substring(0, 4) + "0O")) { GO_HairFrontBase.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/E/" + code.Substring(0, 4) + "0O"); } else { GO_HairFrontBase.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/E/" + code.Substring(0, 4) + "0S"); } } else if (Resources.Load<RuntimeAnimatorController>("ImagesAni/E/" + code.Substring(0, 4) + "1O")) { GO_HairFrontBase.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("ImagesAni/E/" + code.Substring(0, 4) + "1O"); } else { GO_HairFrontBase.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("ImagesAni/E/" + code.Substring(0, 4) + "1S"); } GO_HairFrontBase.GetComponent<Image>().color = Color.white; GO_HairFrontLine.SetActive(false); GO_HairFrontAcc.SetActive(false); hairFrontColorIndex = 0; break; case 1: if (code.Substring(4, 1) == "0") { GO_HairBackBase.GetComponent<Animator>().runtimeAnimatorController = null; GO_HairBackLine.GetComponent<Animator>().runtimeAnimatorController = null; GO_HairBackAcc.GetComponent<Animator>().runtimeAnimatorController = null; if (Resources.Load<Sprite>("Images/F/" + code.Substring(0, 4) + "0O")) { GO_HairBackBase.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/F/" + code.Substring(0, 4) + "0O"); } else { GO_HairBackBase.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/F/" + code.Substring(0, 4) + "0S"); } } else if (Resources.Load<RuntimeAnimatorController>("ImagesAni/F/" + code.Substring(0, 4) + "1O")) { GO_HairBackBase.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("ImagesAni/F/" + code.Substring(0, 4) + "1O"); } else { GO_HairBackBase.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("ImagesAni/F/" + code.Substring(0, 4) + "1S"); } GO_HairBackBase.GetComponent<Image>().color = Color.white; GO_HairBackLine.SetActive(false); GO_HairBackAcc.SetActive(false); hairBackColorIndex = 0; break; case 2: if (code.Substring(4, 1) == "0") { GO_HairAddBase.GetComponent<Animator>().runtimeAnimatorController = null; GO_HairAddLine.GetComponent<Animator>().runtimeAnimatorController = null; GO_HairAddAcc.GetComponent<Animator>().runtimeAnimatorController = null; if (Resources.Load<Sprite>("Images/G/" + code.Substring(0, 4) + "0O")) { GO_HairAddBase.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/G/" + code.Substring(0, 4) + "0O"); } else { GO_HairAddBase.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/G/" + code.Substring(0, 4) + "0S"); } } else if (Resources.Load<RuntimeAnimatorController>("ImagesAni/G/" + code.Substring(0, 4) + "1O")) { GO_HairAddBase.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("ImagesAni/G/" + code.Substring(0, 4) + "1O"); } else { GO_HairAddBase.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("ImagesAni/G/" + code.Substring(0, 4) + "1S"); } GO_HairAddBase.GetComponent<Image>().color = Color.white; GO_HairAddLine.SetActive(false); GO_HairAddAcc.SetActive(false); hairAddColorIndex = 0; break; } }
    /// <summary>
    /// The item's sibling index is stored before it is moved to last place, so it draws above its
    /// siblings while dragged and can be returned to its old index afterwards. The trash area
    /// replaces the category menu during the drag.
    /// </summary>
    public void DragBegin(GameObject item) { dragSiblingIndex = item.transform.GetSiblingIndex(); item.transform.SetAsLastSibling(); GO_MenuCategory.SetActive(false); GO_TrashArea.SetActive(true); }
    /// <summary>
    /// The BaseEventData parameter matches the EventTrigger callback signature, but it is ignored;
    /// only DD.OnPointerDown is called.
    /// </summary>
    private void ForwardPointerDown(BaseEventData eventData) { DD.OnPointerDown(); }
    /// <summary>
    /// Backgrounds come from PD_Data[maxPastelList - 3], and index must be valid in its Llist, with
    /// a non-empty code. A code starting with "#" is parsed as an HTML colour, such as "#FF0000"
    /// for red; the sprite is cleared and the image is drawn in Filled mode with that colour. Any
    /// other code loads a sprite from Images/X/, resets the tint to white and tiles it. In both
    /// cases mBackgroundIndex records the index last applied.
    /// </summary>
    public void ApplyBackground(int index) { string code = PD_Data[maxPastelList - 3].Llist[index].sCode; string path = "Images/X/"; if (code.Substring(0, 1) == "#") { GO_Background.GetComponent<Image>().sprite = null; ColorUtility.TryParseHtmlString(code, out color_Background); GO_Background.GetComponent<Image>().color = color_Background; GO_Background.GetComponent<Image>().type = Image.Type.Filled; } else { GO_Background.GetComponent<Image>().color = Color.white; GO_Background.GetComponent<Image>().sprite = Resources.Load<Sprite>(path + code); GO_Background.GetComponent<Image>().type = Image.Type.Tiled; } mBackgroundIndex = index; }
    /// <summary>
    /// Img_Category and GO_Category must hold at least maxPastelList - 8 entries, or this loop goes
    /// out of range.
    /// </summary>
    private void ClearReferences() { singleton = null; SC_Sounds = null; eventSystem = null; GO_ButtonDelete = null; GO_ButtonMenu = null; GO_ButtonColor = null; GO_ButtonLayer = null; GO_ButtonToggle = null; GO_ButtonMirror = null; GO_ButtonInapp = null; GO_SubMenu = null; GO_ButtonOtherGames = null; GO_TrashArea = null; GO_MenuCategory = null; GO_MenuClothes = null; GO_ButtonFullScreenCancel = null; GO_GameObjects = null; GO_WindowSetting = null; GO_WindowTutorial = null; GO_WindowInfo = null; GO_WindowInApp = null; GO_WindowInAppBuy = null; GO_WindowColor = null; Txt_FullScreen = null; Txt_Share = null; Txt_Init = null; Txt_SaveLoad = null; Txt_Settings = null; Txt_Tutorial = null; Txt_OtherGames = null; Txt_Exit = null; GO_Background = null; Img_Skin = null; GO_HairBackBase = null; GO_HairBackLine = null; GO_HairBackAcc = null; GO_Body = null; GO_FaceAdorment = null; GO_Eyebrow = null; GO_Eye = null; GO_Mouth = null; GO_Shirt = null; GO_Pants = null; GO_PoseBase = null; GO_PoseLine = null; GO_HairFrontBase = null; GO_HairFrontLine = null; GO_HairFrontAcc = null; GO_HairAddBase = null; GO_HairAddLine = null; GO_HairAddAcc = null; GO_Socks = null; GO_Shoes = null; GO_AccGlass = null; GO_AccHairband = null; GO_AccNecklace = null; GO_AccEarring = null; GO_AccBag = null; GO_EtcBack = null; GO_EtcFront = null; GO_SpeechBubble = null; GO_Pet = null; GO_Font = null; DD = null; for (int i = 0; i < maxPastelList - 8; i++) { Img_Category[i] = null; GO_Category[i] = null; } for (int i = 0; i < maxPastelList; i++) { PD_Data[i] = null; } SR_Clothes = null; GO_CategoryColorSkin = null; GO_CategoryColorHair = null; SR_Color = null; SL_Controller = null; GO_ButtonSave = null; GO_ButtonLoad = null; GO_ButtonDeleteData = null; GO_ButtonExit = null; PC_Android = null; R_Movie = null; GO_ButtonPicture = null; GO_ButtonMovie = null; GO_Flash = null; GO_RecordingBackground = null; GO_Recording = null; Txt_Recording = null; }
    /// <summary>
    /// Time.timeScale is set to 0 before the reachability check, so the no-network return also
    /// leaves the game paused. Any scaled-time wait, such as the one in InitProcessAfterDelay,
    /// stalls until the time scale is raised again.
    /// </summary>
    public void OpenInAppWindow() { Time.timeScale = 0f; SC_Sounds.PlayClick(); GO_SubMenu.SetActive(false); isSubMenuOpen = false; if (Application.internetReachability == NetworkReachability.NotReachable) { GO_WindowInfo.GetComponent<InfoController>().NetworkFail(); return; } singleton.SetShowInAppPopup(true); GO_WindowInApp.SetActive(true); }
    /// <summary>
    /// The old category's button sprite is reset while currentCategory still holds the old value.
    /// Sprites come in pairs, so category n uses buttonSprites[n*2] here and category 0 gets index 1.
    /// currentCategory is then set before each SetObjectPosition call and ends at 0, which becomes the
    /// visible category.
    /// </summary>
    public void Init() { isOpenColorWindow = false; GO_WindowColor.SetActive(false); GO_ButtonColor.SetActive(true); SR_Color.content = GO_CategoryColorSkin.GetComponent<RectTransform>(); skinColorIndex = 0; hairFrontColorIndex = 0; hairBackColorIndex = 0; hairAddColorIndex = 0; ApplyColorSkin(); GO_CategoryColorSkin.SetActive(true); GO_CategoryColorHair.SetActive(false); GO_HairFrontBase.GetComponent<Image>().color = Color.white; GO_HairBackBase.GetComponent<Image>().color = Color.white; GO_HairAddBase.GetComponent<Image>().color = Color.white; GO_ButtonLayer.SetActive(false); layerShirt = 1; layerShoes = 0; layerNecklace = 1; AdjustLayer(); GO_FaceAdorment.SetActive(false); GO_HairBackBase.SetActive(false); GO_HairAddBase.SetActive(false); GO_Shirt.SetActive(false); GO_Pants.SetActive(false); GO_PoseBase.SetActive(false); GO_Socks.SetActive(false); GO_Shoes.SetActive(false); GO_AccGlass.SetActive(false); GO_AccHairband.SetActive(false); GO_AccNecklace.SetActive(false); GO_AccEarring.SetActive(false); GO_AccBag.SetActive(false); InitMultiItems(); GO_Category[currentCategory].SetActive(false); Img_Category[currentCategory].sprite = buttonSprites[currentCategory * 2]; Img_Category[0].sprite = buttonSprites[1]; currentCategory = 4; SetObjectPosition(GO_HairFrontBase, 0); currentCategory = 2; SetObjectPosition(GO_Mouth, 0); currentCategory = 1; SetObjectPosition(GO_Eye, 0); currentCategory = 0; SetObjectPosition(GO_Eyebrow, 0); GO_Category[currentCategory].SetActive(true); SR_Clothes.content = GO_Category[currentCategory].GetComponent<RectTransform>(); ApplyBackground(0); }
}
