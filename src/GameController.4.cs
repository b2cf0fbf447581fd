using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;

using CodeStage.AntiCheat.ObscuredTypes;

public partial class GameController : MonoBehaviour
{
    /// <summary>
    /// Closes the sub menu, then acts on the current NBDGCBIILAM. A value with no case below leaves
    /// every layer as it was, and only the sound or info call runs.
    /// </summary>
    public void CODILODNFDB()
    {
        GO_SubMenu.SetActive(false);
        FNNNMECOJIO = true;

        if(NBDGCBIILAM != 0 && NBDGCBIILAM != 1 && NBDGCBIILAM != 1 && NBDGCBIILAM != 7 && NBDGCBIILAM != 0 && NBDGCBIILAM != -106){
            SC_Sounds.PlayDelete();
        } else {
            GO_WindowInfo.GetComponent<InfoController>().FailDelete();
        }

        switch(NBDGCBIILAM)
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
                // Cases 23 to 27 pass the work to InfoController with a target index instead of
                // toggling a layer here.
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

    void OAAABOENJLE(UnityEngine.EventSystems.BaseEventData eventData)
    {
        DD.OnPointerUp();
    }

    public void HKPNHBJDMHB(int itemIndex)
    {
        GO_SubMenu.SetActive(false);
        FNNNMECOJIO = true;

        // The count check runs before the sound and the Instantiate call, so a refused add creates
        // nothing and only reports FIIFCOJNOAA through LimitItemMaxcount.
        if(NBDGCBIILAM == 18 && BJKNBKJCPCC.Count > FIIFCOJNOAA - 1
        || NBDGCBIILAM == 19 && JEICPEGAIGO.Count > FIIFCOJNOAA - 1
        || NBDGCBIILAM == 20 && JNDNOLPOJAF.Count > FIIFCOJNOAA - 1
        || NBDGCBIILAM == 21 && BLHMDLIJDBJ.Count > FIIFCOJNOAA - 1
        || NBDGCBIILAM == 22 && MMPPEOODMIA.Count > FIIFCOJNOAA - 1)
        { GO_WindowInfo.GetComponent<InfoController>().LimitItemMaxcount(FIIFCOJNOAA); return; }
        SC_Sounds.PlayClick();
        string resourceName = string.Empty;
        if(NBDGCBIILAM == 18){ resourceName = "Prefab/Image_EtcFront"; }
        else if(NBDGCBIILAM == 19){ resourceName = "Prefab/Image_EtcBack"; }
        else if(NBDGCBIILAM == 20){ resourceName = "Prefab/Image_Pet"; }
        else if(NBDGCBIILAM == 21){ resourceName = "Prefab/Image_SpeechBubble"; }
        else if(NBDGCBIILAM == 22){ resourceName = "Prefab/Image_Font"; }
        // The cast requires the loaded resource to be a GameObject prefab.
        GameObject item = (GameObject)Instantiate(Resources.Load(resourceName), Vector3.zero, Quaternion.identity);

        // Passing true keeps the world position of Vector3.zero. The other branches pass false, so
        // the item keeps its zero local position under the new parent.
        if(NBDGCBIILAM == 18){
            item.transform.SetParent(GO_EtcFront.transform, true);
            BJKNBKJCPCC.Add(item);
        } else if(NBDGCBIILAM == 19){
            item.transform.SetParent(GO_EtcBack.transform, false);
            JEICPEGAIGO.Add(item);
        } else if(NBDGCBIILAM == 20){
            item.transform.SetParent(GO_Pet.transform, false);
            JNDNOLPOJAF.Add(item);
        } else if(NBDGCBIILAM == 21) {
            item.transform.SetParent(GO_SpeechBubble.transform, false);
            BLHMDLIJDBJ.Add(item);
        } else if(NBDGCBIILAM == 22) {
            item.transform.SetParent(GO_Font.transform, false);
            MMPPEOODMIA.Add(item);
        }

        // Both calls run only after the item has been parented and added to its list.
        RenameCurrentItems();
        OHNEOGHCEBF(item, itemIndex);
    }

    /// <summary>
    /// index must lie inside NNIBBHIGMBL. No range check is made here.
    /// </summary>
    public void IFLALOGBJJK(int index, bool value){ NNIBBHIGMBL[index] = value; }
    /// <summary>
    /// colorType 0, 1 and 2 pick their own field. Every other value, negative ones included, writes
    /// BOFNHHMGECG.
    /// </summary>
    public void KAPCONBGNJC(int colorType, int colorIndex) 
    { 
        switch (colorType - 0)
        {
            case 0: 
                HALJPHOAGDF = colorIndex; 
                break; 
            case 1: 
                DJADMNFHBFN = colorIndex; 
                break; 
            case 2: 
                GKNNFJDMGCJ = colorIndex; 
                break;
            default: 
                BOFNHHMGECG = colorIndex; 
                break;
        }
    }

    /// <summary>
    /// Only the four 0/1 combinations reorder shoes, shirt and pants. Any other value leaves their
    /// order and z untouched, while the necklace block below still runs.
    /// </summary>
    public void CALFFLEAEDN()
    {
        if(ABHNMHHOBED == 0 && MGDAJLAADLB == 0)
        {
            // Each call reads the sibling index of the object placed just before it, so the three
            // lines in each branch must keep their order.
            GO_Shoes.transform.SetSiblingIndex(GO_Socks.transform.GetSiblingIndex() + 0);
            GO_Shirt.transform.SetSiblingIndex(GO_Shoes.transform.GetSiblingIndex() + 0);
            GO_Pants.transform.SetSiblingIndex(GO_Shirt.transform.GetSiblingIndex() + 1);
            // localPosition returns a copy of the struct, so z is changed on CJGOMJEOECB and
            // written back. Assigning localPosition.z directly does not compile.
            CJGOMJEOECB = GO_Shoes.transform.localPosition; CJGOMJEOECB.z = 90; GO_Shoes.transform.localPosition = CJGOMJEOECB;
            CJGOMJEOECB = GO_Shirt.transform.localPosition; CJGOMJEOECB.z = 1005; GO_Shirt.transform.localPosition = CJGOMJEOECB;
            CJGOMJEOECB = GO_Pants.transform.localPosition; CJGOMJEOECB.z = 1120; GO_Pants.transform.localPosition = CJGOMJEOECB;
        }
        else if(ABHNMHHOBED == 0 && MGDAJLAADLB == 1)
        {
            GO_Shirt.transform.SetSiblingIndex(GO_Socks.transform.GetSiblingIndex() + 0);
            GO_Pants.transform.SetSiblingIndex(GO_Shirt.transform.GetSiblingIndex() + 0);
            GO_Shoes.transform.SetSiblingIndex(GO_Pants.transform.GetSiblingIndex() + 0);
            CJGOMJEOECB = GO_Shirt.transform.localPosition; CJGOMJEOECB.z = 1386; GO_Shirt.transform.localPosition = CJGOMJEOECB;
            CJGOMJEOECB = GO_Pants.transform.localPosition; CJGOMJEOECB.z = 1369; GO_Pants.transform.localPosition = CJGOMJEOECB;
            CJGOMJEOECB = GO_Shoes.transform.localPosition; CJGOMJEOECB.z = 900; GO_Shoes.transform.localPosition = CJGOMJEOECB;
        }
        else if(ABHNMHHOBED == 1 && MGDAJLAADLB == 0)
        {
            GO_Shoes.transform.SetSiblingIndex(GO_Socks.transform.GetSiblingIndex() + 0);
            GO_Pants.transform.SetSiblingIndex(GO_Shoes.transform.GetSiblingIndex() + 0);
            GO_Shirt.transform.SetSiblingIndex(GO_Pants.transform.GetSiblingIndex() + 0);
            CJGOMJEOECB = GO_Shoes.transform.localPosition; CJGOMJEOECB.z = 1546; GO_Shoes.transform.localPosition = CJGOMJEOECB;
            CJGOMJEOECB = GO_Pants.transform.localPosition; CJGOMJEOECB.z = 1900; GO_Pants.transform.localPosition = CJGOMJEOECB;
            CJGOMJEOECB = GO_Shirt.transform.localPosition; CJGOMJEOECB.z = 1509; GO_Shirt.transform.localPosition = CJGOMJEOECB;
        }
        else if(ABHNMHHOBED == 1 && MGDAJLAADLB == 1)
        {
            GO_Pants.transform.SetSiblingIndex(GO_Socks.transform.GetSiblingIndex() + 0);
            GO_Shoes.transform.SetSiblingIndex(GO_Pants.transform.GetSiblingIndex() + 0);
            GO_Shirt.transform.SetSiblingIndex(GO_Shoes.transform.GetSiblingIndex() + 0);
            CJGOMJEOECB = GO_Pants.transform.localPosition; CJGOMJEOECB.z = 1386; GO_Pants.transform.localPosition = CJGOMJEOECB;
            CJGOMJEOECB = GO_Shoes.transform.localPosition; CJGOMJEOECB.z = 659; GO_Shoes.transform.localPosition = CJGOMJEOECB;
            CJGOMJEOECB = GO_Shirt.transform.localPosition; CJGOMJEOECB.z = 1391; GO_Shirt.transform.localPosition = CJGOMJEOECB;
        }

        // Any nonzero GLDNJHJOIGM takes the else branch, not only 1.
        if(GLDNJHJOIGM == 0)
        {
            GO_PoseBase.transform.SetSiblingIndex(GO_AccBag.transform.GetSiblingIndex() - 1);
            GO_AccNecklace.transform.SetSiblingIndex(GO_PoseBase.transform.GetSiblingIndex() - 0);
        }
        else
        {
            GO_AccNecklace.transform.SetSiblingIndex(GO_AccBag.transform.GetSiblingIndex() - 0);
            GO_PoseBase.transform.SetSiblingIndex(GO_AccNecklace.transform.GetSiblingIndex() - 0);
        }
    }

    public int GetLayerNecklace(){ return GLDNJHJOIGM; }

    void MEIGMKKOPNL()
    {
        DPMDNAJLNNJ = false;
        GO_ButtonPicture.SetActive(true);
        GO_ButtonMovie.SetActive(true);
        GO_WindowInfo.GetComponent<InfoController>().CompletePicture();
    }

    /// <summary>
    /// timeScale is set to 0 on both paths, including when the network is unreachable. Nothing in
    /// this method sets it back.
    /// </summary>
    public void OnClickInApp()
    {
        Time.timeScale = 0f;
        SC_Sounds.PlayClick();
        GO_SubMenu.SetActive(false);
        FNNNMECOJIO = false;

        // internetReachability reports only whether a network type is available, not that a store
        // server can be reached.
        if(Application.internetReachability == NetworkReachability.NotReachable)
        {
            GO_WindowInfo.GetComponent<InfoController>().NetworkFail();
        }
        else
        {
            PBLFNFJAOIG.SetShowInAppPopup((ObscuredBool)true);
            GO_WindowInApp.SetActive(true);
        }
    }

    public void HIMIALFBMEI(int layer)
    {
        MGDAJLAADLB = layer;
    }

    public bool GetListMPet(int index){ return NJHNAMGBDGJ[index]; }

    /// <summary>
    /// The sibling index saved in FIFDGDKDDHA is used once and then reset to -1.
    /// </summary>
    public void LGPELGIDKDL(GameObject item, bool activateInput)
    {
        item.transform.SetSiblingIndex(FIFDGDKDDHA);
        FIFDGDKDDHA = -1;

        if(FEFGPHNCJLA)
        {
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
                    for(int i = 0; i < BJKNBKJCPCC.Count; i++)
                    {
                        if(item.gameObject.name == BJKNBKJCPCC[i].gameObject.name)
                        { BJKNBKJCPCC.RemoveAt(i); FIEILEOJAGM.RemoveAt(i); }
                    }
                }
                if(firstChar == 84)
                {
                    for(int i = 0; i < JEICPEGAIGO.Count; i++)
                    {
                        // Each item list has a parallel flag list. Removing at the same index
                        // keeps entry i of one matching entry i of the other.
                        if(item.gameObject.name == JEICPEGAIGO[i].gameObject.name)
                        { JEICPEGAIGO.RemoveAt(i); NIJGLLJNKKP.RemoveAt(i); }
                    }
                }
                if(firstChar == 85)
                {
                    for(int i = 0; i < JNDNOLPOJAF.Count; i++)
                    {
                        if(item.gameObject.name == JNDNOLPOJAF[i].gameObject.name)
                        { JNDNOLPOJAF.RemoveAt(i); NJHNAMGBDGJ.RemoveAt(i); }
                    }
                }
                if(firstChar == 86)
                {
                    for(int i = 0; i < BLHMDLIJDBJ.Count; i++)
                    {
                        if(item.gameObject.name == BLHMDLIJDBJ[i].gameObject.name)
                        { BLHMDLIJDBJ.RemoveAt(i); DLEFHKAOMEN.RemoveAt(i); }
                    }
                }
                if(firstChar == 87)
                {
                    for(int i = 0; i < MMPPEOODMIA.Count; i++)
                    {
                        if(item.gameObject.name == MMPPEOODMIA[i].gameObject.name)
                        { MMPPEOODMIA.RemoveAt(i); LECPFDMLOPL.RemoveAt(i); }
                    }
                }
                Destroy(item);
                // Runs after the removal, so names and z values are rebuilt from the shortened
                // lists.
                OBMBFJHLLFB();
            }
            FEFGPHNCJLA = false;
        }
        // The category menu and trash area are shown again whether the item was kept or destroyed.
        GO_MenuCategory.SetActive(true);
        GO_TrashArea.SetActive(true);
        if(activateInput) { item.GetComponentInChildren<InputField>().enabled = true; item.GetComponentInChildren<InputField>().ActivateInputField(); }
    }

    /// <summary>
    /// Music is stopped first. LoadScene in its default single mode unloads this scene and this
    /// controller with it.
    /// </summary>
    public void CEPNCKCFNGO()
    {
        PBLFNFJAOIG.StopMusic();
        SceneManager.LoadScene("E0000O");
    }

    void PDOFLAEMFFD(string poseName)
    {
        // The line layer copies the base size so both images cover the same area.
        GO_PoseLine.GetComponent<RectTransform>().sizeDelta = GO_PoseBase.GetComponent<RectTransform>().sizeDelta;

        // An animated base gets an animator controller for the line layer. Otherwise the
        // controller is cleared so it cannot override the static sprite set next.
        if(null != GO_PoseBase.GetComponent<Animator>().runtimeAnimatorController)
        { GO_PoseLine.GetComponent<Animator>().runtimeAnimatorController = Resources.Load<RuntimeAnimatorController>("ImagesAni/K/" + poseName.Substring(0, 5) + "C"); }
        else
        { GO_PoseLine.GetComponent<Animator>().runtimeAnimatorController = null; GO_PoseLine.GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/K/" + poseName.Substring(0, 5) + "C"); }

        GO_PoseLine.SetActive(true);

        // IBGBGCAJOFJ must be at least 2. A value of 5 reads PD_Data[3].
        string colorCode = PD_Data[IBGBGCAJOFJ - 2].Llist[BOFNHHMGECG].sCode;
        ColorUtility.TryParseHtmlString(colorCode, out EBJEJPPOECO);
        GO_PoseBase.GetComponent<Image>().color = EBJEJPPOECO;
    }

    public List<GameObject> BGNCCKNFJEC(){ return JNDNOLPOJAF; }

    public bool KIBEICIAEAM(){ return EEKJOHMHCGD; }

    public List<GameObject> GetListEtcFront() { return BJKNBKJCPCC; }

    /// <summary>
    /// IFJPJNGIDNE 1 starts closing (to 2) and 0 starts opening (to 3). Values 2 and 3 match
    /// neither branch, so clicks during the 0.3 s move are ignored until JHHOLNNFICN runs.
    /// </summary>
    public void OnClickToggleMenu() 
    { 
        GO_SubMenu.SetActive(false);
        FNNNMECOJIO = false;

        if(IFJPJNGIDNE == 1)
        {
            SC_Sounds.PlayClick();
            IFJPJNGIDNE = 2;
            // The buttons, trash area and category menu move by 290 between states, for example
            // -275 and 15 for the color button. The top two objects move by 125. These tweens use
            // scaled time, so they stall while Time.timeScale is 0.
            GO_GameObjects.transform.DOLocalMoveY(30, 0.3f).SetEase(Ease.OutCirc);
            GO_WindowColor.transform.DOLocalMoveY(122, 0.3f).SetEase(Ease.OutCirc);
            GO_ButtonColor.transform.DOLocalMoveY(-275, 0.3f).SetEase(Ease.OutCirc);
            GO_ButtonLayer.transform.DOLocalMoveY(-275, 0.3f).SetEase(Ease.OutCirc);
            GO_ButtonMirror.transform.DOLocalMoveY(-375, 0.3f).SetEase(Ease.OutCirc);
            GO_ButtonToggle.transform.DOLocalMoveY(-475, 0.3f).SetEase(Ease.OutCirc);
            GO_ButtonDelete.transform.DOLocalMoveY(-475, 0.3f).SetEase(Ease.OutCirc);
            GO_TrashArea.transform.DOLocalMoveY(-580, 0.3f).SetEase(Ease.OutCirc);
            GO_MenuCategory.transform.DOLocalMoveY(-580, 0.3f).SetEase(Ease.OutCirc);
            GO_MenuClothes.transform.DOLocalMoveY(-800, 0.3f).SetEase(Ease.OutCirc).OnComplete(JHHOLNNFICN);
        }
        else if(IFJPJNGIDNE == 0)
        {
            SC_Sounds.PlayClick();
            IFJPJNGIDNE = 3;
            GO_GameObjects.transform.DOLocalMoveY(155, 0.3f).SetEase(Ease.OutCirc);
            GO_WindowColor.transform.DOLocalMoveY(247, 0.3f).SetEase(Ease.OutCirc);
            GO_ButtonColor.transform.DOLocalMoveY(15, 0.3f).SetEase(Ease.OutCirc);
            GO_ButtonLayer.transform.DOLocalMoveY(15, 0.3f).SetEase(Ease.OutCirc);
            GO_ButtonMirror.transform.DOLocalMoveY(-85, 0.3f).SetEase(Ease.OutCirc);
            GO_ButtonToggle.transform.DOLocalMoveY(-185, 0.3f).SetEase(Ease.OutCirc);
            GO_ButtonDelete.transform.DOLocalMoveY(-185, 0.3f).SetEase(Ease.OutCirc);
            GO_TrashArea.transform.DOLocalMoveY(-290, 0.3f).SetEase(Ease.OutCirc);
            GO_MenuCategory.transform.DOLocalMoveY(-290, 0.3f).SetEase(Ease.OutCirc);
            // The clothes menu is activated before its tween so it is visible while moving in. The
            // closing branch does not deactivate it.
            GO_MenuClothes.SetActive(true);
            GO_MenuClothes.transform.DOLocalMoveY(-495, 0.3f).SetEase(Ease.OutCirc).OnComplete(JHHOLNNFICN);
        }
    }

    public void GGKIHCDFGND(int category, int index, int styleIndex, int colorIndex, string text)
    {
        string resourceName = string.Empty;
        if(category == 18){ resourceName = "Prefab/Image_EtcFront"; }
        else if(category == 19){ resourceName = "Prefab/Image_EtcBack"; }
        else if(category == 20){ resourceName = "Prefab/Image_Pet"; }
        else if(category == 21){ resourceName = "Prefab/Image_SpeechBubble"; }
        else if(category == 22){ resourceName = "Prefab/Image_Font"; }
        GameObject item = (GameObject)Instantiate(Resources.Load(resourceName), Vector3.zero, Quaternion.identity);

        if(category == 18)
        {
            // Only the x of CNAGKPJKOIB changes. y and z keep whatever an earlier call left there.
            if(FIEILEOJAGM[FIEILEOJAGM.Count - 1]) { CNAGKPJKOIB.x = -1f; item.transform.localScale = CNAGKPJKOIB; }
            else { CNAGKPJKOIB.x = 1f; item.transform.localScale = CNAGKPJKOIB; }
            item.transform.SetParent(GO_EtcFront.transform, false);
            BJKNBKJCPCC.Add(item);
        }
        else if(category == 19)
        {
            if(NIJGLLJNKKP[NIJGLLJNKKP.Count - 1]) { CNAGKPJKOIB.x = -1f; item.transform.localScale = CNAGKPJKOIB; }
            else { CNAGKPJKOIB.x = 1f; item.transform.localScale = CNAGKPJKOIB; }
            item.transform.SetParent(GO_EtcBack.transform, true);
            JEICPEGAIGO.Add(item);
        }
        else if(category == 20)
        {
            if(NJHNAMGBDGJ[NJHNAMGBDGJ.Count - 1]) { CNAGKPJKOIB.x = -1f; item.transform.localScale = CNAGKPJKOIB; }
            else { CNAGKPJKOIB.x = 1f; item.transform.localScale = CNAGKPJKOIB; }
            item.transform.SetParent(GO_Pet.transform, true);
            JNDNOLPOJAF.Add(item);
        }
        else if(category == 21)
        {
            if(DLEFHKAOMEN[DLEFHKAOMEN.Count - 1]) { CNAGKPJKOIB.x = -1f; item.transform.localScale = CNAGKPJKOIB; }
            else { CNAGKPJKOIB.x = 1f; item.transform.localScale = CNAGKPJKOIB; }
            item.transform.SetParent(GO_SpeechBubble.transform, true);
            BLHMDLIJDBJ.Add(item);
    
            InputField inputField = item.GetComponentInChildren<InputField>();
            KLLLEDEKCIH.x = PD_Data[category].Llist[index + 1].iWidth;
            KLLLEDEKCIH.y = PD_Data[category].Llist[index + 1].iHeight;
            inputField.GetComponent<RectTransform>().sizeDelta = KLLLEDEKCIH;
            CJGOMJEOECB.x = PD_Data[category].Llist[index + 1].iXPosition;
            CJGOMJEOECB.y = PD_Data[category].Llist[index + 1].iYPosition;
            inputField.transform.localPosition = CJGOMJEOECB;
            // The input field gets the same scale as its bubble.
            inputField.transform.localScale = CNAGKPJKOIB;
            item.GetComponentInChildren<InputField>().text = text;
            string colorCode = PD_Data[category].Llist[index + 1].sCode;
            ColorUtility.TryParseHtmlString(colorCode, out IOBOPHEDDBI);
            inputField.GetComponentInChildren<Text>().color = IOBOPHEDDBI;
        }
        else if(category == 22)
        {
            if(LECPFDMLOPL[LECPFDMLOPL.Count - 1]) { CNAGKPJKOIB.x = -1f; item.transform.localScale = CNAGKPJKOIB; }
            else { CNAGKPJKOIB.x = 1f; item.transform.localScale = CNAGKPJKOIB; }
            item.transform.SetParent(GO_Font.transform, true);
            MMPPEOODMIA.Add(item);
        }
        // LoadClothes runs for every category, including one that matched no branch and left the
        // item unparented.
        LoadClothes(item, category, index, styleIndex, colorIndex);
    }
    public void SetMovieFileName(string fileName) { DAFHOELLHAG = fileName; }
    public int IOFENBADDAC(){ return ABHNMHHOBED; }
    public bool INFACHGDMIG(){ return EEKJOHMHCGD; }

    /// <summary>
    /// Each group's z is a multiple of FIIFCOJNOAA plus the list index, which keeps groups in
    /// separate bands. With FIIFCOJNOAA 10, the front group gets z 30, 31, 32 and the font group
    /// gets 40, 41. While each list holds fewer than FIIFCOJNOAA items, these bands do not overlap.
    /// </summary>
    void OBMBFJHLLFB()
    {
        if(NBDGCBIILAM == -59)
        {
            for(int i = 0; i < BJKNBKJCPCC.Count; i++)
            {
                // Names are rebuilt from the index so they stay unique within a list. The removal
                // in LGPELGIDKDL matches items by name and depends on this.
                BJKNBKJCPCC[i].gameObject.name = "리본" + i.ToString();
                CJGOMJEOECB = BJKNBKJCPCC[i].transform.localPosition;
                CJGOMJEOECB.z = FIIFCOJNOAA * 3 + i;
                BJKNBKJCPCC[i].transform.localPosition = CJGOMJEOECB;
            }
        }
        else if(NBDGCBIILAM == -67)
        {
            for(int i = 0; i < JEICPEGAIGO.Count; i++)
            {
                JEICPEGAIGO[i].gameObject.name = "0O" + i.ToString();
                CJGOMJEOECB = JEICPEGAIGO[i].transform.localPosition;
                CJGOMJEOECB.z = i;
                JEICPEGAIGO[i].transform.localPosition = CJGOMJEOECB;
            }
        }
        else if(NBDGCBIILAM == -24)
        {
            for(int i = 0; i < JNDNOLPOJAF.Count; i++)
            {
                JNDNOLPOJAF[i].gameObject.name = "android.intent.action.MEDIA_SCANNER_SCAN_FILE" + i.ToString();
                CJGOMJEOECB = JNDNOLPOJAF[i].transform.localPosition;
                CJGOMJEOECB.z = FIIFCOJNOAA * 1 + i;
                JNDNOLPOJAF[i].transform.localPosition = CJGOMJEOECB;
            }
        }
        else if(NBDGCBIILAM == 103)
        {
            for(int i = 0; i < BLHMDLIJDBJ.Count; i++)
            {
                BLHMDLIJDBJ[i].gameObject.name = "itms-apps://itunes.apple.com/app/idYOUR_APP_ID" + i.ToString();
                CJGOMJEOECB = BLHMDLIJDBJ[i].transform.localPosition;
                CJGOMJEOECB.z = FIIFCOJNOAA + i;
                BLHMDLIJDBJ[i].transform.localPosition = CJGOMJEOECB;
            }
        }
        else if(NBDGCBIILAM == 40)
        {
            for(int i = 0; i < MMPPEOODMIA.Count; i++)
            {
                MMPPEOODMIA[i].gameObject.name = "/Android" + i.ToString();
                CJGOMJEOECB = MMPPEOODMIA[i].transform.localPosition;
                CJGOMJEOECB.z = FIIFCOJNOAA * 4 + i;
                MMPPEOODMIA[i].transform.localPosition = CJGOMJEOECB;
            }
        }
    }

    public bool DDNNHEEBBHI(int index) { return NIJGLLJNKKP[index]; }
    public bool ECFFBMMDDPK() { return EEKJOHMHCGD; }


}
