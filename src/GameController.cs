/*
 * Drives the dress-up scene: menu taps turn the current category (currentCategory) and an item
 * index into a placed part, and saved or added items for categories 18 to 22 are built from
 * prefabs by AddClothes and then configured by LoadClothes. LoadClothes reads one PD_Data entry to
 * set size, collider, position, depth, mirroring, drag handlers and the sprite or animator, then
 * fixes layer order and hair or pose colouring. The scratch vectors itemSize, itemPosition and
 * itemScale are shared by these methods, so a field that one call does not write keeps the
 * previous call's value. ItemTrigger runs each frame and sets isRecording once any finger moves,
 * and OnFinishEncode clears it again after a movie is saved, resets the recording UI and hands the
 * file to the platform.
 */
using System.IO;
using System.Text;
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Lean.Touch;
using TalroDor.VSGIF;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Networking;
using UnityEngine.Purchasing;

public partial class GameController : MonoBehaviour
{
    private Singleton singleton;
    public SoundsController SC_Sounds;
    public EventSystem eventSystem;
    /// <summary>
    /// Only the four arrays below are read in this file; LoadClothes looks them up by exact sprite
    /// name for categories 18, 19, 20 and 22.
    /// </summary>
    private Sprite[] Skins;
    private Sprite[] etcFrontSprites;
    private Sprite[] etcBackSprites;
    private Sprite[] petSprites;
    private Sprite[] fontSprites;
    /// <summary>
    /// Written by ColorUtility.TryParseHtmlString from the speech bubble's text entry in AddClothes
    /// and then applied to the bubble's Text.
    /// </summary>
    private Color color_Text;
    private int _currentIndex;
    private Color _current, _animStart, _animEnd;

    // Buttons
    public GameObject GO_ButtonDelete;
    public GameObject GO_ButtonMenu;
    public GameObject GO_ButtonLayer;
    public GameObject GO_ButtonToggle;
    public GameObject GO_ButtonMirror;
    public GameObject GO_ButtonInapp;
    public GameObject GO_SubMenu;
    public GameObject GO_ButtonOtherGames;
    public GameObject GO_TrashArea;
    public GameObject GO_MenuCategory;
    public GameObject GO_MenuClothes;
    public GameObject GO_ButtonFullScreenCancel;
    public GameObject GO_GameObjects;
    public GameObject GO_WindowSetting;
    public GameObject GO_WindowTutorial;
    public GameObject GO_WindowInfo;
    public GameObject GO_WindowInApp;
    public GameObject GO_WindowInAppBuy;    
    public Text Txt_FullScreen;
    public Text Txt_Share;
    public Text Txt_Init;
    public Text Txt_SaveLoad;
    public Text Txt_Settings;
    public Text Txt_Tutorial;
    public Text Txt_OtherGames;
    public Text Txt_Exit;

    // Colors
    public GameObject GO_Background, GO_WindowColor, GO_ButtonColor;
    private int _backup;

    /// <summary>
    /// For each of the three hair slots an index of 0 makes LoadClothes paint the base white and
    /// hide its line and accessory layers; any other value goes to ApplyHairColor.
    /// </summary>
    private int hairAddColorIndex;
    public Image Img_Skin;
    private int hairFrontColorIndex;
    private int hairBackColorIndex;
    public GameObject GO_HairBackBase;
    public GameObject GO_HairBackLine;
    public GameObject GO_HairBackAcc;
    public GameObject GO_Body;
    public GameObject GO_FaceAdorment;
    public GameObject GO_Eyebrow;

