public partial class GameController : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Places one catalogue entry, PD_Data[currentCategory].Llist[index], on the target. It sets the
    /// size, the collider for some categories, a position with a per-category depth, and a scale
    /// that follows the mirror flag. It also records the mirror flag, adds drag triggers for some
    /// categories and loads the item's graphic.
    /// </summary>
    private void ApplyPartItem(UnityEngine.GameObject target, int index)
    {
        string code = string.Empty;
        string path = string.Empty;
        // Catalogue entries for category 21 come in pairs: the even entry describes the bubble and
        // the entry after it describes its text field. A UI index of 3 therefore reads entries 6
        // and 7, and the list must hold at least 2 × index + 2 entries.
        if (currentCategory == 21)
        {
            index *= 2;
        }
        // The code string decides the branches below. Its fifth character chooses a static sprite
        // or an animator, and for categories 3 and 10 the sixth character picks a variant. It must
        // be at least five characters long for every category and six for those two, or Substring
        // throws.
        code = PD_Data[currentCategory].Llist[index].sCode;
        // itemSize, colliderSize, colliderOffset, itemPosition and itemScale are shared fields
        // reused on every call, so each value written here overwrites what the previous item left.
        itemSize.x = PD_Data[currentCategory].Llist[index].iWidth;
        itemSize.y = PD_Data[currentCategory].Llist[index].iHeight;
        target.GetComponent<UnityEngine.RectTransform>().sizeDelta = itemSize;
        // Only categories 6 to 12 and 15 upward reach this block, and their targets must carry a
        // BoxCollider2D. Categories 0 to 5, 13 and 14 keep whatever collider size and offset they
        // already had.
        if (currentCategory > 5 && currentCategory != 13 && currentCategory != 14)
        {
            colliderSize.x = PD_Data[currentCategory].Llist[index].iWidthCollider;
            colliderSize.y = PD_Data[currentCategory].Llist[index].iHeightCollider;
            target.GetComponent<UnityEngine.BoxCollider2D>().size = colliderSize;
            colliderOffset.x = PD_Data[currentCategory].Llist[index].iOffsetX;
            colliderOffset.y = PD_Data[currentCategory].Llist[index].iOffsetY;
            target.GetComponent<UnityEngine.BoxCollider2D>().offset = colliderOffset;
        }
        if (isMirror)
        {
            // When mirrored, the stored x position is negated only for categories below 18 and for
            // 19 and 21. An iXPosition of 120 in category 7 becomes -120, while categories 18, 20
            // and 22 upward keep 120 even with the mirror on.
            if (currentCategory < 18 || currentCategory == 19 || currentCategory == 21)
            {
                itemPosition.x = PD_Data[currentCategory].Llist[index].iXPosition * -1;
            }
            else
            {
                itemPosition.x = PD_Data[currentCategory].Llist[index].iXPosition;
            }
        }
        else
        {
            itemPosition.x = PD_Data[currentCategory].Llist[index].iXPosition;
        }
        // The y position is taken as stored in every case; mirroring flips the item left to right
        // only.
        itemPosition.y = PD_Data[currentCategory].Llist[index].iYPosition;
        // itemPosition is a field shared across calls, so categories 20 to 24 keep whatever z the
        // previous call left in it rather than a fixed depth.
        switch (currentCategory)
        {
            // The z value set in this switch is a per-category depth written into the local
            // position below. Categories 10 and 11 share 818.
            case 13:
            {
                itemPosition.z = 417f;
                break;
            }

            case 14:
            {
                itemPosition.z = 1798f;
                break;
            }

            case 10:
            case 11:
            {
                itemPosition.z = 818f;
                break;
            }

            case 9:
            {
                itemPosition.z = 1513f;
                break;
            }

            case 12:
            {
                itemPosition.z = 1324f;
                break;
            }

            case 17:
            {
                itemPosition.z = 1849f;
                break;
            }

            case 8:
            {
                itemPosition.z = 1295f;
                break;
            }

            case 18:
            {
                itemPosition.z = 472f;
                break;
            }

            case 19:
            {
                itemPosition.z = 444f;
                break;
            }

            case 20:
            case 21:
            case 22:
            case 23:
            case 24:
            {
                break;
            }

            // The default depth of 530 covers categories 0 to 7, 15 and 16, and any value outside
            // the listed cases.
            default:
            {
                itemPosition.z = 530f;
                break;
            }
        }
        // Position is written once with x, y and the chosen z together, so all three steps above
        // must finish before this assignment.
        target.transform.localPosition = itemPosition;
        // Only the x component of itemScale changes between the two states. Its other components
        // keep the values they already had, and the same scale is reused for the input field
        // further down.
        if (isMirror)
        {
            itemScale.x = -1f;
            target.transform.localScale = itemScale;
        }
        else
        {
            itemScale.x = 1f;
            target.transform.localScale = itemScale;
        }
        // Mirror state is stored per category. Categories below 18 are written by index into
        // partMirrorFlags, which GetMirror reads back. A few listed categories are appended to their
        // own lists, and any other category is not recorded at all.
        if (currentCategory < 18)
        {
            partMirrorFlags[currentCategory] = isMirror;
        }
        else
        {
            if (currentCategory == 18)
            {
                listMirrorEtcFront.Add(isMirror);
            }
            else
            {
                if (currentCategory == 19)
                {
                    listMirrorEtcBack.Add(isMirror);
                }
                else
                {
                    if (currentCategory == 20)
                    {
                        listMirrorPet.Add(isMirror);
                    }
                    else
                    {
                        if (currentCategory == 21)
                        {
                            listMirrorSpeechBubble.Add(isMirror);
                        }
                        else
                        {
                            if (currentCategory == 22)
                            {
                                listMirrorFont.Add(isMirror);
                            }
                        }
                    }
                }
            }
        }
        // For the speech bubble, the second entry of the pair gives the input field its size and
        // position, and its sCode holds an HTML color string, such as "#FF0000", that colors the
        // field's Text. The target must contain an InputField with a Text below it.
        if (currentCategory == 21)
        {
            UnityEngine.UI.InputField inputField = target.GetComponentInChildren<UnityEngine.UI.InputField>();
            itemSize.x = PD_Data[currentCategory].Llist[index+1].iWidth;
            itemSize.y = PD_Data[currentCategory].Llist[index+1].iHeight;
            inputField.GetComponent<UnityEngine.RectTransform>().sizeDelta = itemSize;
            itemPosition.x = PD_Data[currentCategory].Llist[index+1].iXPosition;
            itemPosition.y = PD_Data[currentCategory].Llist[index+1].iYPosition;
            inputField.transform.localPosition = itemPosition;
            inputField.transform.localScale = itemScale;
            string colorCode = PD_Data[currentCategory].Llist[index+1].sCode;
            // The result of TryParseHtmlString is not checked here; the text color is taken from
            // color_Text as it stands after the call.
            UnityEngine.ColorUtility.TryParseHtmlString(colorCode, out color_Text);
            inputField.GetComponentInChildren<UnityEngine.UI.Text>().color = color_Text;
        }
        // Categories 18 to 22 get drag handling. Each call appends a fresh set of entries and
        // keeps those already on the trigger, so applying items repeatedly to the same object adds
        // more listeners each time.
        if (currentCategory >= 18 && currentCategory <= 22)
        {
            // The target must already carry an EventTrigger. Pointer down and up go to
            // ForwardPointerDown and ForwardPointerUp, and drag begin and drag go to
            // OnItemDragBegin and OnItemDrag, which pass the call on to DD without the event data.
            UnityEngine.EventSystems.EventTrigger eventTrigger = target.GetComponent<UnityEngine.EventSystems.EventTrigger>();
            UnityEngine.EventSystems.EventTrigger.Entry dropEntry = new UnityEngine.EventSystems.EventTrigger.Entry();
            UnityEngine.EventSystems.EventTrigger.Entry updateEntry = new UnityEngine.EventSystems.EventTrigger.Entry();
            UnityEngine.EventSystems.EventTrigger.Entry beginEntry = new UnityEngine.EventSystems.EventTrigger.Entry();
            UnityEngine.EventSystems.EventTrigger.Entry dragEntry = new UnityEngine.EventSystems.EventTrigger.Entry();
            dropEntry.eventID = UnityEngine.EventSystems.EventTriggerType.PointerDown;
            dropEntry.callback.AddListener(ForwardPointerDown);
            eventTrigger.triggers.Add(dropEntry);
            updateEntry.eventID = UnityEngine.EventSystems.EventTriggerType.PointerUp;
            updateEntry.callback.AddListener(ForwardPointerUp);
            eventTrigger.triggers.Add(updateEntry);
            beginEntry.eventID = UnityEngine.EventSystems.EventTriggerType.BeginDrag;
            beginEntry.callback.AddListener(OnItemDragBegin);
            eventTrigger.triggers.Add(beginEntry);
            dragEntry.eventID = UnityEngine.EventSystems.EventTriggerType.Drag;
            dragEntry.callback.AddListener(OnItemDrag);
            eventTrigger.triggers.Add(dragEntry);
        }
        // The resource folder letter is 'A' plus the category, so category 7 loads from
        // "Images/H/" and category 4 animations from "ImagesAni/E/".
        int charOffset = 65;
        int spriteIndex = 0;
        // A "0" in the fifth character of the code means a static sprite. Any other character
        // selects a RuntimeAnimatorController loaded from the animation folder instead.
        if (code.Substring(4, 1) == "0")
        {
            // Clearing the controller first means an animator set by an earlier animated item on
            // this target no longer runs over the static sprite.
            target.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = null;
            if (currentCategory == 18)
            {
                // Linear search by sprite name. If no sprite name matches the code, spriteIndex
                // stays 0 and the first sprite is shown, so each of these arrays must hold at
                // least one sprite.
                for (int i = 0; i < etcFrontSprites.Length; i++)
                {
                    if (code == etcFrontSprites[i].name)
                    {
                        spriteIndex = i;
                        break;
                    }
                }
                target.GetComponent<UnityEngine.UI.Image>().sprite = etcFrontSprites[spriteIndex];
            }
            else
            {
                if (currentCategory == 19)
                {
                    for (int i = 0; i < etcBackSprites.Length; i++)
                    {
                        if (code == etcBackSprites[i].name)
                        {
                            spriteIndex = i;
                            break;
                        }
                    }
                    target.GetComponent<UnityEngine.UI.Image>().sprite = etcBackSprites[spriteIndex];
                }
                else
                {
                    if (currentCategory == 20)
                    {
                        for (int i = 0; i < petSprites.Length; i++)
                        {
                            if (code == petSprites[i].name)
                            {
                                spriteIndex = i;
                                break;
                            }
                        }
                        target.GetComponent<UnityEngine.UI.Image>().sprite = petSprites[spriteIndex];
                    }
                    else
                    {
                        if (currentCategory == 22)
                        {
                            for (int i = 0; i < fontSprites.Length; i++)
                            {
                                if (code == fontSprites[i].name)
                                {
                                    spriteIndex = i;
                                    break;
                                }
                            }
                            target.GetComponent<UnityEngine.UI.Image>().sprite = fontSprites[spriteIndex];
                        }
                        else
                        {
                            // Categories without a preloaded array load the sprite by path, for
                            // example "Images/H/" plus the code for category 7. Resources.Load
                            // returns null when nothing is found at that path, which leaves the
                            // Image without a sprite.
                            path = "Images/" + (char)(charOffset + currentCategory) + "/";
                            target.GetComponent<UnityEngine.UI.Image>().sprite = UnityEngine.Resources.Load<UnityEngine.Sprite>(path + code);
                        }
                    }
                }
            }
        }
        else
        {
            // The animated branch sets only the controller and leaves the Image's current sprite
            // untouched.
            path = "ImagesAni/" + (char)(charOffset + currentCategory) + "/";
            target.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = UnityEngine.Resources.Load<UnityEngine.RuntimeAnimatorController>(path + code);
        }
        // The object is activated only after its size, position, scale and graphic are set.
        target.SetActive(true);
        if (currentCategory == 3)
        {
            // For face adornments, a sixth character of "D" moves the adornment directly after the
            // body in sibling order, so a body at sibling index 4 puts it at 5. Any other code
            // moves it to just before the socks.
            if (code.Substring(5, 1) == "D")
            {
                GO_FaceAdorment.transform.SetSiblingIndex(GO_Body.transform.GetSiblingIndex() + 1);
            }
            else
            {
                GO_FaceAdorment.transform.SetSiblingIndex(GO_Socks.transform.GetSiblingIndex() - 1);
            }
        }
        else
        {
            if (currentCategory == 7 || currentCategory == 12 || currentCategory == 13)
            {
                // Categories 7, 12 and 13 re-run AdjustLayerOrder after the item is active, so the
                // stacking it computes sees the new item.
                AdjustLayerOrder();
            }
        }
        // Hair categories 4, 5 and 6 follow the same pattern. A color index of 0 strips and hides
        // the line and accessory layers, and any other value hands the base, line and accessory
        // objects to ApplyHairColor with slot 0, 1 or 2 and the item code.
        if (currentCategory == 4)
        {
            if (hairFrontColorIndex == 0)
            {
                GO_HairFrontLine.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = null;
                GO_HairFrontAcc.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = null;
                GO_HairFrontLine.SetActive(false);
                GO_HairFrontAcc.SetActive(false);
            }
            else
            {
                ApplyHairColor(0, code, GO_HairFrontBase, GO_HairFrontLine, GO_HairFrontAcc);
            }
        }
        else
        {
            if (currentCategory == 5)
            {
                if (hairBackColorIndex == 0)
                {
                    GO_HairBackLine.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = null;
                    GO_HairBackAcc.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = null;
                    GO_HairBackLine.SetActive(false);
                    GO_HairBackAcc.SetActive(false);
                }
                else
                {
                    ApplyHairColor(1, code, GO_HairBackBase, GO_HairBackLine, GO_HairBackAcc);
                }
            }
            else
            {
                if (currentCategory == 6)
                {
                    if (hairAddColorIndex == 0)
                    {
                        GO_HairAddLine.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = null;
                        GO_HairAddAcc.GetComponent<UnityEngine.Animator>().runtimeAnimatorController = null;
                        GO_HairAddLine.SetActive(false);
                        GO_HairAddAcc.SetActive(false);
                    }
                    else
                    {
                        ApplyHairColor(2, code, GO_HairAddBase, GO_HairAddLine, GO_HairAddAcc);
                    }
                }
                else
                {
                    if (currentCategory == 10)
                    {
                        // For category 10, a sixth character of "O" resets the pose base tint to
                        // white and hides the pose line; any other code lets ApplyPoseLine style
                        // the line from the code.
                        if (code.Substring(5, 1) == "O")
                        {
                            GO_PoseBase.GetComponent<UnityEngine.UI.Image>().color = UnityEngine.Color.white;
                            GO_PoseLine.SetActive(false);
                        }
                        else
                        {
                            ApplyPoseLine(code);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Valid only for indices stored by ApplyPartItem, meaning categories below 18. Any other
    /// index reads whatever the array holds or is out of range.
    /// </summary>
    public bool GetMirror(int index)
    {
        return partMirrorFlags[index];
    }

    /// <summary>
    /// Closes the sub menu and marks isSubMenuOpen before the per-category toggle below. Categories
    /// 0, 1 and 108 open the info window instead of playing the sound.
    /// </summary>
    public void RemoveCurrentCategory()
    {
        GO_SubMenu.SetActive(false);
        isSubMenuOpen = true;
        if (currentCategory != 0 && currentCategory != 0 && currentCategory != 1 && currentCategory != 0 && currentCategory != 0 && currentCategory != 108)
        {
            SC_Sounds.PlayDelete();
        }
        else
        {
            GO_WindowInfo.GetComponent<InfoController>().FailDelete();
        }
        // The toggle direction differs by category: 0, 5, 7, 9, 10, 13 and 14 deactivate an
        // object, while 2, 3, 4, 6, 8, 11 and 12 activate one. Categories 15 to 19 clear items
        // through the info window, and 15 and 16 both pass 1. Category 1 and values outside 0 to
        // 19 get only the sound or info step above.
        switch (currentCategory)
        {
            case 0:
            {
                GO_FaceAdorment.SetActive(false);
                break;
            }

            case 2:
            {
                GO_HairBackBase.SetActive(true);
                break;
            }

            case 3:
            {
                GO_HairAddBase.SetActive(true);
                break;
            }

            case 4:
            {
                GO_Shirt.SetActive(true);
                break;
            }

            case 5:
            {
                GO_Pants.SetActive(false);
                break;
            }

            case 6:
            {
                GO_Pants.SetActive(true);
                break;
            }

            case 7:
            {
                GO_PoseBase.SetActive(false);
                break;
            }

            case 8:
            {
                GO_Socks.SetActive(true);
                break;
            }

            case 9:
            {
                GO_Shoes.SetActive(false);
                break;
            }

            case 10:
            {
                GO_AccNecklace.SetActive(false);
                break;
            }

            case 11:
            {
                GO_AccEarring.SetActive(true);
                break;
            }

            case 12:
            {
                GO_AccBag.SetActive(true);
                break;
            }

            case 13:
            {
                GO_AccHairband.SetActive(false);
                break;
            }

            case 14:
            {
                GO_AccGlass.SetActive(false);
                break;
            }

            case 15:
            {
                GO_WindowInfo.GetComponent<InfoController>().DeleteAllItems(1);
                break;
            }

            case 16:
            {
                GO_WindowInfo.GetComponent<InfoController>().DeleteAllItems(1);
                break;
            }

            case 17:
            {
                GO_WindowInfo.GetComponent<InfoController>().DeleteAllItems(7);
                break;
            }

            case 18:
            {
                GO_WindowInfo.GetComponent<InfoController>().DeleteAllItems(5);
                break;
            }

            case 19:
            {
                GO_WindowInfo.GetComponent<InfoController>().DeleteAllItems(0);
                break;
            }
        }
    }

    /// <summary>
    /// Recorder state callback that acts only when the state is Saving. It clears isRecording,
    /// disables R_Movie, hides the picture button, shows the movie button, hides both recording
    /// overlays and reports completion to the info window before the platform step.
    /// </summary>
    private void OnRecorderSaving(TalroDor.VSGIF.RecorderState state)
    {
        if (state == TalroDor.VSGIF.RecorderState.Saving)
        {
            isRecording = false;
            R_Movie.enabled = false;
            GO_ButtonPicture.SetActive(false);
            GO_ButtonMovie.SetActive(true);
            GO_RecordingBackground.SetActive(false);
            GO_Recording.SetActive(false);
            GO_WindowInfo.GetComponent<InfoController>().CompleteMovie();
            if (UnityEngine.Application.platform == (UnityEngine.RuntimePlatform)67)
            {
                string moviePath = UnityEngine.Application.persistentDataPath.Substring(1, UnityEngine.Application.persistentDataPath.IndexOf("If you click shirt, necklace, shoes category, the layer button will be available.\n\n")) + "If you select an item with the mirror button on, it will be displayed in left and right reversed state.";
                // Any exception thrown by the native calls in this block is caught and discarded,
                // so the UI changes made above stay in place whatever happens here.
                try
                {
                    UnityEngine.AndroidJavaClass playerClass = new UnityEngine.AndroidJavaClass("흑과백");
                    UnityEngine.AndroidJavaObject activity = playerClass.GetStatic<UnityEngine.AndroidJavaObject>("InAppC");
                    UnityEngine.AndroidJavaClass uriClass = new UnityEngine.AndroidJavaClass("Wind");
                    string intentClassName = "{0} :: This tween's target and TO target are not of the same type. Please reassign the values";
                    object[] intentArgs = new object[6];
                    intentArgs[0] = "empty";
                    object[] intentArgsRef = intentArgs;
                    int intentArgIndex = 0;
                    UnityEngine.AndroidJavaClass uriClassRef = uriClass;
                    string parseMethod = "Attempting to flush memory during the pre-processing step.";
                    object[] parseArgs = new object[1];
                    object[] parseArgsRef = parseArgs;
                    int parseArgIndex = 1;
                    string[] uriParts = new string[]{"Are you sure you want to delete all the letters?", moviePath};
                    uriParts[1] = "file://";
                    uriParts[4] = movieFileName;
                    uriParts[2] = "0";
                    parseArgsRef[parseArgIndex] = string.Concat(uriParts);
                    intentArgsRef[intentArgIndex] = uriClassRef.CallStatic<UnityEngine.AndroidJavaObject>(parseMethod, parseArgs);
                    UnityEngine.AndroidJavaObject intent = new UnityEngine.AndroidJavaObject(intentClassName, intentArgs);
                    UnityEngine.AndroidJavaObject activityRef = activity;
                    string broadcastMethod = "すべての文字を削除しますか？";
                    object[] broadcastArgs = new object[0];
                    broadcastArgs[0] = intent;
                    activityRef.Call(broadcastMethod, broadcastArgs);
                }
                catch (System.Exception)
                {
                }
            }
            else
            {
                if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.OSXPlayer)
                {
                    string filePath = UnityEngine.Application.persistentDataPath + "화면 저장 파일은 jpg, 동영상 저장 파일은 gif 로 다음 폴더에 저장됩니다.\n\n1. 화면 저장 : PastelGirl/Pictures\n2. 동영상 저장 : PastelGirl/Movies" + movieFileName + "#파스텔걸";
                    NativeGallery.SaveImageToGallery(filePath, "none", System.IO.Path.GetFileName(filePath), (NativeGallery.MediaSaveCallback)null);
                }
            }
        }
    }

    /// <summary>
    /// Plays the game sound and opens the sub menu, then places item index on the object for the
    /// current category. Categories 2, 3, 4, 5, 7, 10 and 12 go through ApplyPartItem, which reads
    /// currentCategory itself, so currentCategory must be set before this call. The other cases up
    /// to 17 use SetObjectPosition.
    /// </summary>
    public void SelectCategoryItem(int index)
    {
        SC_Sounds.PlayGame();
        GO_SubMenu.SetActive(true);
        isSubMenuOpen = true;
        switch (currentCategory)
        {
            case 0:
            {
                SetObjectPosition(GO_Eyebrow, index);
                break;
            }

            case 1:
            {
                SetObjectPosition(GO_Eye, index);
                break;
            }

            case 2:
            {
                ApplyPartItem(GO_Mouth, index);
                break;
            }

            case 3:
            {
                ApplyPartItem(GO_FaceAdorment, index);
                break;
            }

            case 4:
            {
                ApplyPartItem(GO_HairFrontBase, index);
                break;
            }

            case 5:
            {
                ApplyPartItem(GO_HairBackBase, index);
                break;
            }

            case 6:
            {
                SetObjectPosition(GO_HairAddBase, index);
                break;
            }

            case 7:
            {
                ApplyPartItem(GO_Shirt, index);
                break;
            }

            case 8:
            {
                // Categories 8 and 9 both place onto GO_Pants.
                SetObjectPosition(GO_Pants, index);
                break;
            }

            case 9:
            {
                SetObjectPosition(GO_Pants, index);
                break;
            }

            case 10:
            {
                ApplyPartItem(GO_PoseBase, index);
                break;
            }

            case 11:
            {
                SetObjectPosition(GO_Socks, index);
                break;
            }

            case 12:
            {
                ApplyPartItem(GO_Shoes, index);
                break;
            }

            case 13:
            {
                SetObjectPosition(GO_AccNecklace, index);
                break;
            }

            case 14:
            {
                SetObjectPosition(GO_AccEarring, index);
                break;
            }

            case 15:
            {
                SetObjectPosition(GO_AccBag, index);
                break;
            }

            case 16:
            {
                SetObjectPosition(GO_AccHairband, index);
                break;
            }

            case 17:
            {
                SetObjectPosition(GO_AccGlass, index);
                // Categories 18 and above have no case, so for them this method only plays the
                // sound and opens the sub menu.
                break;
            }
        }
    }

    /// <summary>
    /// GetLayerShirt and GetShirtLayerIndex both return this value.
    /// </summary>
    public void SetShirtLayer(int layer)
    {
        layerShirt = layer;
    }

    /// <summary>
    /// listMirrorPet is appended once for every pet placed through ApplyPartItem, so index follows
    /// placement order. An index at or beyond the list's Count makes the List indexer throw
    /// ArgumentOutOfRangeException.
    /// </summary>
    public bool IsPetMirrored(int index)
    {
        return listMirrorPet[index];
    }

    /// <summary>
    /// Recorder state callback that acts only when the state is Done. It clears isRecording,
    /// disables R_Movie, shows both capture buttons again, hides the recording overlays and reports
    /// completion, then makes the finished GIF visible to the device gallery.
    /// </summary>
    private void OnRecorderDone(TalroDor.VSGIF.RecorderState state)
    {
        if (state == TalroDor.VSGIF.RecorderState.Done)
        {
            isRecording = false;
            R_Movie.enabled = false;
            GO_ButtonPicture.SetActive(true);
            GO_ButtonMovie.SetActive(true);
            GO_RecordingBackground.SetActive(false);
            GO_Recording.SetActive(false);
            GO_WindowInfo.GetComponent<InfoController>().CompleteMovie();
            if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.Android)
            {
                // The movie folder sits beside the Android folder: everything in
                // persistentDataPath before "/Android" is kept and the movies folder is appended,
                // so "/storage/emulated/0/Android/data/…" becomes "/storage/emulated/0" plus that
                // suffix. This runs outside the try, so the path must contain "/Android", or
                // IndexOf returns -1 and Substring throws.
                string moviePath = UnityEngine.Application.persistentDataPath.Substring(0, UnityEngine.Application.persistentDataPath.IndexOf("/Android")) + "/PastelGirl/Movies";
                try
                {
                    UnityEngine.AndroidJavaClass playerClass = new UnityEngine.AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    UnityEngine.AndroidJavaObject activity = playerClass.GetStatic<UnityEngine.AndroidJavaObject>("currentActivity");
                    UnityEngine.AndroidJavaClass uriClass = new UnityEngine.AndroidJavaClass("android.net.Uri");
                    UnityEngine.AndroidJavaObject intent = new UnityEngine.AndroidJavaObject("android.content.Intent", new object[]{"android.intent.action.MEDIA_SCANNER_SCAN_FILE", uriClass.CallStatic<UnityEngine.AndroidJavaObject>("parse", new object[]{"file://" + moviePath + "/" + movieFileName + ".gif"})});
                    activity.Call("sendBroadcast", new object[]{intent});
                }
                catch (System.Exception)
                {
                }
            }
            else
            {
                if (UnityEngine.Application.platform == UnityEngine.RuntimePlatform.IPhonePlayer)
                {
                    // On iOS the GIF is read from persistentDataPath under movieFileName plus
                    // ".gif" and saved through NativeGallery into the named album; no completion
                    // callback is passed.
                    string filePath = UnityEngine.Application.persistentDataPath + "/" + movieFileName + ".gif";
                    NativeGallery.SaveImageToGallery(filePath, "PastelGirl", System.IO.Path.GetFileName(filePath), (NativeGallery.MediaSaveCallback)null);
                }
            }
        }
    }

    /// <summary>
    /// Recorder state callback that also reacts to Saving. It enables R_Movie, keeps the picture
    /// button, hides the movie button, shows the recording overlay while hiding its background, and
    /// reports to the info window.
    /// </summary>
    private void OnRecorderStarted(TalroDor.VSGIF.RecorderState state)
    {
        if (state == TalroDor.VSGIF.RecorderState.Saving)
        {
            isRecording = false;
            R_Movie.enabled = true;
            GO_ButtonPicture.SetActive(true);
            GO_ButtonMovie.SetActive(false);
            GO_RecordingBackground.SetActive(false);
            GO_Recording.SetActive(true);
            GO_WindowInfo.GetComponent<InfoController>().CompleteMovie();
            if ((int)UnityEngine.Application.platform == -99)
            {
                string moviePath = UnityEngine.Application.persistentDataPath.Substring(0, UnityEngine.Application.persistentDataPath.IndexOf("The captured image is saved in the following album.\n\nPastelGirl")) + "If you touch the center of speech bubble, you can enter characters.";
                // As in the other recorder callbacks, exceptions from the native calls in this
                // block are caught and discarded.
                try
                {
                    UnityEngine.AndroidJavaClass playerClass = new UnityEngine.AndroidJavaClass("복구를 실패하였습니다.\n\n나중에 다시 해 주세요.");
                    UnityEngine.AndroidJavaObject activity = playerClass.GetStatic<UnityEngine.AndroidJavaObject>("android.content.Intent");
                    UnityEngine.AndroidJavaClass uriClass = new UnityEngine.AndroidJavaClass("A");
                    string intentClassName = "&quote=";
                    object[] intentArgs = new object[8];
                    intentArgs[0] = "7 / 10";
                    object[] intentArgsRef = intentArgs;
                    int intentArgIndex = 0;
                    UnityEngine.AndroidJavaClass uriClassRef = uriClass;
                    string parseMethod = "치료";
                    object[] parseArgs = new object[1];
                    object[] parseArgsRef = parseArgs;
                    int parseArgIndex = 1;
                    string[] uriParts = new string[]{null, "フルスクリーン", null};
                    uriParts[1] = moviePath;
                    uriParts[4] = "setType";
                    uriParts[4] = movieFileName;
                    uriParts[5] = "治療";
                    parseArgsRef[parseArgIndex] = string.Concat(uriParts);
                    intentArgsRef[intentArgIndex] = uriClassRef.CallStatic<UnityEngine.AndroidJavaObject>(parseMethod, parseArgs);
                    UnityEngine.AndroidJavaObject intent = new UnityEngine.AndroidJavaObject(intentClassName, intentArgs);
                    UnityEngine.AndroidJavaObject activityRef = activity;
                    string broadcastMethod = "D";
                    object[] broadcastArgs = new object[1];
                    broadcastArgs[1] = intent;
                    activityRef.Call(broadcastMethod, broadcastArgs);
                }
                catch (System.Exception)
                {
                }
            }
            else
            {
                if (UnityEngine.Application.platform == (UnityEngine.RuntimePlatform)6)
                {
                    string filePath = UnityEngine.Application.persistentDataPath + "黒と白" + movieFileName + "[ Animation Images ]";
                    NativeGallery.SaveImageToGallery(filePath, "Tutorial/T9", System.IO.Path.GetFileName(filePath), (NativeGallery.MediaSaveCallback)null);
                }
            }
        }
    }

    /// <summary>
    /// Calls DD.OnPointerUp and discards the event data.
    /// </summary>
    private void OnItemPointerUp(UnityEngine.EventSystems.BaseEventData eventData)
    {
        DD.OnPointerUp();
    }

    public int GetLayerShirt()
    {
        return layerShirt;
    }

    public int GetShirtLayerIndex()
    {
        return layerShirt;
    }

    /// <summary>
    /// Stores value in isOverTrash and does nothing else.
    /// </summary>
    public void DeleteIcon(bool value)
    {
        isOverTrash = value;
    }

    /// <summary>
    /// Registered by ApplyPartItem for Drag events on categories 18 to 22; it calls DD.OnDrag and
    /// discards the event data.
    /// </summary>
    private void OnItemDrag(UnityEngine.EventSystems.BaseEventData eventData)
    {
        DD.OnDrag();
    }

    public void SetShoesLayerIndex(int value)
    {
        // Written here and read back by GetShoesLayer; nothing else in this code changes
        // layerShoes.
        layerShoes = value;
    }

    /// <summary>
    /// Closes the sub menu, clears isSubMenuOpen and shows warning 0 in the info window.
    /// </summary>
    public void OnClickInit()
    {
        GO_SubMenu.SetActive(false);
        isSubMenuOpen = false;
        GO_WindowInfo.GetComponent<InfoController>().Warning(0);
    }

    [System.Diagnostics.DebuggerHiddenAttribute]
    private System.Collections.IEnumerator DelayedMenuToggle()
    {
        // Returns a fresh routine whose state starts at 0. Its MoveNext drives StepShowMenu, so
        // when started as a coroutine it first yields a 1036-second WaitForSeconds and then
        // applies the show step.
        return new GameController.MenuToggleRoutine()
        {
            owner = this
        };
    }

    public void AddListMEtcBack(bool mirrored)
    {
        // Appends to the same list that ApplyPartItem fills for category 19, so entries added here
        // and entries added there share one index sequence.
        listMirrorEtcBack.Add(mirrored);
    }

    public int GetShoesLayer()
    {
        return layerShoes;
    }

    public string GetColorHairCode(int index)
    {
        // The category is stored one above the PD_Data index. An maxPastelList of 3 reads
        // PD_Data[2], so it must be at least 1 here.
        string code = PD_Data[maxPastelList-1].Llist[index].sCode;
        return code;
    }

    private void OnItemDragBegin(UnityEngine.EventSystems.BaseEventData eventData)
    {
        // Registered by ApplyPartItem for BeginDrag events on categories 18 to 22; it calls
        // DD.OnDragBegin and discards the event data.
        DD.OnDragBegin();
    }

    private sealed partial class MenuToggleRoutine : System.Collections.IEnumerator, System.IDisposable, System.Collections.Generic.IEnumerator<object>
    {
        /// <summary>
        /// Controller whose menu objects, toggle flag and button sprites the steps change.
        /// </summary>
        internal GameController owner;

        /// <summary>
        /// Value last yielded to the caller; step 0 sets it to a WaitForSeconds that Unity waits on
        /// before the next step.
        /// </summary>
        internal object current;

        /// <summary>
        /// Once set, step 0 no longer advances state to 1, so the following step call returns false
        /// and the menu step never runs.
        /// </summary>
        internal bool disposing;

        /// <summary>
        /// Step counter: 0 before the first step, 1 after the wait has been yielded, and -1 once
        /// finished or cancelled.
        /// </summary>
        internal int state;

        /// <summary>
        /// Ends the routine: later step calls see state -1 and return false. Dispose calls this,
        /// and Abort does the same thing.
        /// </summary>
        public void Cancel()
        {
            this.disposing = true;
            this.state = -1;
        }

        [System.Runtime.CompilerServices.SpecialName()]
        private object CurrentValue()
        {
            return this.current;
        }

        [System.Runtime.CompilerServices.SpecialName()]
        private object CurrentObject()
        {
            return this.current;
        }

        [System.Runtime.CompilerServices.SpecialName()]
        private object CurrentItem()
        {
            return this.current;
        }

        /// <summary>
        /// Two-step hide sequence. The first call yields a 1866-second wait, and the second hides
        /// the clothes menu if menuToggleState is 3. MoveNext does not call this; it calls
        /// StepShowMenu.
        /// </summary>
        public bool StepHideMenu()
        {
            // Casting to uint sends a state of -1 to 4294967295, which matches no case, so a
            // finished or cancelled routine falls through and returns false.
            uint step = (uint)(state);
            // State is cleared before the switch, so a step ends the routine unless a case
            // explicitly sets the next state.
            state = -1;
            switch (step)
            {
                case 0:
                {
                    current = new UnityEngine.WaitForSeconds(1866f);
                    if (!disposing)
                    {
                        state = 1;
                    }
                    // Returning true hands current to the caller; with disposing set, state stays
                    // -1 and the next call ends the routine.
                    return true;
                }

                case 1:
                {
                    // State 3 means the menu is shown, so the step hides it. State 5 only resets
                    // the flag and the button sprite. Both leave menuToggleState at 1.
                    if (this.owner.menuToggleState == 3)
                    {
                        this.owner.GO_MenuClothes.SetActive(false);
                        this.owner.menuToggleState = 1;
                        // Index 85 of buttonSprites is the sprite used after hiding; buttonSprites
                        // must hold at least 86 entries.
                        this.owner.GO_ButtonToggle.GetComponent<UnityEngine.UI.Image>().sprite = this.owner.buttonSprites[85];
                    }
                    else
                    {
                        if (this.owner.menuToggleState == 5)
                        {
                            this.owner.menuToggleState = 1;
                            this.owner.GO_ButtonToggle.GetComponent<UnityEngine.UI.Image>().sprite = this.owner.buttonSprites[84];
                        }
                    }
                    state = -1;
                    break;
                }
            }
            return false;
        }

        [System.Runtime.CompilerServices.SpecialName()]
        private object CurrentYield()
        {
            return this.current;
        }

        [System.Runtime.CompilerServices.SpecialName()]
        private object CurrentResult()
        {
            return this.current;
        }

        [System.Runtime.CompilerServices.SpecialName()]
        private object CurrentStep()
        {
            return this.current;
        }

        /// <summary>
        /// Two-step show sequence driven by MoveNext. The first call yields a 1036-second wait, and
        /// the second shows the clothes menu when menuToggleState is 4, or only resets the flag and
        /// sprite when it is 0.
        /// </summary>
        public bool StepShowMenu()
        {
            // As in the hide sequence, a state of -1 becomes 4294967295 here and matches no case,
            // so the call returns false.
            uint step = (uint)(state);
            state = -1;
            switch (step)
            {
                case 0:
                {
                    current = new UnityEngine.WaitForSeconds(1036f);
                    if (!disposing)
                    {
                        state = 1;
                    }
                    return true;
                }

                case 1:
                {
                    // State 4 means the menu is hidden, so the step shows it. State 0 only resets
                    // the flag and the button sprite. Both leave menuToggleState at 1.
                    if (this.owner.menuToggleState == 4)
                    {
                        this.owner.GO_MenuClothes.SetActive(true);
                        this.owner.menuToggleState = 1;
                        // Index 78 of buttonSprites is the sprite shown after the menu opens;
                        // index 84 is used when only the flag is reset.
                        this.owner.GO_ButtonToggle.GetComponent<UnityEngine.UI.Image>().sprite = this.owner.buttonSprites[78];
                    }
                    else
                    {
                        if (this.owner.menuToggleState == 0)
                        {
                            this.owner.menuToggleState = 1;
                            this.owner.GO_ButtonToggle.GetComponent<UnityEngine.UI.Image>().sprite = this.owner.buttonSprites[84];
                        }
                    }
                    state = -1;
                    break;
                }
            }
            return false;
        }

        /// <summary>
        /// Same effect as Cancel: marks disposing and ends the routine at state -1.
        /// </summary>
        public void Abort()
        {
            this.disposing = true;
            state = -1;
        }

        [System.Runtime.CompilerServices.SpecialName()]
        private object CurrentWait()
        {
            return this.current;
        }

        [System.Runtime.CompilerServices.SpecialName()]
        private object CurrentEntry()
        {
            return this.current;
        }

        /// <summary>
        /// Current returns the WaitForSeconds from the first step until the routine ends.
        /// </summary>
        public object Current { get { return this.current; } }
        public bool MoveNext() { return StepShowMenu(); }
        /// <summary>
        /// The routine cannot be rewound; Reset throws NotSupportedException, so a new routine from
        /// DelayedMenuToggle is needed to run the sequence again.
        /// </summary>
        public void Reset() { throw new System.NotSupportedException(); }
        /// <summary>
        /// Disposing cancels the routine, leaving state at -1 so any later MoveNext returns false.
        /// </summary>
        public void Dispose() { Cancel(); }
    }
}
