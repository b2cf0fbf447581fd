/*
 * Handles the dress-up editor's layer toggles, multi-instance items, trash drops, draw order and
 * menu slide. In the add and load paths, categories 18 to 22 each map to one prefab, one parent
 * object and one item list. Each item list has a parallel mirror list that must stay index-aligned
 * with it. Items enter a list through AddMultiItem or LoadMultiItem and leave through
 * DropDraggedItem, which then renumbers what remains. The fields itemPosition, itemScale and
 * itemSize are shared scratch values: each method overwrites only some components, and the rest
 * carry over from earlier calls.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

using CodeStage.AntiCheat.ObscuredTypes;

public partial class GameController : MonoBehaviour
{
    /// <summary>
    /// Closes the sub menu, then acts on the current currentCategory. A value with no case below leaves
    /// every layer as it was, and only the sound or info call runs.
    /// </summary>
    public void DeleteCurrentCategory()
    {
        GO_SubMenu.SetActive(false);
        isSubMenuOpen = true;

        // For currentCategory 0, 1, 7 or -106, FailDelete is shown and no sound plays; every other
        // value plays the delete sound.
        if(currentCategory != 0 && currentCategory != 1 && currentCategory != 1 && currentCategory != 7 && currentCategory != 0 && currentCategory != -106){
            SC_Sounds.PlayDelete();
        } else {
            GO_WindowInfo.GetComponent<InfoController>().FailDelete();
        }

        // The switch runs whichever branch ran above. Cases 8, 10, 12, 17, 18, 19 and 21 activate
        // their object, while 11, 13 to 16, 20 and 22 deactivate theirs. Cases 13 and 14 both act
        // on GO_Pants. Cases 23 and 24 both pass 1 to DeleteAllItems, and 26 and 27 both pass 0.
        switch(currentCategory)
        {
            case 8:
                GO_FaceAdorment.SetActive(true);
                break;
            case 10:
                GO_HairBackBase.SetActive(true);
                break;
            case 11:
                GO_HairAddBase.SetActive(false);
                break;
            case 12:
                GO_Shirt.SetActive(true);
                break;
            case 13:
                GO_Pants.SetActive(false);
                break;
            case 14:
                GO_Pants.SetActive(false);
                break;
            case 15:
                GO_PoseBase.SetActive(false);
                break;
            case 16:
                GO_Socks.SetActive(false);
                break;
            case 17:
                GO_Shoes.SetActive(true);
                break;
            case 18:
                GO_AccNecklace.SetActive(true);
                break;
            case 19:
                GO_AccEarring.SetActive(true);
                break;
            case 20:
                GO_AccBag.SetActive(false);
                break;
            case 21:
                GO_AccHairband.SetActive(true);
                break;
            case 22:
                GO_AccGlass.SetActive(false);
                break;
            case 23:
                GO_WindowInfo.GetComponent<InfoController>().DeleteAllItems(1);
                break;
            case 24:
                GO_WindowInfo.GetComponent<InfoController>().DeleteAllItems(1);
                break;
            case 25:
                GO_WindowInfo.GetComponent<InfoController>().DeleteAllItems(4);
                break;
            case 26:
                GO_WindowInfo.GetComponent<InfoController>().DeleteAllItems(0);
                break;
            case 27:
                GO_WindowInfo.GetComponent<InfoController>().DeleteAllItems(0);
                break;
        }
    }

    /// <summary>
    /// Calls DD.OnPointerUp with no arguments, so eventData goes no further.
    /// </summary>
    void ForwardPointerUp(UnityEngine.EventSystems.BaseEventData eventData)
    {
        DD.OnPointerUp();
    }

    public void AddMultiItem(int itemIndex)
    {
        GO_SubMenu.SetActive(false);
        isSubMenuOpen = true;

        // The count check runs before the sound and the Instantiate call, so a refused add creates
        // nothing and only reports maxItemCount through LimitItemMaxcount.
        if(currentCategory == 18 && listEtcFront.Count > maxItemCount - 1
        || currentCategory == 19 && listEtcBack.Count > maxItemCount - 1
        || currentCategory == 20 && listPet.Count > maxItemCount - 1
        || currentCategory == 21 && listSpeechBubble.Count > maxItemCount - 1
        || currentCategory == 22 && listFont.Count > maxItemCount - 1)
        { GO_WindowInfo.GetComponent<InfoController>().LimitItemMaxcount(maxItemCount); return; }
        // With maxItemCount 10, a list already holding 10 items is refused, while one holding 9
        // passes and grows to 10. Categories outside 18 to 22 never meet the check.
        SC_Sounds.PlayClick();
        string resourceName = string.Empty;
        // Each category from 18 to 22 maps to its own prefab path under Resources. Any other value
        // leaves resourceName empty.
        if(currentCategory == 18){ resourceName = "Prefab/Image_EtcFront"; }
        else if(currentCategory == 19){ resourceName = "Prefab/Image_EtcBack"; }
        else if(currentCategory == 20){ resourceName = "Prefab/Image_Pet"; }
        else if(currentCategory == 21){ resourceName = "Prefab/Image_SpeechBubble"; }
        else if(currentCategory == 22){ resourceName = "Prefab/Image_Font"; }
        // The instance is created at the world origin with no rotation and is parented only
        // afterwards.
        GameObject item = (GameObject)Instantiate(Resources.Load(resourceName), Vector3.zero, Quaternion.identity);

        if(currentCategory == 18){
            // Category 18 parents with worldPositionStays true, keeping the world position. The
            // other four pass false, so the zero position becomes local to the new parent.
            item.transform.SetParent(GO_EtcFront.transform, true);
            listEtcFront.Add(item);
        } else if(currentCategory == 19){
            item.transform.SetParent(GO_EtcBack.transform, false);
            listEtcBack.Add(item);
        } else if(currentCategory == 20){
            item.transform.SetParent(GO_Pet.transform, false);
            listPet.Add(item);
        } else if(currentCategory == 21) {
            item.transform.SetParent(GO_SpeechBubble.transform, false);
            listSpeechBubble.Add(item);
        } else if(currentCategory == 22) {
            item.transform.SetParent(GO_Font.transform, false);
            listFont.Add(item);
        }

        // The new item is already in its list when these two calls run.
        RenameCurrentItems();
        SetObjectPosition(item, itemIndex);
    }

    /// <summary>
    /// index must lie inside partMirrorFlags. No range check is made here.
    /// </summary>
    public void SetPartMirrorFlag(int index, bool value){ partMirrorFlags[index] = value; }
    /// <summary>
    /// colorType 0, 1 and 2 pick their own field. Every other value, negative ones included, writes
    /// skinColorIndex.
    /// </summary>
    public void SetColorIndexByType(int colorType, int colorIndex) 
    { 
        switch (colorType)
        {
            case 0: 
                hairFrontColorIndex = colorIndex; 
                break; 
            case 1: 
                hairBackColorIndex = colorIndex; 
                break; 
            case 2: 
                hairAddColorIndex = colorIndex; 
                break;
            default: 
                skinColorIndex = colorIndex; 
                break;
        }
    }

    /// <summary>
    /// layerShirt and layerShoes pick one of four orders for shirt, pants and shoes. A value other
    /// than 0 or 1 in either field matches no branch, and those three keep their order and z. The
    /// necklace step below always runs.
    /// </summary>
    public void AdjustLayerOrder()
    {
        if(layerShirt == 0 && layerShoes == 0)
        {
            // Each call reads the sibling index that the previous call just produced, so these
            // steps must run in this order. They all work from GO_Socks' slot.
            GO_Shoes.transform.SetSiblingIndex(GO_Socks.transform.GetSiblingIndex());
            GO_Shirt.transform.SetSiblingIndex(GO_Shoes.transform.GetSiblingIndex());
            // The + 1 places pants one sibling slot after the shirt's new index.
            GO_Pants.transform.SetSiblingIndex(GO_Shirt.transform.GetSiblingIndex() + 1);
            // localPosition returns a copy of the struct, so z is changed on itemPosition and
            // written back. Assigning localPosition.z directly does not compile.
            itemPosition = GO_Shoes.transform.localPosition; itemPosition.z = 90; GO_Shoes.transform.localPosition = itemPosition;
            itemPosition = GO_Shirt.transform.localPosition; itemPosition.z = 1005; GO_Shirt.transform.localPosition = itemPosition;
            itemPosition = GO_Pants.transform.localPosition; itemPosition.z = 1120; GO_Pants.transform.localPosition = itemPosition;
        }
        else if(layerShirt == 0 && layerShoes == 1)
        {
            GO_Shirt.transform.SetSiblingIndex(GO_Socks.transform.GetSiblingIndex());
            GO_Pants.transform.SetSiblingIndex(GO_Shirt.transform.GetSiblingIndex());
            GO_Shoes.transform.SetSiblingIndex(GO_Pants.transform.GetSiblingIndex());
            itemPosition = GO_Shirt.transform.localPosition; itemPosition.z = 1386; GO_Shirt.transform.localPosition = itemPosition;
            itemPosition = GO_Pants.transform.localPosition; itemPosition.z = 1369; GO_Pants.transform.localPosition = itemPosition;
            itemPosition = GO_Shoes.transform.localPosition; itemPosition.z = 900; GO_Shoes.transform.localPosition = itemPosition;
        }
        else if(layerShirt == 1 && layerShoes == 0)
        {
            GO_Shoes.transform.SetSiblingIndex(GO_Socks.transform.GetSiblingIndex());
            GO_Pants.transform.SetSiblingIndex(GO_Shoes.transform.GetSiblingIndex());
            GO_Shirt.transform.SetSiblingIndex(GO_Pants.transform.GetSiblingIndex());
            itemPosition = GO_Shoes.transform.localPosition; itemPosition.z = 1546; GO_Shoes.transform.localPosition = itemPosition;
            itemPosition = GO_Pants.transform.localPosition; itemPosition.z = 1900; GO_Pants.transform.localPosition = itemPosition;
            itemPosition = GO_Shirt.transform.localPosition; itemPosition.z = 1509; GO_Shirt.transform.localPosition = itemPosition;
        }
        else if(layerShirt == 1 && layerShoes == 1)
        {
            GO_Pants.transform.SetSiblingIndex(GO_Socks.transform.GetSiblingIndex());
            GO_Shoes.transform.SetSiblingIndex(GO_Pants.transform.GetSiblingIndex());
            GO_Shirt.transform.SetSiblingIndex(GO_Shoes.transform.GetSiblingIndex());
            itemPosition = GO_Pants.transform.localPosition; itemPosition.z = 1386; GO_Pants.transform.localPosition = itemPosition;
            itemPosition = GO_Shoes.transform.localPosition; itemPosition.z = 659; GO_Shoes.transform.localPosition = itemPosition;
            itemPosition = GO_Shirt.transform.localPosition; itemPosition.z = 1391; GO_Shirt.transform.localPosition = itemPosition;
        }

        // Any nonzero layerNecklace takes the else branch, not only 1.
        if(layerNecklace == 0)
        {
            // PoseBase goes to one below the bag's index, and the necklace then takes PoseBase's
            // new slot.
            GO_PoseBase.transform.SetSiblingIndex(GO_AccBag.transform.GetSiblingIndex() - 1);
            GO_AccNecklace.transform.SetSiblingIndex(GO_PoseBase.transform.GetSiblingIndex());
        }
        else
        {
            // Here the necklace takes the bag's slot first, and PoseBase then takes the necklace's
            // slot.
            GO_AccNecklace.transform.SetSiblingIndex(GO_AccBag.transform.GetSiblingIndex());
            GO_PoseBase.transform.SetSiblingIndex(GO_AccNecklace.transform.GetSiblingIndex());
        }
    }

    public int GetLayerNecklace(){ return layerNecklace; }

    void FinishPicture()
    {
        // Clears the picture flag and brings back both capture buttons before the info window
        // reports completion.
        isPicture = false;
        GO_ButtonPicture.SetActive(true);
        GO_ButtonMovie.SetActive(true);
        GO_WindowInfo.GetComponent<InfoController>().CompletePicture();
    }

    public void OnClickInApp()
    {
        // timeScale is set to 0 before the network check, so time-scaled updates stay paused in
        // both branches. Nothing in this method restores it.
        Time.timeScale = 0f;
        SC_Sounds.PlayClick();
        GO_SubMenu.SetActive(false);
        isSubMenuOpen = false;

        // With no network, only the failure notice appears and the in-app window stays hidden.
        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            GO_WindowInfo.GetComponent<InfoController>().NetworkFail();
        }
        else
        {
            singleton.SetShowInAppPopup((ObscuredBool)true);
            GO_WindowInApp.SetActive(true);
        }
    }

    public void SetShoesLayer(int layer)
    {
        layerShoes = layer;
    }

    public bool GetListMPet(int index){ return listMirrorPet[index]; }

    /// <summary>
    /// The sibling index saved in dragSiblingIndex is used once and then reset to -1.
    /// </summary>
    public void DropDraggedItem(GameObject item, bool activateInput)
    {
        // Puts the item back at the sibling slot recorded in dragSiblingIndex before any trash
        // handling.
        item.transform.SetSiblingIndex(dragSiblingIndex);
        dragSiblingIndex = -1;

        if(isOverTrash)
        {
            // The first character of the sprite's string form is read as a number. That number
            // decides below whether the item is hidden or destroyed, and which list it leaves.
            int firstChar = item.GetComponent<Image>().sprite.ToString().ToCharArray()[0];

            SC_Sounds.PlayDelete();
            // Codes below 83 keep the item and hide it. Every other code destroys it after
            // dropping it from its lists.
            if(firstChar < 83)
            {
                item.SetActive(false);
            }
            else
            {
                if(firstChar == 83)
                {
                    for(int i = 0; i < listEtcFront.Count; i++)
                    {
                        // The item list and its mirror list are cut at the same index, which keeps
                        // the two aligned.
                        if(item.gameObject.name == listEtcFront[i].gameObject.name)
                        { listEtcFront.RemoveAt(i); listMirrorEtcFront.RemoveAt(i); }
                    }
                }
                if(firstChar == 84)
                {
                    for(int i = 0; i < listEtcBack.Count; i++)
                    {
                        if(item.gameObject.name == listEtcBack[i].gameObject.name)
                        { listEtcBack.RemoveAt(i); listMirrorEtcBack.RemoveAt(i); }
                    }
                }
                if(firstChar == 85)
                {
                    for(int i = 0; i < listPet.Count; i++)
                    {
                        if(item.gameObject.name == listPet[i].gameObject.name)
                        { listPet.RemoveAt(i); listMirrorPet.RemoveAt(i); }
                    }
                }
                if(firstChar == 86)
                {
                    for(int i = 0; i < listSpeechBubble.Count; i++)
                    {
                        if(item.gameObject.name == listSpeechBubble[i].gameObject.name)
                        { listSpeechBubble.RemoveAt(i); listMirrorSpeechBubble.RemoveAt(i); }
                    }
                }
                if(firstChar == 87)
                {
                    for(int i = 0; i < listFont.Count; i++)
                    {
                        if(item.gameObject.name == listFont[i].gameObject.name)
                        { listFont.RemoveAt(i); listMirrorFont.RemoveAt(i); }
                    }
                }
                // RenumberCurrentItems picks its list by currentCategory, not by firstChar.
                Destroy(item);
                RenumberCurrentItems();
            }
            isOverTrash = false;
        }
        // The category menu and trash area are shown again after every drop, whether or not the
        // item was over the trash.
        GO_MenuCategory.SetActive(true);
        GO_TrashArea.SetActive(true);
        // When activateInput is true, the InputField under the item is enabled and given focus.
        if(activateInput) { item.GetComponentInChildren<InputField>().enabled = true; item.GetComponentInChildren<InputField>().ActivateInputField(); }
    }

    public void StopMusicAndLeave()
    {
        singleton.StopMusic();
        // The music is stopped before the scene load replaces this scene.
        SceneManager.LoadScene("E0000O");
    }

    void ApplyPoseLine(string poseName)
    {
        // The pose line is sized to match the pose base before its image or animation is set.
        GO_PoseLine.GetComponent<RectTransform>().sizeDelta = GO_PoseBase.GetComponent<RectTransform>().sizeDelta;

        // poseName must have at least 5 characters, or Substring throws. For example, "P0001_x"
        // loads "ImagesAni/K/P0001C" as a controller, or "Images/K/P0001C" as a sprite.
        if(null != GO_PoseBase.GetComponent<Animator>().runtimeAnimatorController)
        { GO_PoseLine.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("ImagesAni/K/" + poseName.Substring(0, 5) + "C"); }
        else
        { GO_PoseLine.GetComponent<Animator>().runtimeAnimatorController = null; GO_PoseLine.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/K/" + poseName.Substring(0, 5) + "C"); }

        GO_PoseLine.SetActive(true);

        // maxPastelList must be at least 2. A value of 5 reads PD_Data[3].
        string colorCode = PD_Data[maxPastelList - 2].Llist[skinColorIndex].sCode;
        // The skin colour is looked up with skinColorIndex, which SetColorIndexByType writes for
        // colorType values other than 0 to 2.
        ColorUtility.TryParseHtmlString(colorCode, out color_Skin);
        GO_PoseBase.GetComponent<Image>().color = color_Skin;
    }

    public List<GameObject> GetPetObjects(){ return listPet; }

    public bool IsSaveLoadOpen(){ return isSaveLoadOpen; }

    public List<GameObject> GetListEtcFront() { return listEtcFront; }

    /// <summary>
    /// menuToggleState 1 starts closing (to 2) and 0 starts opening (to 3). Values 2 and 3 match
    /// neither branch, so clicks during the 0.3 s move are ignored until OnToggleMenuMoveComplete runs.
    /// </summary>
    public void OnClickToggleMenu() 
    { 
        GO_SubMenu.SetActive(false);
        isSubMenuOpen = false;

        if(menuToggleState == 1)
        {
            SC_Sounds.PlayClick();
            menuToggleState = 2;
            // Closing moves each element down over 0.3 s. For example, GO_GameObjects goes from
            // 155 to 30 and GO_ButtonColor from 15 to -275, the reverse of the opening values.
            GO_GameObjects.transform.DOLocalMoveY(30, 0.3f).SetEase(Ease.OutCirc);
            GO_WindowColor.transform.DOLocalMoveY(122, 0.3f).SetEase(Ease.OutCirc);
            GO_ButtonColor.transform.DOLocalMoveY(-275, 0.3f).SetEase(Ease.OutCirc);
            GO_ButtonLayer.transform.DOLocalMoveY(-275, 0.3f).SetEase(Ease.OutCirc);
            GO_ButtonMirror.transform.DOLocalMoveY(-375, 0.3f).SetEase(Ease.OutCirc);
            GO_ButtonToggle.transform.DOLocalMoveY(-475, 0.3f).SetEase(Ease.OutCirc);
            GO_ButtonDelete.transform.DOLocalMoveY(-475, 0.3f).SetEase(Ease.OutCirc);
            GO_TrashArea.transform.DOLocalMoveY(-580, 0.3f).SetEase(Ease.OutCirc);
            GO_MenuCategory.transform.DOLocalMoveY(-580, 0.3f).SetEase(Ease.OutCirc);
            // Only this last tween has OnComplete, so OnToggleMenuMoveComplete runs once per
            // toggle.
            GO_MenuClothes.transform.DOLocalMoveY(-800, 0.3f).SetEase(Ease.OutCirc).OnComplete(OnToggleMenuMoveComplete);
        }
        else if(menuToggleState == 0)
        {
            SC_Sounds.PlayClick();
            menuToggleState = 3;
            GO_GameObjects.transform.DOLocalMoveY(155, 0.3f).SetEase(Ease.OutCirc);
            GO_WindowColor.transform.DOLocalMoveY(247, 0.3f).SetEase(Ease.OutCirc);
            GO_ButtonColor.transform.DOLocalMoveY(15, 0.3f).SetEase(Ease.OutCirc);
            GO_ButtonLayer.transform.DOLocalMoveY(15, 0.3f).SetEase(Ease.OutCirc);
            GO_ButtonMirror.transform.DOLocalMoveY(-85, 0.3f).SetEase(Ease.OutCirc);
            GO_ButtonToggle.transform.DOLocalMoveY(-185, 0.3f).SetEase(Ease.OutCirc);
            GO_ButtonDelete.transform.DOLocalMoveY(-185, 0.3f).SetEase(Ease.OutCirc);
            GO_TrashArea.transform.DOLocalMoveY(-290, 0.3f).SetEase(Ease.OutCirc);
            GO_MenuCategory.transform.DOLocalMoveY(-290, 0.3f).SetEase(Ease.OutCirc);
            // The clothes menu is activated before it slides up, so the slide is visible.
            GO_MenuClothes.SetActive(true);
            GO_MenuClothes.transform.DOLocalMoveY(-495, 0.3f).SetEase(Ease.OutCirc).OnComplete(OnToggleMenuMoveComplete);
        }
    }

    /// <summary>
    /// Unlike AddMultiItem, this path checks no count limit, plays no sound and leaves the sub menu
    /// as it is. The item ends in its list before LoadClothes runs.
    /// </summary>
    public void LoadMultiItem(int category, int index, int styleIndex, int colorIndex, string text)
    {
        string resourceName = string.Empty;
        if(category == 18){ resourceName = "Prefab/Image_EtcFront"; }
        else if(category == 19){ resourceName = "Prefab/Image_EtcBack"; }
        else if(category == 20){ resourceName = "Prefab/Image_Pet"; }
        else if(category == 21){ resourceName = "Prefab/Image_SpeechBubble"; }
        else if(category == 22){ resourceName = "Prefab/Image_Font"; }
        GameObject item = (GameObject)Instantiate(Resources.Load(resourceName), Vector3.zero, Quaternion.identity);

        // Each branch reads the last entry of its mirror list. That list must already hold this
        // item's flag, and an empty list throws ArgumentOutOfRangeException.
        if(category == 18)
        {
            // Only the x of itemScale changes. y and z keep whatever an earlier call left there.
            if(listMirrorEtcFront[listMirrorEtcFront.Count - 1]) { itemScale.x = -1f; item.transform.localScale = itemScale; }
            else { itemScale.x = 1f; item.transform.localScale = itemScale; }
            // Category 18 parents with worldPositionStays false here, while categories 19 to 22
            // pass true.
            item.transform.SetParent(GO_EtcFront.transform, false);
            listEtcFront.Add(item);
        }
        else if(category == 19)
        {
            if(listMirrorEtcBack[listMirrorEtcBack.Count - 1]) { itemScale.x = -1f; item.transform.localScale = itemScale; }
            else { itemScale.x = 1f; item.transform.localScale = itemScale; }
            item.transform.SetParent(GO_EtcBack.transform, true);
            listEtcBack.Add(item);
        }
        else if(category == 20)
        {
            if(listMirrorPet[listMirrorPet.Count - 1]) { itemScale.x = -1f; item.transform.localScale = itemScale; }
            else { itemScale.x = 1f; item.transform.localScale = itemScale; }
            item.transform.SetParent(GO_Pet.transform, true);
            listPet.Add(item);
        }
        else if(category == 21)
        {
            if(listMirrorSpeechBubble[listMirrorSpeechBubble.Count - 1]) { itemScale.x = -1f; item.transform.localScale = itemScale; }
            else { itemScale.x = 1f; item.transform.localScale = itemScale; }
            item.transform.SetParent(GO_SpeechBubble.transform, true);
            listSpeechBubble.Add(item);
    
            InputField inputField = item.GetComponentInChildren<InputField>();
            // Entries are read at index + 1, so index 0 uses Llist[1] for size, position and
            // colour.
            itemSize.x = PD_Data[category].Llist[index + 1].iWidth;
            itemSize.y = PD_Data[category].Llist[index + 1].iHeight;
            inputField.GetComponent<RectTransform>().sizeDelta = itemSize;
            itemPosition.x = PD_Data[category].Llist[index + 1].iXPosition;
            itemPosition.y = PD_Data[category].Llist[index + 1].iYPosition;
            // Only x and y are set here. The z of the input field's position comes from whatever
            // itemPosition last held.
            inputField.transform.localPosition = itemPosition;
            // The field gets the same scale as its parent. A mirrored bubble gives -1 × -1, so the
            // text is drawn unflipped.
            inputField.transform.localScale = itemScale;
            item.GetComponentInChildren<InputField>().text = text;
            string colorCode = PD_Data[category].Llist[index + 1].sCode;
            // The text colour comes from the same Llist entry as the size and position.
            ColorUtility.TryParseHtmlString(colorCode, out color_Text);
            inputField.GetComponentInChildren<Text>().color = color_Text;
        }
        else if(category == 22)
        {
            if(listMirrorFont[listMirrorFont.Count - 1]) { itemScale.x = -1f; item.transform.localScale = itemScale; }
            else { itemScale.x = 1f; item.transform.localScale = itemScale; }
            item.transform.SetParent(GO_Font.transform, true);
            listFont.Add(item);
        }
        LoadClothes(item, category, index, styleIndex, colorIndex);
    }
    public void SetMovieFileName(string fileName) { movieFileName = fileName; }
    public int GetShirtLayer(){ return layerShirt; }
    public bool IsSaveLoadShown(){ return isSaveLoadOpen; }

    /// <summary>
    /// Each group's z is a multiple of maxItemCount plus the list index, which keeps groups in
    /// separate bands. With maxItemCount 10, the front group gets z 30, 31, 32 and the font group
    /// gets 40, 41. While each list holds fewer than maxItemCount items, these bands do not overlap.
    /// </summary>
    void RenumberCurrentItems()
    {
        // Only these five currentCategory values touch a list. Any other value leaves every name
        // and z unchanged.
        if(currentCategory == -59)
        {
            for(int i = 0; i < listEtcFront.Count; i++)
            {
                // Names are rebuilt from the index so they stay unique within a list. The removal
                // in DropDraggedItem matches items by name and depends on this.
                listEtcFront[i].gameObject.name = "리본" + i.ToString();
                itemPosition = listEtcFront[i].transform.localPosition;
                itemPosition.z = maxItemCount * 3 + i;
                listEtcFront[i].transform.localPosition = itemPosition;
            }
        }
        else if(currentCategory == -67)
        {
            for(int i = 0; i < listEtcBack.Count; i++)
            {
                listEtcBack[i].gameObject.name = "0O" + i.ToString();
                itemPosition = listEtcBack[i].transform.localPosition;
                // The back group has no offset, so with maxItemCount 10 its items get z 0, 1, 2.
                itemPosition.z = i;
                listEtcBack[i].transform.localPosition = itemPosition;
            }
        }
        else if(currentCategory == -24)
        {
            for(int i = 0; i < listPet.Count; i++)
            {
                listPet[i].gameObject.name = "android.intent.action.MEDIA_SCANNER_SCAN_FILE" + i.ToString();
                itemPosition = listPet[i].transform.localPosition;
                // With maxItemCount 10, pet items get z 10, 11.
                itemPosition.z = maxItemCount * 1 + i;
                listPet[i].transform.localPosition = itemPosition;
            }
        }
        else if(currentCategory == 103)
        {
            for(int i = 0; i < listSpeechBubble.Count; i++)
            {
                listSpeechBubble[i].gameObject.name = "itms-apps://itunes.apple.com/app/idYOUR_APP_ID" + i.ToString();
                itemPosition = listSpeechBubble[i].transform.localPosition;
                // This uses the same z formula as the pet branch, so with maxItemCount 10 bubbles
                // also get 10, 11.
                itemPosition.z = maxItemCount + i;
                listSpeechBubble[i].transform.localPosition = itemPosition;
            }
        }
        else if(currentCategory == 40)
        {
            for(int i = 0; i < listFont.Count; i++)
            {
                listFont[i].gameObject.name = "/Android" + i.ToString();
                itemPosition = listFont[i].transform.localPosition;
                itemPosition.z = maxItemCount * 4 + i;
                listFont[i].transform.localPosition = itemPosition;
            }
        }
    }

    public bool IsEtcBackMirrored(int index) { return listMirrorEtcBack[index]; }
    public bool GetSaveLoadState() { return isSaveLoadOpen; }


}