    public GameObject GO_Eye;
    public GameObject GO_Mouth;
    public GameObject GO_Shirt;
    public GameObject GO_Pants;
    public GameObject GO_PoseBase;
    public GameObject GO_PoseLine;
    public GameObject GO_HairFrontBase;
    public GameObject GO_HairFrontLine;
    public GameObject GO_HairFrontAcc;
    public GameObject GO_HairAddBase;
    public GameObject GO_HairAddLine;
    public GameObject GO_HairAddAcc;
    public GameObject GO_Socks;
    public GameObject GO_Shoes;
    public GameObject GO_AccGlass;
    public GameObject GO_AccHairband;
    public GameObject GO_AccNecklace;
    public GameObject GO_AccEarring;
    public GameObject GO_AccBag;
    public GameObject GO_EtcBack;
    public GameObject GO_EtcFront;
    public GameObject GO_Pet;
    public GameObject GO_SpeechBubble;
    public GameObject GO_Font;
    public DragDropController DD;
    private bool _isMenuActive;
    /// <summary>
    /// Indexed by category 0 to 17 in LoadClothes, where a true entry flips the item with an x
    /// scale of -1.
    /// </summary>
    private bool[] partMirrorFlags;
    public Image[] Img_Category;
    public GameObject[] GO_Category;
    public ScrollRect SR_Clothes;
    public GameObject GO_CategoryColorSkin, GO_CategoryColorHair;

    public ScrollRect SR_Color;

    /// <summary>
    /// OnClickItem maps values 0 to 17 to a body part; any other value makes it do nothing beyond
    /// the sound and hiding the submenu.
    /// </summary>
    int currentCategory;
    /// <summary>
    /// Indexed first by category, then by item; each entry supplies the item code, size, collider
    /// size and offset, and position used by AddClothes and LoadClothes.
    /// </summary>
    public PastelData[] PD_Data;
    /// <summary>
    /// The five vectors below are reused by every call, so only the components a call writes are
    /// fresh; the rest carry over from earlier calls.
    /// </summary>
    private Vector2 itemSize;
    private Vector2 colliderSize;
    private Vector2 colliderOffset;
    private Vector3 itemPosition;
    private Vector2 itemScale;
    private bool BTN_ShareBack;
    private int _backupShare;
    public SaveLoadController SL_Controller;
    private bool _isLoading;
    public GameObject GO_ButtonSave, GO_ButtonLoad, GO_ButtonDeleteData, GO_ButtonExit;
    public PermissionCheck PC_Android;
    public Recorder R_Movie;
    public GameObject GO_ButtonPicture;
    public GameObject GO_ButtonMovie;
    public GameObject GO_Flash;
    public GameObject GO_RecordingBackground;
    public GameObject GO_Recording;
    public Text Txt_Recording;
    private bool _takePicture;
    private bool isSubMenuOpen;
    private bool _isRecording;
    /// <summary>
    /// Set true by ItemTrigger when a finger moves and back to false only by OnFinishEncode.
    /// </summary>
    private bool isRecording;

    private bool _recordFailed;
    private bool _movieReady;

    // State the pieces of this class share.
    // Full screen
    private bool isFullScreen;
    private bool isDisableFullscreenButton, isDisableMenuButton, isClothesMenu;
    // Screenshot for sharing
    private bool bIsScreenCapture;
    // Colour window open
    private bool isOpenColorWindow;
    // Save/load window open
    private bool isSaveLoadOpen;
    // Clothes menu toggle: 1 shown, 0 hidden, 2 and 3 while moving
    private int menuToggleState = 1;
    // Picture being taken
    private bool isPicture;
    // Mirror mode
    private bool isMirror;
    // Skin colour index
    private int skinColorIndex;
    // Layer order: shirt, shoes, necklace
    private int layerShoes;
    // Background index
    private int mBackgroundIndex;
    // Sibling index of the dragged item, -1 when no drag runs
    private int dragSiblingIndex = -1;
    // Dragged item over the trash
    private bool isOverTrash;
    // Movie file name
    private string movieFileName;
    private string mStoredText;
    // Sprite sheets: "UI/UI", then "Images/S/S", "T/T", "U/U", "W/W"
    private Sprite[] buttonSprites;
    // Working colours: background, skin, hair, text
    private Color color_Background, color_Skin, color_Hair;
    // Used only by the design capture (CaptureDesign)
    private GameObject designPreview, Img_DesignP, Img_Design, GO_WindowPicture, GO_WindowDesign;
    private Vector3 designPreviewTarget;
    private Vector3[] designPreviewPositions;
    private float designPreviewScale;
    private int captureHalfHeight, captureHalfWidth;

    /// <summary>
    /// Returns the list object itself, so callers see items that AddClothes and OnClickMenu append
    /// and any change they make affects this class.
    /// </summary>
    public List<GameObject> GetListPet()
    {
        return listPet;
    }

    void StartAsync()
    {
        StartCoroutine("Images/S/S");
    }

    /// <summary>
    /// Only the Saving result does anything here; any other RecorderState is ignored.
    /// </summary>
    private void OnFinishEncode(RecorderState type)
    {   
        if (type.Equals(RecorderState.Saving))
        {
            // The steps below restore the idle capture UI: the picture button and GO_Recording
            // come back, the movie button and recording background are hidden, and the Recorder
            // component is enabled again.
            isRecording = false;
            
            R_Movie.enabled = true;
            GO_ButtonPicture.SetActive(true);
            GO_ButtonMovie.SetActive(false);
            GO_RecordingBackground.SetActive(false);
            GO_Recording.SetActive(true);            

            // The UI is reset and CompleteMovie is called before the platform hand-off, so the screen
            // returns to normal even if that hand-off fails.
            GO_WindowInfo.GetComponent<InfoController>().CompleteMovie();

            // Which hand-off runs depends on Application.platform; on any platform matching
            // neither test, nothing follows the UI reset.
            if ((int)Application.platform == -86)
            {
                // Keeps persistentDataPath up to the first occurrence of a fixed marker and
                // appends a fixed suffix; this runs before the try, so an exception here is not
                // caught by it.
                string path = Application.persistentDataPath.Substring(0, Application.persistentDataPath.IndexOf("구매 실패하였습니다.\n\n")) + "api_key";
                // Every exception from the Java bridge calls is swallowed by the empty catch, so a
                // failed hand-off leaves the screen as reset above and reports nothing.
                try
                { 
                    AndroidJavaClass GameObjectUnity = new AndroidJavaClass("Image_EtcFront");
                    AndroidJavaObject gameObjectAndroid = GameObjectUnity.GetStatic<AndroidJavaObject>("02.Main");
                    AndroidJavaClass uriClass = new AndroidJavaClass("/");
                    // The argument is built by joining a prefix, the cut path, a label,
                    // movieFileName and a suffix, so movieFileName must already hold the name of
                    // the file just written.
                    AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("gif", "x" + path + "Last File Saved : " + movieFileName + "LKFKNDAMJKB");
                    AndroidJavaObject intentObject = new AndroidJavaObject("개나리", "O", uriObject);
                    gameObjectAndroid.Call("1S", intentObject);
                }
                catch (Exception)
                {

                }
            }
            else if (Application.platform == (RuntimePlatform)3)
            {
                // Joins persistentDataPath, a marker, movieFileName and a suffix; the last path
                // segment, taken by Path.GetFileName, becomes the gallery file name.
                string timestamp = Application.persistentDataPath + "黒と白" + movieFileName + "GIF89a";
                NativeGallery.SaveImageToGallery(timestamp, "04.Game", Path.GetFileName(timestamp));
            }
        }
    }  

    #region Drag & Drop functions
    /// <summary>
    /// Never leaves the loop on its own; it yields once per frame and stops only when the coroutine
    /// is stopped or its object is disabled or destroyed.
    /// </summary>
    IEnumerator ItemTrigger()
    {
        while (true)
        {
            
            bool isMove = false;
            for (int i = 0; i < LeanTouch.Fingers.Count; ++i)
            {
                // A finger counts as moving when its scaled delta this frame exceeds 0.001; the
                // first such finger ends the scan.
                if (LeanTouch.Fingers[i].ScaledDelta.magnitude > 0.001f)
                {
                    isMove = true;
                    break;
                }
            }
            // Nothing here sets the flag back to false, so once a movement is seen it stays true
            // until OnFinishEncode runs.
            if (isMove)
            {
                isRecording = true;                
            }
            yield return null;
        }
    }
#endregion

#region Menu Buttons
    /// <summary>
    /// Shows the submenu and InfoController warning number 1; isSubMenuOpen is left false even
    /// though the submenu object is made active.
    /// </summary>
    public void BOB_OpenStore()
    {
        GO_SubMenu.SetActive(true);
        isSubMenuOpen = false;
        GO_WindowInfo.GetComponent<InfoController>().Warning(1);
    }
    /// <summary>
    /// The category comes from currentCategory, not the argument; clothesIdx only picks the item
    /// inside it.
    /// </summary>
    public void OnClickItem(int clothesIdx)
    {
        // Plays the click and hides the submenu before the part is placed, so the menu closes
        // whichever category is current.
        SC_Sounds.PlayClick();
        GO_SubMenu.SetActive(false);
        isSubMenuOpen = false;
        switch (currentCategory) {
            case 0: SetObjectPosition(GO_Eyebrow, clothesIdx); break;
            case 1: SetObjectPosition(GO_Eye, clothesIdx); break;
            case 2: SetObjectPosition(GO_Mouth, clothesIdx); break;
            case 3: SetObjectPosition(GO_FaceAdorment, clothesIdx); break;
            case 4: SetObjectPosition(GO_HairFrontBase, clothesIdx); break;
            case 5: SetObjectPosition(GO_HairBackBase, clothesIdx); break;
            case 6: SetObjectPosition(GO_HairAddBase, clothesIdx); break;
            case 7: SetObjectPosition(GO_Shirt, clothesIdx); break;
            case 8: SetObjectPosition(GO_Pants, clothesIdx); break;
            case 9: SetObjectPosition(GO_Pants, clothesIdx); break;
            case 10: SetObjectPosition(GO_PoseBase, clothesIdx); break;
            case 11: SetObjectPosition(GO_Socks, clothesIdx); break;
            case 12: SetObjectPosition(GO_Shoes, clothesIdx); break;
            case 13: SetObjectPosition(GO_AccNecklace, clothesIdx); break;
            case 14: SetObjectPosition(GO_AccEarring, clothesIdx); break;
            case 15: SetObjectPosition(GO_AccBag, clothesIdx); break;
            case 16: SetObjectPosition(GO_AccHairband, clothesIdx); break;
            case 17: SetObjectPosition(GO_AccGlass, clothesIdx); break;
        }
    }
    /// <summary>
    /// Only indices 18 to 22 get a prefab path, and each branch reads the last flag of that
    /// category's mirror list, so the list must already hold this item's flag; reading Count - 1 on
    /// an empty list throws.
    /// </summary>
    public void AddClothes(int clothesIdx, int selectedIdx, int posX, int posY, string content)
    {        
        string folder = String.Empty;
        if (clothesIdx == 18)        folder = "Prefab/Image_EtcFront";
        else if (clothesIdx == 19)  folder = "Prefab/Image_EtcBack";
        else if (clothesIdx == 20)  folder = "Prefab/Image_Pet";
        else if (clothesIdx == 21)  folder = "Prefab/Image_SpeechBubble";         
        else if (clothesIdx == 22) folder = "Prefab/Image_Font";

        // The cast needs the resource at folder to be a GameObject prefab.
        GameObject go = (GameObject)Instantiate(Resources.Load(folder), Vector3.zero, Quaternion.identity);

        if (clothesIdx == 18)
        {
            if (listMirrorEtcFront[listMirrorEtcFront.Count - 1])
            {
                // itemScale is a shared Vector2 and only its x is written here, so y keeps
                // whatever value it had last; the conversion to Vector3 sets z to 0.
                itemScale.x = -1; go.transform.localScale = itemScale;
            }
            else
            {
                itemScale.x = 1; go.transform.localScale = itemScale;
            }

            // With worldPositionStays true the world scale set above is kept, so the resulting
            // localScale depends on GO_EtcFront's scale, and LoadClothes does not set the scale
            // again for categories 18 to 22.
            go.transform.SetParent(GO_EtcFront.transform, true);
            listEtcFront.Add(go);
        }
        else if (clothesIdx == 19)
        {
            if (listMirrorEtcBack[listMirrorEtcBack.Count - 1])
            {
                itemScale.x = -1; go.transform.localScale = itemScale;
            }
            else
            {
                itemScale.x = 1; go.transform.localScale = itemScale;
            }
            // With false the local scale set above is kept as it is, whatever the parent's scale.
            go.transform.SetParent(GO_EtcBack.transform, false);
            listEtcBack.Add(go);
        }
        else if (clothesIdx == 20)
        {
            if (listMirrorPet[listMirrorPet.Count - 1])
            {
                itemScale.x = -1; go.transform.localScale = itemScale;
            }
            else
            {
                itemScale.x = 1; go.transform.localScale = itemScale;
            }

            go.transform.SetParent(GO_Pet.transform, false);
            listPet.Add(go);
        }
        else if (clothesIdx == 21)
        {
            if (listMirrorSpeechBubble[listMirrorSpeechBubble.Count - 1])
            {
                itemScale.x = -1; go.transform.localScale = itemScale;
            }
            else
            {
                itemScale.x = 1; go.transform.localScale = itemScale;
            }

            go.transform.SetParent(GO_SpeechBubble.transform, true);
            listSpeechBubble.Add(go);

            // Apply InputField
            InputField inf_Speech = go.GetComponentInChildren<InputField>();

            // get data
            itemSize.x = PD_Data[clothesIdx].Llist[selectedIdx + 1].iWidth;
            // Size and position come from entry selectedIdx + 1, the bubble's text field, so that
            // entry must be in range.
            itemSize.y = PD_Data[clothesIdx].Llist[selectedIdx + 1].iHeight;            
            // The size goes to the child InputField, not to the bubble, which LoadClothes later
            // sizes from its own entry selectedIdx.
            inf_Speech.GetComponent<RectTransform>().sizeDelta = itemSize;
            
            itemPosition.x = PD_Data[clothesIdx].Llist[selectedIdx + 1].iXPosition;
            itemPosition.y = PD_Data[clothesIdx].Llist[selectedIdx + 1].iYPosition;
            inf_Speech.transform.localPosition = itemPosition;

            // The field gets the same x scale as its bubble, so a mirrored bubble (-1) holds a
            // field at -1 as well and -1 × -1 gives +1 in world space, which keeps the text
            // unmirrored.
            inf_Speech.transform.localScale = itemScale;

            // Restores the text passed in, such as the saved wording of a loaded bubble.
            go.GetComponentInChildren<InputField>().text = content;

            // The entry's sCode holds an HTML colour string; the parse result is not checked, so
            // the Text gets whatever color_Text holds afterwards.
            string cString = PD_Data[clothesIdx].Llist[selectedIdx + 1].sCode;
            ColorUtility.TryParseHtmlString(cString, out color_Text);
            inf_Speech.GetComponentInChildren<Text>().color = color_Text;
        }
        else if (clothesIdx == 22)   // Fonts
        {
            if (listMirrorFont[listMirrorFont.Count - 1])
            {
                itemScale.x = -1;
                go.transform.localScale = itemScale;
            }
            else
            {
                itemScale.x = 1; go.transform.localScale = itemScale;
            }

            go.transform.SetParent(GO_Font.transform, true);
            listFont.Add(go);
        }

        // Called with selectedIdx, not selectedIdx + 1, so the object itself is set up from the
        // bubble's own entry.
        LoadClothes(go, clothesIdx, selectedIdx, posX, posY);
    }

    /// <summary>
    /// Must be called before AddClothes(21, ...) so that the flag AddClothes reads last belongs to
    /// the new bubble.
    /// </summary>
    public void AddSpeechBubbleFlip(bool flip)
    {
        listMirrorSpeechBubble.Add(flip);
    }
#endregion
    /// <summary>
    /// Sizes, places, layers and skins an instantiated item from
    /// PD_Data[clothesIdx].Llist[selectedIdx]; itemCode needs at least 5 characters, and at least
    /// 6 for categories 3 and 10.
    /// </summary>
    public void LoadClothes(GameObject go, int clothesIdx, int selectedIdx, int posX, int posY)
    {        
        // GetComponent calls below need a RectTransform, Image and Animator on go, plus a
        // BoxCollider2D for the categories that update it.
        string itemCode = PD_Data[clothesIdx].Llist[selectedIdx].sCode;
        string folder = string.Empty;

        // Change Size
        itemSize.x = PD_Data[clothesIdx].Llist[selectedIdx].iWidth;
        itemSize.y = PD_Data[clothesIdx].Llist[selectedIdx].iHeight;
        go.GetComponent<RectTransform>().sizeDelta = itemSize;

        // Covers categories 6 to 12 and 15 to 22; 0 to 5, 13 and 14 keep the collider the prefab
        // came with.
        if (clothesIdx > 5 && clothesIdx != 13 && clothesIdx != 14)
        {
            // Change B2D Size
            colliderSize.x = PD_Data[clothesIdx].Llist[selectedIdx].iWidthCollider;
            colliderSize.y = PD_Data[clothesIdx].Llist[selectedIdx].iHeightCollider;
            go.GetComponent<BoxCollider2D>().size = colliderSize;

            // Change B2D Offset
            colliderOffset.x = PD_Data[clothesIdx].Llist[selectedIdx].iOffsetX;
            colliderOffset.y = PD_Data[clothesIdx].Llist[selectedIdx].iOffsetY;
            go.GetComponent<BoxCollider2D>().offset = colliderOffset;
        }
        
        itemPosition.x = posX;
        itemPosition.y = posY;
        // z gives a fixed depth per category; for example, a socks item (11) placed at (120, -40)
        // ends at localPosition (120, -40, 1), and unlisted categories 0 to 5, 13 and 14 get 0.
        switch (clothesIdx)
        {
            case 11: itemPosition.z = 1; break;
            case 12: itemPosition.z = 2; break;
            case 8:
            case 9: itemPosition.z = 3; break;
            case 7: itemPosition.z = 4; break;
            case 10: itemPosition.z = 5; break;
            case 15: itemPosition.z = 6; break;
            case 6: itemPosition.z = 7; break;
            case 16: itemPosition.z = 8; break;
            case 17: itemPosition.z = 9; break;
            // 18 to 22 leave z untouched, so it keeps the value left in the shared itemPosition by
            // the previous call.
            case 18:
            case 19:
            case 20:
            case 21:
            case 22: break;
            default: itemPosition.z = 0; break;
        }
        go.transform.localPosition = itemPosition;

        // Parents
        if (clothesIdx < 18)
        {
            // A true flag for the category gives an x scale of -1, which mirrors the item;
            // partMirrorFlags needs at least 18 entries.
            if (partMirrorFlags[clothesIdx])
            {
                itemScale.x = -1f; go.transform.localScale = itemScale;
            }
            else
            {
                itemScale.x = 1f; go.transform.localScale = itemScale;
            }
        }
        // Each call appends four new trigger entries, so calling LoadClothes twice on the same
        // object registers each handler twice.
        if (clothesIdx >= 18 && clothesIdx <= 22)
        {
            EventTrigger et = go.GetComponent<EventTrigger>();

            EventTrigger.Entry entry0 = new EventTrigger.Entry();
            EventTrigger.Entry entry1 = new EventTrigger.Entry();
            EventTrigger.Entry entry2 = new EventTrigger.Entry();
            EventTrigger.Entry entry3 = new EventTrigger.Entry();

            entry0.eventID = EventTriggerType.PointerDown;
            entry0.callback.AddListener(ForwardPointerDown);
            et.triggers.Add(entry0);

            entry1.eventID = EventTriggerType.PointerUp;
            entry1.callback.AddListener(OnItemPointerUp);
            et.triggers.Add(entry1);

            entry2.eventID = EventTriggerType.BeginDrag;
            entry2.callback.AddListener(OnItemDragBegin);
            et.triggers.Add(entry2);

            entry3.eventID = EventTriggerType.Drag;
            entry3.callback.AddListener(OnItemDrag);
            et.triggers.Add(entry3);
        }

        // 65 is 'A' in ASCII, so the folder letter is 'A' plus the category; for example, category
        // 7 loads from "Images/H/" and category 20 animations from "ImagesAni/U/".
        int Ascii = 65;
        int spriteIndex = 0;

        // The fifth character of the item code picks the asset type: "0" means a still sprite,
        // anything else an animator controller under ImagesAni with the same name.
        if (itemCode.Substring(4, 1) == "0")
        {
            // Clears any controller the prefab carried before a still sprite is assigned.
            go.GetComponent<Animator>().runtimeAnimatorController = null;
            if (clothesIdx == 18)
            {                
                // If no sprite name matches, spriteIndex stays 0 and the first sprite is used, so the
                // array must not be empty.
                for (int i = 0; i <= (etcFrontSprites.Length - 1); i++)
                {
                    if (itemCode == etcFrontSprites[i].name)
                    {
                        spriteIndex = i; break;
                    }
                }
                go.GetComponent<Image>().sprite = etcFrontSprites[spriteIndex];
            }
            else if (clothesIdx == 19)
            {                
                for (int i = 0; i <= (etcBackSprites.Length - 1); i++)
                {
                    if (itemCode == etcBackSprites[i].name)
                    {
                        spriteIndex = i; break;
                    }
                }
                go.GetComponent<Image>().sprite = etcBackSprites[spriteIndex];
            }
            else if (clothesIdx == 20)
            {
                for (int i = 0; i <= (petSprites.Length - 1); i++)
                {
                    if (itemCode == petSprites[i].name)
                    {
                        spriteIndex = i; break;
                    }
                }
                go.GetComponent<Image>().sprite = petSprites[spriteIndex];                
            }
            else if (clothesIdx == 22)
            {
                for (int i = 0; i <= (fontSprites.Length - 1); i++)
                {
                    if (itemCode == fontSprites[i].name)
                    {
                        spriteIndex = i; break;
                    }
                }
                go.GetComponent<Image>().sprite = fontSprites[spriteIndex];
            }
            else
            {
                // Category 21 and categories 0 to 17 reach this branch; Resources.Load returns
                // null when no sprite has that path, which leaves the Image without a sprite.
                folder = $"Images/{(char)(Ascii + clothesIdx)}/";
                go.GetComponent<Image>().sprite = Resources.Load<Sprite>(folder + itemCode);                
            }               
        }
        else
        {            
            folder = $"ImagesAni/{(char)(Ascii + clothesIdx)}/";
            go.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>(folder + itemCode);
        }
        // The object is activated only after its size, position, handlers and art are in place.
        go.SetActive(true);

        // Sibling order sets UI draw order, later siblings drawing on top: a sixth character "D"
        // puts the face adornment just above the body, anything else just below the socks.
        if (clothesIdx == 3)
        {
            if (itemCode.Substring(5, 1) == "D")
            {
                GO_FaceAdorment.transform.SetSiblingIndex(GO_Body.transform.GetSiblingIndex() + 1);
            }
            else
            {
                GO_FaceAdorment.transform.SetSiblingIndex(GO_Socks.transform.GetSiblingIndex() - 1);
            }
        }
        else if (clothesIdx == 7 || clothesIdx == 12 || clothesIdx == 13)
        {
            // Shirt, shoes and necklace changes can alter their relative order, so AdjustLayer
            // runs after each of them.
            AdjustLayer();
        }

        // With its colour index at 0, each hair slot goes plain white and hides its line and
        // accessory layers; otherwise ApplyHairColor gets slot 0 (front), 1 (back) or 2 (added).
        if (clothesIdx == 4)
        {
            if (hairFrontColorIndex == 0)
            {
                GO_HairFrontBase.GetComponent<Image>().color = Color.white;
                GO_HairFrontLine.GetComponent<Animator>().runtimeAnimatorController = null;
                GO_HairFrontAcc.GetComponent<Animator>().runtimeAnimatorController = null;
                GO_HairFrontLine.SetActive(false);
                GO_HairFrontAcc.SetActive(false);
            }
            else
            {
                ApplyHairColor(0, itemCode, GO_HairFrontBase, GO_HairFrontLine, GO_HairFrontAcc);
            }
        }
        else if (clothesIdx == 5)
        {
            if (hairBackColorIndex == 0)
            {
                GO_HairBackBase.GetComponent<Image>().color = Color.white;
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
        else if (6 == clothesIdx)
        {
            if (hairAddColorIndex == 0)
            {
                GO_HairAddBase.GetComponent<Image>().color = Color.white;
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
        else if (10 == clothesIdx)
        {
            // A sixth character "O" makes the pose plain white with its line hidden; any other
            // code gets its line from ApplyPoseLine.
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
    /// The category comes from currentCategory; the clothesIdx argument is only passed on to
    /// SetObjectPosition.
    /// </summary>
    public void OnClickMenu(int clothesIdx)
    {
        // Shows the submenu and clears isSubMenuOpen before the limit check, so both happen even
        // when no item is created.
        GO_SubMenu.SetActive(true);
        isSubMenuOpen = false;        
        if (currentCategory == -50 && listEtcFront.Count > maxItemCount - 1 || (currentCategory == -128 && listEtcBack.Count > maxItemCount || (currentCategory == 80 && listPet.Count > maxItemCount - 1 || (currentCategory == 93 && listSpeechBubble.Count > maxItemCount - 1 || currentCategory == -117 && listFont.Count > maxItemCount - 1))))
        {
            // On a full list the limit message is shown and the method returns before the click
            // sound and before any object is instantiated.
            GO_WindowInfo.GetComponent<InfoController>().LimitItemMaxcount(maxItemCount);
            return;
        }
        SC_Sounds.PlayClick();

        string folder = String.Empty;
        if (currentCategory == 83) folder = "https://www.amazon.fr/dp/";
        else if (currentCategory == -81) folder = "0";
        else if (currentCategory == -21) folder = "button share is icon";
        else if (currentCategory == -35) folder = "android.content.Intent";
        else if (currentCategory == 16) folder = "Are you sure you want to delete the data?";

        GameObject go = (GameObject)Instantiate(Resources.Load(folder), Vector3.zero, Quaternion.identity);

        if (currentCategory == 22)
        {
            go.transform.SetParent(GO_EtcFront.transform, false);
            listEtcFront.Add(go);
        }
        else if (currentCategory == -92)
        {
            go.transform.SetParent(GO_EtcBack.transform, false);
            listEtcBack.Add(go);
        }
        else if (currentCategory == -32)
        {
            go.transform.SetParent(GO_Pet.transform, true);
            listPet.Add(go);
        }
        else if (currentCategory == 120)
        {
            go.transform.SetParent(GO_SpeechBubble.transform, false);
            listSpeechBubble.Add(go);
        }
        else if (currentCategory == 51)
        {
            go.transform.SetParent(GO_Font.transform, false);
            listFont.Add(go);
        }
        
        // RenameCurrentItems runs after the new object is in its list, so it sees the updated count.
        RenameCurrentItems();
        // The new object is positioned through SetObjectPosition with the clothesIdx argument,
        // while its parent and list come from currentCategory.
        SetObjectPosition(go, clothesIdx);
    }

    // Tween callbacks
    void OnFullScreenMoveComplete() { InitProcess(); }
    void OnPhotoModeMoveComplete() { StartCoroutine(CaptureScreen()); }
    void OnSaveLoadMoveComplete() { StartCoroutine(InitMenuAfterDelay()); }
    void OnToggleMenuMoveComplete() { StartCoroutine(ToggleMenuClothesDelayed()); }

    // Asked only by AutoMoveLoop, which nothing starts; no animation state is kept to answer it from.
    bool IsAnimationReady(string stateName) { throw new NotSupportedException(); }
}
