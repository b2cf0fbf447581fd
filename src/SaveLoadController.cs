/*
 * Runs a save and load panel for a character built from many picture parts (face, hair, clothes,
 * accessories, poses and freely placed items). Up to 300 records, 100 pages of 3 slots, live in
 * ObscuredPrefs under the keys "SaveData0" onward. Each record is either Base64 text of a
 * BinaryFormatter-serialized SaveData or the literal "empty". Start copies every key into
 * arrSaveData, and paging, previews, save, delete and load all read that copy. SaveData captures
 * the live parts and GC_Controller state into a record, ApplySaveData draws a record into one of
 * three small preview figures, and OnClickLoad pushes a record back into GC_Controller;
 * intCurrentPage, intSlot1-3, intSelectedSlot and intCurrentData must change together.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// Unity component wired through the inspector. The single GO_ fields are the live character parts
/// being edited, and each GO_Data array holds three preview copies, one per visible column. Every
/// such array, and Txt_Data, needs at least three entries, because the exit handler and OnDestroy
/// walk indices 0 to 2.
/// </summary>
public class SaveLoadController : MonoBehaviour {
    private Singleton singleton;

    /// <summary>
    /// Used as the page count rather than a record count: the pager stops after page 99, the label
    /// reads "n / 100", and Start multiplies it by intDataPerPage to size storage.
    /// </summary>
    private int intTotalData = 100;
    /// <summary>
    /// Slots per page and also the number of preview columns. The branches in InitSaveLoad,
    /// OnSelectedSlot and DeleteData are written for exactly three columns, so changing this value
    /// means changing those methods as well.
    /// </summary>
    private int intDataPerPage = 3;

    /// <summary>
    /// Collaborators called throughout: the sound player for click feedback, GC_Controller for live
    /// character state, and IC_Controller for the overwrite, empty and delete prompts.
    /// </summary>
    public SoundsController SC_Sounds;
    public GameController GC_Controller;
    public InfoController IC_Controller;

    /// <summary>
    /// Shared scratch record. SaveData fills and serializes it, while ApplySaveData and OnClickLoad
    /// replace it with every record they deserialize. After a preview redraw it therefore holds the
    /// last slot drawn.
    /// </summary>
    private SaveData saveData;

    /// <summary>
    /// Root object of the panel, switched on by InitSaveLoad and off by OnClickSaveLoadExit.
    /// </summary>
    public GameObject GO_SaveLoad;
    /// <summary>
    /// Page label, rewritten by InitSaveLoad, OnClickNext and OnClickBefore in the form "3 / 100".
    /// </summary>
    public Text Txt_Page;

    private int intSaveDataCount;   //총 저장 슬롯
    private string[] arrSaveData;   //데이터 저장
    /// <summary>
    /// Absolute record index from 0 to intSaveDataCount - 1, which is also the number in the
    /// storage key. intSelectedSlot, by contrast, is only a column from 0 to 2, and intSlot1-3 hold
    /// the three consecutive absolute indices on screen, for example 6, 7 and 8 on page 2.
    /// </summary>
    private int intCurrentData;     //지금 저장되어 있는 슬롯 번호
    private int intCurrentPage;     //현재 페이지
    private int intSelectedSlot;    //클릭한 슬롯
    private int intSlot1, intSlot2, intSlot3;   //슬롯번호

    /// <summary>
    /// Scratch vectors reused by SetSlotItem and ApplyMirror. Only the x sign of vecMirror ever
    /// changes; its y stays 1.
    /// </summary>
    private Vector2 vecSize;
    private Vector3 vecPos;
    private Vector2 vecMirror;

    public GameObject GO_BodyBase;
    public GameObject GO_BodyLine;
    public GameObject GO_HairBackBase;
    public GameObject GO_HairBackLine;
    public GameObject GO_HairBackAcc;
    public GameObject GO_FaceAdorment;
    public GameObject GO_Eye;
    public GameObject GO_Eyebrow;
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

    /// <summary>
    /// Preview counterparts of the live parts, indexed by column 0 to 2; SetSlotItem, ApplyMirror
    /// and the layer restacking work on these, never on the live objects.
    /// </summary>
    public GameObject[] GO_DataBodyBase;
    public GameObject[] GO_DataBodyLine;
    public GameObject[] GO_DataHairBackBase;
    public GameObject[] GO_DataHairBackLine;
    public GameObject[] GO_DataHairBackAcc;
    public GameObject[] GO_DataFaceAdorment;
    public GameObject[] GO_DataEye;
    public GameObject[] GO_DataEyeBrow;
    public GameObject[] GO_DataMouth;
    public GameObject[] GO_DataShirt;
    public GameObject[] GO_DataPants;
    public GameObject[] GO_DataPoseBase;
    public GameObject[] GO_DataPoseLine;
    public GameObject[] GO_DataHairFrontBase;
    public GameObject[] GO_DataHairFrontLine;
    public GameObject[] GO_DataHairFrontAcc;
    public GameObject[] GO_DataHairAddBase;
    public GameObject[] GO_DataHairAddLine;
    public GameObject[] GO_DataHairAddAcc;
    public GameObject[] GO_DataSocks;
    public GameObject[] GO_DataShoes;
    public GameObject[] GO_DataAccGlass;
    public GameObject[] GO_DataAccHairband;
    public GameObject[] GO_DataAccNecklace;
    public GameObject[] GO_DataAccEarring;
    public GameObject[] GO_DataAccBag;
    /// <summary>
    /// The selected and unselected frames of each column are always toggled as a pair, so exactly
    /// one of the two shows per column.
    /// </summary>
    public GameObject[] GO_DataSelected;
    public GameObject[] GO_DataUnselected;
    /// <summary>
    /// Slot number labels, shown 1-based above each column.
    /// </summary>
    public Text[] Txt_Data;

    /// <summary>
    /// Layer choices last read from a record by ApplySaveData. DeleteData resets them to these same
    /// starting values: shirt 1, shoes 0, necklace 1.
    /// </summary>
    private int intLayerShirt = 1;
    private int intLayerShoes;
    private int intLayerNecklace = 1;

    /// <summary>
    /// Outputs of ColorUtility.TryParseHtmlString, reused by SetColor and ApplyColorHair.
    /// </summary>
    private Color colorSkin;
    private Color colorHair;

    /// <summary>
    /// One formatter serves every serialize and deserialize call in this class except ReadData,
    /// which creates its own local one.
    /// </summary>
    private BinaryFormatter formatter = new BinaryFormatter();

    /// <summary>
    /// Moves the preview forward one page. For example, slots 6, 7 and 8 on page 2 become slots 9,
    /// 10 and 11 on page 3, with the labels "10", "11" and "12". The column highlight is dropped
    /// first and comes back only if intCurrentData is on the new page. Because intSelectedSlot
    /// keeps its column, the highlight returns to the same column it left.
    /// </summary>
    public void OnClickNext() {
        SC_Sounds.PlayClick();

        // Pages run from 0 to intTotalData - 1. On page 99 (slots 297 to 299) this returns before
        // any slot index could pass the end of arrSaveData.
        if (intCurrentPage + 1 >= intTotalData) {
            return;
        }

        // The highlight is cleared before the slot numbers change, so no column stays marked on a
        // page that does not hold the working slot.
        GO_DataSelected[intSelectedSlot].SetActive(false);
        GO_DataUnselected[intSelectedSlot].SetActive(true);


        intCurrentPage += 1;        //현재 페이지 +1

        intSlot1 += intDataPerPage;     //슬롯번호 +3
        intSlot2 += intDataPerPage;
        intSlot3 += intDataPerPage;

        if (intCurrentData == intSlot1 || intCurrentData == intSlot2 || intCurrentData == intSlot3) {    //현재 슬롯이면
            GO_DataSelected[intSelectedSlot].SetActive(true);
            GO_DataUnselected[intSelectedSlot].SetActive(false);
        }

        // The page label is 1-based, so internal page 3 shows as "4 / 100".
        Txt_Page.text = (intCurrentPage + 1) + " / " + intTotalData;       //페이지 숫자변경

        Txt_Data[0].text = (intSlot1 + 1).ToString();
        Txt_Data[1].text = (intSlot2 + 1).ToString();
        Txt_Data[2].text = (intSlot3 + 1).ToString();

        //이미지 변경
        ApplySaveData(0, intSlot1);
        // All three columns are redrawn from arrSaveData, so empty slots on the new page show the
        // default figure.
        ApplySaveData(1, intSlot2);
        ApplySaveData(2, intSlot3);
    }

    /// <summary>
    /// One-time rewrite of every stored record. Each non-empty key is deserialized, its fields are
    /// copied into a SaveData whose arrays are sized by GC_Controller.GetMaxItemCount(), and the
    /// result is serialized back under the same key. Speech bubble text is the one field not
    /// carried over. Afterwards arrSaveData is reloaded from storage and DataRefresh is set, so
    /// Start skips this method on later runs.
    /// </summary>
    private void ReadData() {
        BinaryFormatter formatter = new BinaryFormatter();      //바이너리 포매터 선언
        SaveData t_saveData = new SaveData();           //세이브 클래스 선언
        // oldData is reused for every slot. Each listed field is overwritten on every pass, so
        // those fields never carry values from one slot into the next.
        SaveData oldData = new SaveData();           //세이브 클래스 선언
        // The per-item copy below walks the full GetMaxItemCount() length, so a stored record
        // whose item arrays are shorter than that would throw an index exception there.
        t_saveData.InitArrays(GC_Controller.GetMaxItemCount());
        oldData.InitArrays(GC_Controller.GetMaxItemCount());

        for (int i = 0; i < intSaveDataCount; i++) {    //저장된 파일 불러오기
            // Slots holding the literal "empty" are skipped and keep that marker.
            string stringData = ObscuredPrefs.GetString("SaveData" + i, "empty");      //문자열 가져오기
            if (stringData != "empty") {
                // Convert.FromBase64String throws on text that is not valid Base64, and
                // Deserialize throws on data that is not a serialized SaveData. Nothing in this
                // method catches either exception.
                MemoryStream memoryStream = new MemoryStream(System.Convert.FromBase64String(stringData));

                t_saveData = (SaveData)formatter.Deserialize(memoryStream); //문자열(memoryStream)을 세이브데이터(t_savedata)로 역직렬화 (저장된 파일 불러오기)

                oldData.sHairBack = t_saveData.sHairBack;
                oldData.sFaceAdorment = t_saveData.sFaceAdorment;
                oldData.sEyebrow = t_saveData.sEyebrow;
                oldData.sEye = t_saveData.sEye;
                oldData.sMouth = t_saveData.sMouth;
                oldData.sShirt = t_saveData.sShirt;
                oldData.sPants = t_saveData.sPants;
                oldData.sPose = t_saveData.sPose;
                oldData.sHairFront = t_saveData.sHairFront;
                oldData.sHairAdd = t_saveData.sHairAdd;
                oldData.sSocks = t_saveData.sSocks;
                oldData.sShoes = t_saveData.sShoes;
                oldData.sAccGlass = t_saveData.sAccGlass;
                oldData.sAccHairband = t_saveData.sAccHairband;
                oldData.sAccNecklace = t_saveData.sAccNecklace;
                oldData.sAccEarring = t_saveData.sAccEarring;
                oldData.sAccBag = t_saveData.sAccBag;

                oldData.iBackgroundIndex = t_saveData.iBackgroundIndex;

                oldData.iHairBackX = t_saveData.iHairBackX;
                oldData.iFaceAdormentX = t_saveData.iFaceAdormentX;
                oldData.iEyebrowX = t_saveData.iEyebrowX;
                oldData.iEyeX = t_saveData.iEyeX;
                oldData.iMouthX = t_saveData.iMouthX;
                oldData.iShirtX = t_saveData.iShirtX;
                oldData.iPantsX = t_saveData.iPantsX;
                oldData.iPoseX = t_saveData.iPoseX;
                oldData.iHairFrontX = t_saveData.iHairFrontX;
                oldData.iHairAddX = t_saveData.iHairAddX;
                oldData.iSocksX = t_saveData.iSocksX;
                oldData.iShoesX = t_saveData.iShoesX;
                oldData.iAccGlassX = t_saveData.iAccGlassX;
                oldData.iAccHairbandX = t_saveData.iAccHairbandX;
                oldData.iAccNecklaceX = t_saveData.iAccNecklaceX;
                oldData.iAccEarringX = t_saveData.iAccEarringX;
                oldData.iAccBagX = t_saveData.iAccBagX;

                oldData.iHairBackY = t_saveData.iHairBackY;
                oldData.iFaceAdormentY = t_saveData.iFaceAdormentY;
                oldData.iEyebrowY = t_saveData.iEyebrowY;
                oldData.iEyeY = t_saveData.iEyeY;
                oldData.iMouthY = t_saveData.iMouthY;
                oldData.iShirtY = t_saveData.iShirtY;
                oldData.iPantsY = t_saveData.iPantsY;
                oldData.iPoseY = t_saveData.iPoseY;
                oldData.iHairFrontY = t_saveData.iHairFrontY;
                oldData.iHairAddY = t_saveData.iHairAddY;
                oldData.iSocksY = t_saveData.iSocksY;
                oldData.iShoesY = t_saveData.iShoesY;
                oldData.iAccGlassY = t_saveData.iAccGlassY;
                oldData.iAccHairbandY = t_saveData.iAccHairbandY;
                oldData.iAccNecklaceY = t_saveData.iAccNecklaceY;
                oldData.iAccEarringY = t_saveData.iAccEarringY;
                oldData.iAccBagY = t_saveData.iAccBagY;

                oldData.iCountEtcFront = t_saveData.iCountEtcFront;
                oldData.iCountEtcBack = t_saveData.iCountEtcBack;
                oldData.iCountPet = t_saveData.iCountPet;
                oldData.iCountSpeechBubble = t_saveData.iCountSpeechBubble;
                oldData.iCountFont = t_saveData.iCountFont;

                oldData.iColorSkinIndex = t_saveData.iColorSkinIndex;
                oldData.iColorHairFrontIndex = t_saveData.iColorHairFrontIndex;
                oldData.iColorHairBackIndex = t_saveData.iColorHairBackIndex;
                oldData.iColorHairAddIndex = t_saveData.iColorHairAddIndex;

                oldData.bMHairBack = t_saveData.bMHairBack;
                oldData.bMFaceAdorment = t_saveData.bMFaceAdorment;
                oldData.bMEyebrow = t_saveData.bMEyebrow;
                oldData.bMEye = t_saveData.bMEye;
                oldData.bMMouth = t_saveData.bMMouth;
                oldData.bMShirt = t_saveData.bMShirt;
                oldData.bMPants = t_saveData.bMPants;
                oldData.bMPose = t_saveData.bMPose;
                oldData.bMHairFront = t_saveData.bMHairFront;
                oldData.bMHairAdd = t_saveData.bMHairAdd;
                oldData.bMSocks = t_saveData.bMSocks;
                oldData.bMShoes = t_saveData.bMShoes;
                oldData.bMAccGlass = t_saveData.bMAccGlass;
                oldData.bMAccHairband = t_saveData.bMAccHairband;
                oldData.bMAccNecklace = t_saveData.bMAccNecklace;
                oldData.bMAccEarring = t_saveData.bMAccEarring;
                oldData.bMAccBag = t_saveData.bMAccBag;

                oldData.iLayerShirt = t_saveData.iLayerShirt;
                oldData.iLayerShoes = t_saveData.iLayerShoes;
                oldData.iLayerNecklace = t_saveData.iLayerNecklace;

                // Every array position is copied, not just the first iCount* entries, so unused
                // trailing positions carry over as they were.
                for (int j = 0; j < GC_Controller.GetMaxItemCount(); j++) {
                    oldData.sEtcFront[j] = t_saveData.sEtcFront[j];
                    oldData.sEtcBack[j] = t_saveData.sEtcBack[j];
                    oldData.sPet[j] = t_saveData.sPet[j];
                    oldData.sSpeechBubble[j] = t_saveData.sSpeechBubble[j];
                    // Bubble text is blanked rather than copied, so any text saved before this
                    // pass is gone from the rewritten record.
                    oldData.sSpeechBubbleText[j] = string.Empty;
                    oldData.sFont[j] = t_saveData.sFont[j];

                    oldData.iEtcFrontX[j] = t_saveData.iEtcFrontX[j];
                    oldData.iEtcBackX[j] = t_saveData.iEtcBackX[j];
                    oldData.iPetX[j] = t_saveData.iPetX[j];
                    oldData.iSpeechBubbleX[j] = t_saveData.iSpeechBubbleX[j];
                    oldData.iFontX[j] = t_saveData.iFontX[j];

                    oldData.iEtcFrontY[j] = t_saveData.iEtcFrontY[j];
                    oldData.iEtcBackY[j] = t_saveData.iEtcBackY[j];
                    oldData.iPetY[j] = t_saveData.iPetY[j];
                    oldData.iSpeechBubbleY[j] = t_saveData.iSpeechBubbleY[j];
                    oldData.iFontY[j] = t_saveData.iFontY[j];

                    oldData.bMEtcFront[j] = t_saveData.bMEtcFront[j];
                    oldData.bMEtcBack[j] = t_saveData.bMEtcBack[j];
                    oldData.bMPet[j] = t_saveData.bMPet[j];
                    oldData.bMSpeechBubble[j] = t_saveData.bMSpeechBubble[j];
                    oldData.bMFont[j] = t_saveData.bMFont[j];
                }

                // A fresh stream is used for each slot, so one record's bytes never mix with
                // another's.
                MemoryStream memoryStreamChg = new MemoryStream();

                formatter.Serialize(memoryStreamChg, oldData);               //세이브데이터(saveData)를 문자열(memoryStream)로 직렬화 (파일 저장)
                stringData = System.Convert.ToBase64String(memoryStreamChg.GetBuffer());
                // Writes the rewritten record back under the same key it was read from, so slot
                // numbering does not change.
                ObscuredPrefs.SetString("SaveData" + i, stringData);
            }
        }

        // Reloads the stored copies after the rewrite, so arrSaveData matches what is now in
        // storage.
        for (int i = 0; i < intSaveDataCount; i++) {
            //파일저장
            arrSaveData[i] = ObscuredPrefs.GetString("SaveData" + i, "empty");      //문자열 가져오기
        }

        // Marks the rewrite as done. Start calls ReadData only while this flag is still false.
        ObscuredPrefs.SetBool("DataRefresh", true);
        ObscuredPrefs.Save(); //내부 데이터 파일로 저장
    }

    /// <summary>
    /// Opens the panel on the page that holds the singleton's current slot. For example, slot 7
    /// gives page 7 / 3 = 2 and remainder 7 % 3 = 1, so the middle column is highlighted, the slots
    /// are 6, 7 and 8, the labels read "7", "8" and "9", and the page label reads "3 / 100". Only
    /// the chosen column is switched to selected here; the other two rely on OnClickSaveLoadExit
    /// having reset all three when the panel last closed.
    /// </summary>
    public void InitSaveLoad() {
        GO_SaveLoad.SetActive(true);

        intCurrentData = singleton.GetCurrentData();

        intCurrentPage = intCurrentData / intDataPerPage;

        // The remainder picks which column holds the current slot. The other two slots are filled
        // around it, so intSlot1 is always a multiple of intDataPerPage.
        if (intCurrentData % intDataPerPage == 0) {
            intSelectedSlot = 0;
            intSlot1 = intCurrentData;
            intSlot2 = intCurrentData + 1;
            intSlot3 = intCurrentData + 2;

            GO_DataUnselected[0].SetActive(false);
            GO_DataSelected[0].SetActive(true);
        } else if (intCurrentData % intDataPerPage == 1) {
            intSelectedSlot = 1;
            intSlot1 = intCurrentData - 1;
            intSlot2 = intCurrentData;
            intSlot3 = intCurrentData + 1;

            GO_DataUnselected[1].SetActive(false);
            GO_DataSelected[1].SetActive(true);
        } else {
            intSelectedSlot = 2;
            intSlot1 = intCurrentData - 2;
            intSlot2 = intCurrentData - 1;
            intSlot3 = intCurrentData;

            GO_DataUnselected[2].SetActive(false);
            GO_DataSelected[2].SetActive(true);
        }

        // Labels are 1-based, while slot indices and storage keys start at 0.
        Txt_Data[0].text = (intSlot1 + 1).ToString();
        Txt_Data[1].text = (intSlot2 + 1).ToString();
        Txt_Data[2].text = (intSlot3 + 1).ToString();

        Txt_Page.text = (intCurrentPage + 1) + " / " + intTotalData;       //페이지 숫자변경

        // Draws all three previews of the opening page.
        ApplySaveData(0, intSlot1);
        ApplySaveData(1, intSlot2);
        ApplySaveData(2, intSlot3);
    }

    /// <summary>
    /// Escape closes the panel only while no info popup is showing and GC_Controller reports the
    /// save/load screen as active. Pressing Escape over an info popup therefore leaves the panel
    /// open.
    /// </summary>
    private void Update() {
        if (!singleton.GetShowInfoPopup()) {
            if (GC_Controller.GetSaveLoad()) {
                if (Input.GetKeyDown(KeyCode.Escape)) {
                    OnClickSaveLoadExit();
                }
            }
        }
    }

    /// <summary>
    /// Draws one item into a preview column from a stored code. The fifth character picks the
    /// folder root: "0" means the static Images tree, and anything else means the ImagesAni tree.
    /// The subfolder is a single character derived from defIndex, so each category has its own
    /// folder. The code is then matched in GC_Controller.PD_Data[defIndex].Llist to get a size and
    /// position. Codes need at least five characters, and six for categories 3 and 10.
    /// </summary>
    private void SetSlotItem(int index, GameObject target, int defIndex, string code) {
        int k = 0;
        string pathPose = string.Empty;

        //-------------포즈-------------
        int t = 65;
        if (code.Substring(4, 1) == "0") {
            pathPose = "Images/" + (char)(t + defIndex) + "/";
        } else {
            pathPose = "ImagesAni/" + (char)(t + defIndex) + "/";
        }

        // For categories 4, 5 and 6 the stored suffix is ignored. The code is cut to five
        // characters and ends in "O" if a sprite with that ending loads, otherwise in "S". For
        // example, "E0000O" stays as it is when its sprite exists and becomes "E0000S" when it
        // does not.
        if (defIndex == 4 || defIndex == 5 || defIndex == 6) {
            Sprite openEye = Resources.Load<Sprite>(pathPose + code.Substring(0, 5) + "O");

            if (openEye) {
                code = code.Substring(0, 5) + "O";
            } else {
                code = code.Substring(0, 5) + "S";
            }
        }

        // Linear search by exact code, and the first match wins. If nothing matches, k stays 0:
        // the first entry's size and position are used, but the sprite is still loaded by the
        // unmatched code.
        for (int i = 0; i < GC_Controller.PD_Data[defIndex].Llist.Count; i++) {
            if (code == GC_Controller.PD_Data[defIndex].Llist[i].sCode) {
                k = i;
                break;
            }
        }

        vecSize.x = GC_Controller.PD_Data[defIndex].Llist[k].iWidth;
        vecSize.y = GC_Controller.PD_Data[defIndex].Llist[k].iHeight;
        target.GetComponent<RectTransform>().sizeDelta = vecSize;

        vecPos.x = GC_Controller.PD_Data[defIndex].Llist[k].iXPosition;
        vecPos.y = GC_Controller.PD_Data[defIndex].Llist[k].iYPosition;
        // The position is written here, before ApplyMirror runs. That is why ApplyMirror can
        // negate x once per redraw without the item drifting.
        target.transform.localPosition = vecPos;
        target.GetComponent<Image>().sprite = Resources.Load<Sprite>(pathPose + code);
        target.SetActive(true);

        //포즈 예외처리
        if (defIndex == 3) {
            if (code.Substring(5, 1) == "D") {   //안경일 경우
                GO_DataFaceAdorment[index].transform.SetSiblingIndex(GO_DataBodyBase[index].transform.GetSiblingIndex() + 1);
            } else {
                GO_DataFaceAdorment[index].transform.SetSiblingIndex(GO_DataSocks[index].transform.GetSiblingIndex() - 1);
            }
        }

        // For a pose, a sixth character "H" means it has a separate line layer. The pose line
        // copies the base size and loads the same code with its sixth character replaced by "C".
        // Otherwise the base is reset to white and the line hidden. SetColor later tints only the
        // "H" pose bases with the skin colour.
        if (defIndex == 10) {     //포즈
            if (code.Substring(5, 1) == "H") {
                GO_DataPoseLine[index].GetComponent<RectTransform>().sizeDelta = target.GetComponent<RectTransform>().sizeDelta;
                GO_DataPoseLine[index].GetComponent<Image>().sprite = Resources.Load<Sprite>(pathPose + code.Substring(0, 5) + "C");
                GO_DataPoseLine[index].SetActive(true);
            } else {
                GO_DataPoseBase[index].GetComponent<Image>().color = Color.white;
                GO_DataPoseLine[index].SetActive(false);
            }
        }
    }

    /// <summary>
    /// Moves the highlight to the clicked column (0 to 2) and makes the slot under it the working
    /// slot for save, load and delete. For example, clicking column 0 on page 2 sets intCurrentData
    /// to 6. The singleton is not told here; SaveData and OnClickLoad update it.
    /// </summary>
    public void OnSelectedSlot(int index) {
        SC_Sounds.PlayClick();

        // The old column is unhighlighted before intSelectedSlot changes; otherwise two columns
        // would stay highlighted.
        GO_DataSelected[intSelectedSlot].SetActive(false);
        GO_DataUnselected[intSelectedSlot].SetActive(true);

        intSelectedSlot = index;

        GO_DataSelected[intSelectedSlot].SetActive(true);
        GO_DataUnselected[intSelectedSlot].SetActive(false);

        switch (intSelectedSlot) {
            case 0:
                intCurrentData = intSlot1;
                break;
            case 1:
                intCurrentData = intSlot2;
                break;
            case 2:
                intCurrentData = intSlot3;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Releases references when the component is destroyed. The loop clears only the first
    /// intDataPerPage entries of each preview array.
    /// </summary>
    void OnDestroy() {
        singleton = null;
        SC_Sounds = null;
        GC_Controller = null;
        IC_Controller = null;
        GO_SaveLoad = null;
        Txt_Page = null;

        GO_BodyBase = null;
        GO_BodyLine = null;
        GO_HairBackBase = null;
        GO_HairBackLine = null;
        GO_HairBackAcc = null;
        GO_FaceAdorment = null;
        GO_Eye = null;
        GO_Eyebrow = null;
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

        for (int i = 0; i < intDataPerPage; i++) {
            GO_DataBodyBase[i] = null;
            GO_DataBodyLine[i] = null;
            GO_DataHairBackBase[i] = null;
            GO_DataHairBackLine[i] = null;
            GO_DataHairBackAcc[i] = null;
            GO_DataFaceAdorment[i] = null;
            GO_DataEye[i] = null;
            GO_DataEyeBrow[i] = null;
            GO_DataMouth[i] = null;
            GO_DataShirt[i] = null;
            GO_DataPants[i] = null;
            GO_DataPoseBase[i] = null;
            GO_DataPoseLine[i] = null;
            GO_DataHairFrontBase[i] = null;
            GO_DataHairFrontLine[i] = null;
            GO_DataHairFrontAcc[i] = null;
            GO_DataHairAddBase[i] = null;
            GO_DataHairAddLine[i] = null;
            GO_DataHairAddAcc[i] = null;
            GO_DataSocks[i] = null;
            GO_DataShoes[i] = null;
            GO_DataAccGlass[i] = null;
            GO_DataAccHairband[i] = null;
            GO_DataAccNecklace[i] = null;
            GO_DataAccEarring[i] = null;
            GO_DataAccBag[i] = null;
            GO_DataSelected[i] = null;
            GO_DataUnselected[i] = null;
            Txt_Data[i] = null;
        }
    }

    /// <summary>
    /// Closes the panel. All three columns are reset to unselected first, because InitSaveLoad only
    /// switches on one column and expects the others to be off.
    /// </summary>
    public void OnClickSaveLoadExit() {
        SC_Sounds.PlayClick();

        for (int i = 0; i < intDataPerPage; i++) {
            GO_DataSelected[i].SetActive(false);
            GO_DataUnselected[i].SetActive(true);
        }

        GO_SaveLoad.SetActive(false);
        // GC_Controller is told last, after the panel is already hidden.
        GC_Controller.SaveLoadExit();
    }

    /// <summary>
    /// Builds the in-memory copy of all 100 × 3 = 300 records before anything else reads
    /// arrSaveData. If the singleton's notice flag is set, every slot is overwritten with "empty",
    /// the flag is cleared and the current slot is reset to 0. DataRefresh then decides whether
    /// ReadData rewrites the existing records. GC_Controller is used here, so it must already be
    /// assigned in the inspector.
    /// </summary>
    void Start() {
        singleton = Singleton.instance;         //싱글톤 연결

        // 100 pages × 3 slots gives 300 records, keyed "SaveData0" to "SaveData299".
        intSaveDataCount = intTotalData * intDataPerPage;        //총 저장 슬롯
        arrSaveData = new string[intSaveDataCount];    //저장 데이터 수(배열 수)

        for (int i = 0; i < intSaveDataCount; i++) {    //저장 데이터 읽어오기
            arrSaveData[i] = ObscuredPrefs.GetString("SaveData" + i, "empty");      //문자열 가져오기
        }

        saveData = new SaveData();
        // The item arrays are sized once, here. SaveData writes entries up to the live item counts
        // into them.
        saveData.InitArrays(GC_Controller.GetMaxItemCount());

        vecSize = new Vector2(0, 0);
        vecPos = new Vector2(0, 0);
        vecMirror = new Vector2(1, 1);

        //초기화 버튼 누른 경우
        if (singleton.GetNotice()) {
            // Both the in-memory copy and the stored keys are set to "empty", so the previews and
            // storage agree before the notice flag is cleared.
            for (int i = 0; i < intSaveDataCount; i++) {
                arrSaveData[i] = "empty";
                ObscuredPrefs.SetString("SaveData" + i, "empty");
            }
            singleton.SetNotice(false);
            singleton.SetCurrentData(0);
        }

        // GetBool falls back to false, so a first run with no flag stored triggers the ReadData
        // rewrite.
        bool refresh = ObscuredPrefs.GetBool("DataRefresh", false);
        if (!refresh) {
            ReadData();
        }

        // Both colours start cleared; SetColor and ApplyColorHair overwrite them on each use.
        colorSkin = default(Color);
        colorHair = default(Color);
    }

    /// <summary>
    /// Recolours one hair group of a preview figure. index 0, 1 and 2 select the front, back or add
    /// hair folder and the matching colour index in saveData, so saveData must already hold the
    /// record being drawn. The variants ending "B", "L" and "A" are loaded for the base, line and
    /// accessory. Colour codes come in pairs: for colour index c the base uses code (c - 1) * 2 and
    /// the line the next code, so c = 3 gives codes 4 and 5. Callers handle c = 0 themselves.
    /// </summary>
    public void ApplyColorHair(int index, GameObject BaseHolder, GameObject LineHolder, GameObject AccHolder) {
        // Object.ToString gives the sprite's name followed by its type. Only the leading
        // characters are used: the first five for the path, and the fifth to choose static or
        // animated.
        string path = BaseHolder.GetComponent<Image>().sprite.ToString();
        string pathData = string.Empty;
        string pathAni = string.Empty;
        int num = 0;

        switch (index) {
            case 0:
                pathData = "Images/E/" + path.Substring(0, 5);
                pathAni = "ImagesAni/E/" + path.Substring(0, 5);
                num = (saveData.iColorHairFrontIndex - 1) * 2;
                break;
            case 1:
                pathData = "Images/F/" + path.Substring(0, 5);
                pathAni = "ImagesAni/F/" + path.Substring(0, 5);
                num = (saveData.iColorHairBackIndex - 1) * 2;
                break;
            case 2:
                pathData = "Images/G/" + path.Substring(0, 5);
                pathAni = "ImagesAni/G/" + path.Substring(0, 5);
                num = (saveData.iColorHairAddIndex - 1) * 2;
                break;
        }

        // The line and accessory layers overlay the base, so they take its size before their
        // sprites change.
        LineHolder.GetComponent<RectTransform>().sizeDelta = BaseHolder.GetComponent<RectTransform>().sizeDelta;
        AccHolder.GetComponent<RectTransform>().sizeDelta = BaseHolder.GetComponent<RectTransform>().sizeDelta;

        // Same fifth-character rule as SetSlotItem: "0" loads from the static tree and anything
        // else from the animated tree. Both branches otherwise do the same steps.
        if (path.Substring(4, 1) == "0") {
            BaseHolder.GetComponent<Image>().sprite = Resources.Load<Sprite>(pathData + "B");
            string _originalBaseColor = GC_Controller.GetColorHairCode(num);
            // The parsed colour lands in the shared colorHair field and is then applied to the
            // base image.
            ColorUtility.TryParseHtmlString(_originalBaseColor, out colorHair);
            BaseHolder.GetComponent<Image>().color = colorHair;

            LineHolder.GetComponent<Image>().sprite = Resources.Load<Sprite>(pathData + "L");
            _originalBaseColor = GC_Controller.GetColorHairCode(num + 1);
            ColorUtility.TryParseHtmlString(_originalBaseColor, out colorHair);
            LineHolder.GetComponent<Image>().color = colorHair;

            LineHolder.SetActive(true);

            //이미지 존재할 경우
            Sprite originalAcc = Resources.Load<Sprite>(pathData + "A");
            // The accessory layer is optional for each hair style. When no "A" sprite exists it is
            // hidden, so a previous style's accessory does not stay on screen.
            if (originalAcc) {
                AccHolder.GetComponent<Image>().sprite = Resources.Load<Sprite>(pathData + "A");
                AccHolder.SetActive(true);
            } else {
                AccHolder.SetActive(false);
            }
        } else {
            BaseHolder.GetComponent<Image>().sprite = Resources.Load<Sprite>(pathAni + "B");
            string _originalBaseColor = GC_Controller.GetColorHairCode(num);
            ColorUtility.TryParseHtmlString(_originalBaseColor, out colorHair);
            BaseHolder.GetComponent<Image>().color = colorHair;

            LineHolder.GetComponent<Image>().sprite = Resources.Load<Sprite>(pathAni + "L");
            _originalBaseColor = GC_Controller.GetColorHairCode(num + 1);
            ColorUtility.TryParseHtmlString(_originalBaseColor, out colorHair);
            LineHolder.GetComponent<Image>().color = colorHair;

            LineHolder.SetActive(true);

            Sprite originalAcc = Resources.Load<Sprite>(pathAni + "A");
            if (originalAcc) {
                AccHolder.GetComponent<Image>().sprite = Resources.Load<Sprite>(pathAni + "A");
                AccHolder.SetActive(true);
            } else {
                AccHolder.SetActive(false);
            }
        }
    }


    /// <summary>
    /// Tints the preview body with skin colour colorIndex from GC_Controller. The pose base gets
    /// the same tint only when it is showing and its sprite name has "H" as the sixth character.
    /// Those are the poses that SetSlotItem gives a separate line layer; other poses keep their own
    /// colour. Empty slots and deleted slots pass index 0.
    /// </summary>
    private void SetColor(int index, int colorIndex) {
        string _originalBaseColor = GC_Controller.GetColorSkinCode(colorIndex);
        ColorUtility.TryParseHtmlString(_originalBaseColor, out colorSkin);
        GO_DataBodyBase[index].GetComponent<Image>().color = colorSkin;

        if (GO_DataPoseBase[index].activeSelf) {
            if (GO_DataPoseBase[index].GetComponent<Image>().sprite.ToString().Substring(5, 1) == "H") {
                GO_DataPoseBase[index].GetComponent<Image>().color = colorSkin;
            }
        }
    }

    /// <summary>
    /// Only plays the click and hands off to IC_Controller.DeleteSave. The stored slot is cleared
    /// by DeleteData, not here.
    /// </summary>
    public void OnClickDeleteData() {
        SC_Sounds.PlayClick();
        IC_Controller.DeleteSave();
    }

    /// <summary>
    /// Resolves a stored multi-item code to its list index in category defIndex, falling back to 0
    /// as SetSlotItem does. GC_Controller then recreates the item at the stored position.
    /// secondName carries extra text; only speech bubbles pass a non-empty value.
    /// </summary>
    private void SetMultiItems(int defIndex, string find, int posX, int posY, string secondName) {
        int num = 0;

        for (int i = 0; i < GC_Controller.PD_Data[defIndex].Llist.Count; i++) {
            if (find == GC_Controller.PD_Data[defIndex].Llist[i].sCode) {
                num = i;
                break;
            }
        }

        // The lookup result is only an index; creating and placing the item is left to
        // GC_Controller.LoadMultiItems.
        GC_Controller.LoadMultiItems(defIndex, num, posX, posY, secondName);
    }

    /// <summary>
    /// Saves into slot intCurrentData. An empty slot is written at once, while an occupied one is
    /// handed to IC_Controller.SaveOverwrite and not written here.
    /// </summary>
    public void OnClickSave() {
        SC_Sounds.PlayClick();
        if (arrSaveData[intCurrentData] != "empty") {
            IC_Controller.SaveOverwrite();
        } else {
            SaveData();
        }
    }

    /// <summary>
    /// Flips a preview item horizontally by setting its x scale to -1 and negating its local x, so
    /// an item placed at x = 12 ends up at x = -12, facing the other way. The unflipped branch
    /// restores the scale and leaves the position alone. Callers must therefore set the position
    /// again before each call, as SetSlotItem does; two calls with true on the same placement would
    /// move the item back to 12.
    /// </summary>
    void ApplyMirror(bool flipX, GameObject target) {
        if (flipX) {
            vecMirror.x = -1;
            target.transform.localScale = vecMirror;

            vecPos = target.transform.localPosition;
            vecPos.x = vecPos.x * -1;
            target.transform.localPosition = vecPos;
        } else {
            vecMirror.x = 1;
            target.transform.localScale = vecMirror;
        }
    }

    /// <summary>
    /// Pages back one, the reverse of OnClickNext. Page 0 (slots 0 to 2) is the lower bound.
    /// </summary>
    public void OnClickBefore() {
        SC_Sounds.PlayClick();

        if (intCurrentPage - 1 < 0) {
            return;
        }

        GO_DataSelected[intSelectedSlot].SetActive(false);
        GO_DataUnselected[intSelectedSlot].SetActive(true);

        intCurrentPage -= 1;        //현재 페이지 -1

        // Subtracting intDataPerPage keeps intSlot1 a multiple of three, so the three slots stay
        // aligned to page boundaries.
        intSlot1 -= intDataPerPage; //슬롯번호 -3
        intSlot2 -= intDataPerPage;
        intSlot3 -= intDataPerPage;

        if (intCurrentData == intSlot1 || intCurrentData == intSlot2 || intCurrentData == intSlot3) {    //현재 슬롯이면
            GO_DataSelected[intSelectedSlot].SetActive(true);
            GO_DataUnselected[intSelectedSlot].SetActive(false);
        }

        Txt_Page.text = (intCurrentPage + 1) + " / " + intTotalData;       //페이지 숫자변경

        Txt_Data[0].text = (intSlot1 + 1).ToString();
        Txt_Data[1].text = (intSlot2 + 1).ToString();
        Txt_Data[2].text = (intSlot3 + 1).ToString();

        //이미지 변경
        ApplySaveData(0, intSlot1);
        ApplySaveData(1, intSlot2);
        ApplySaveData(2, intSlot3);
    }

    /// <summary>
    /// Clears the selected column's preview and its stored record. Optional parts are hidden, and
    /// the eyebrow, eye, mouth and front hair get the same default codes ApplySaveData uses for an
    /// empty slot. Skin returns to colour 0, front hair to white, and mirroring is undone. The
    /// layer fields return to their starting values and the clothes order is rebuilt. The record is
    /// then marked "empty" both in arrSaveData and in storage, and ObscuredPrefs.Save writes it
    /// out.
    /// </summary>
    public void DeleteData() {
        GO_DataHairFrontLine[intSelectedSlot].SetActive(false);
        GO_DataHairFrontAcc[intSelectedSlot].SetActive(false);
        GO_DataHairBackBase[intSelectedSlot].SetActive(false);
        GO_DataHairAddBase[intSelectedSlot].SetActive(false);
        GO_DataFaceAdorment[intSelectedSlot].SetActive(false);
        GO_DataShirt[intSelectedSlot].SetActive(false);
        GO_DataPants[intSelectedSlot].SetActive(false);
        GO_DataPoseBase[intSelectedSlot].SetActive(false);
        GO_DataSocks[intSelectedSlot].SetActive(false);
        GO_DataShoes[intSelectedSlot].SetActive(false);
        GO_DataAccGlass[intSelectedSlot].SetActive(false);
        GO_DataAccHairband[intSelectedSlot].SetActive(false);
        GO_DataAccNecklace[intSelectedSlot].SetActive(false);
        GO_DataAccEarring[intSelectedSlot].SetActive(false);
        GO_DataAccBag[intSelectedSlot].SetActive(false);

        SetSlotItem(intSelectedSlot, GO_DataEyeBrow[intSelectedSlot], 0, "A0000");
        SetSlotItem(intSelectedSlot, GO_DataEye[intSelectedSlot], 1, "B0000");
        SetSlotItem(intSelectedSlot, GO_DataMouth[intSelectedSlot], 2, "C0000");

        // Category 4 trims this code to five characters and picks the "O" or "S" ending, as
        // SetSlotItem does for every hair code.
        SetSlotItem(intSelectedSlot, GO_DataHairFrontBase[intSelectedSlot], 4, "E0000O");
        SetColor(intSelectedSlot, 0);
        GO_DataHairFrontBase[intSelectedSlot].GetComponent<Image>().color = Color.white;

        // These unflip calls come after SetSlotItem has just reset the positions, so only the
        // scale changes back to 1.
        ApplyMirror(false, GO_DataEyeBrow[intSelectedSlot]);
        ApplyMirror(false, GO_DataEye[intSelectedSlot]);
        ApplyMirror(false, GO_DataMouth[intSelectedSlot]);
        ApplyMirror(false, GO_DataHairFrontBase[intSelectedSlot]);

        // Only the preview fields are reset. The live choices in GC_Controller are untouched.
        intLayerShirt = 1;
        intLayerShoes = 0;
        intLayerNecklace = 1;

        // Each call moves the next part to the index just after the previous one, giving socks,
        // shoes, pants and shirt from lower to higher sibling index. This is the same order
        // ApplySaveData uses for shirt 1 and shoes 0.
        GO_DataShoes[intSelectedSlot].transform.SetSiblingIndex(GO_DataSocks[intSelectedSlot].transform.GetSiblingIndex() + 1);
        GO_DataPants[intSelectedSlot].transform.SetSiblingIndex(GO_DataShoes[intSelectedSlot].transform.GetSiblingIndex() + 1);
        GO_DataShirt[intSelectedSlot].transform.SetSiblingIndex(GO_DataPants[intSelectedSlot].transform.GetSiblingIndex() + 1);

        // The pose base and necklace are restacked against the bag in the same way ApplySaveData
        // does for necklace layer 0.
        GO_DataPoseBase[intSelectedSlot].transform.SetSiblingIndex(GO_DataAccBag[intSelectedSlot].transform.GetSiblingIndex() - 1);
        GO_DataAccNecklace[intSelectedSlot].transform.SetSiblingIndex(GO_DataPoseBase[intSelectedSlot].transform.GetSiblingIndex() - 1);

        // Converts the column to the absolute record index shown in it; column 2 on page 1 is
        // record 5.
        int _slot = 0;
        if (intSelectedSlot == 0) {
            _slot = intSlot1;
        } else if (intSelectedSlot == 1) {
            _slot = intSlot2;
        } else if (intSelectedSlot == 2) {
            _slot = intSlot3;
        }

        // Both the in-memory copy and the stored key are cleared, so OnClickSave and OnClickLoad
        // see the slot as empty right away.
        arrSaveData[_slot] = "empty";
        ObscuredPrefs.SetString("SaveData" + _slot, "empty");

        ObscuredPrefs.Save();
    }

    /// <summary>
    /// Captures the live character into saveData and writes it to slot intCurrentData. All
    /// single-part mirror flags are cleared first, so hidden parts store false. Each visible part
    /// stores its name, its local position cut to whole numbers and its mirror flag from
    /// GC_Controller. Hidden optional parts store "none"; the eyebrow, eye, mouth and front hair
    /// are always stored. The mirror index passed to GetMirror for each part matches the one
    /// OnClickLoad passes to SetMirror.
    /// </summary>
    public void SaveData() {
        saveData.bMHairBack = false;    //반전
        saveData.bMFaceAdorment = false;
        saveData.bMEyebrow = false;
        saveData.bMEye = false;
        saveData.bMMouth = false;
        saveData.bMShirt = false;
        saveData.bMPants = false;
        saveData.bMPose = false;
        saveData.bMHairFront = false;
        saveData.bMHairAdd = false;
        saveData.bMSocks = false;
        saveData.bMShoes = false;
        saveData.bMAccGlass = false;
        saveData.bMAccHairband = false;
        saveData.bMAccNecklace = false;
        saveData.bMAccEarring = false;
        saveData.bMAccBag = false;

        // Colour indices 0 to 3 are skin, front hair, back hair and added hair, in that order, as
        // OnClickLoad writes them back with SetColorCode.
        saveData.iColorSkinIndex = GC_Controller.GetColorIndex(0);
        saveData.iColorHairFrontIndex = GC_Controller.GetColorIndex(1);
        saveData.iColorHairBackIndex = GC_Controller.GetColorIndex(2);
        saveData.iColorHairAddIndex = GC_Controller.GetColorIndex(3);

        if (GO_HairBackBase.activeSelf) {
            saveData.sHairBack = GO_HairBackBase.GetComponent<Image>().sprite.name;
            // A fifth character other than "0" marks an animated part. For those, the animator
            // controller's name is stored instead of the sprite's name.
            if (saveData.sHairBack.Substring(4, 1) != "0") {
                saveData.sHairBack = GO_HairBackBase.GetComponent<Animator>().runtimeAnimatorController.name;
            }
            // Casting truncates toward zero, so 10.7 is stored as 10 and -10.7 as -10.
            saveData.iHairBackX = (int)GO_HairBackBase.transform.localPosition.x;
            saveData.iHairBackY = (int)GO_HairBackBase.transform.localPosition.y;
            saveData.bMHairBack = GC_Controller.GetMirror(5);
        } else {
            saveData.sHairBack = "none";
        }

        if (GO_FaceAdorment.activeSelf) {
            saveData.sFaceAdorment = GO_FaceAdorment.GetComponent<Image>().sprite.name;
            if (saveData.sFaceAdorment.Substring(4, 1) != "0") {
                saveData.sFaceAdorment = GO_FaceAdorment.GetComponent<Animator>().runtimeAnimatorController.name;	//이펙트용 애니메이션
            }
            saveData.iFaceAdormentX = (int)GO_FaceAdorment.transform.localPosition.x;
            saveData.iFaceAdormentY = (int)GO_FaceAdorment.transform.localPosition.y;
            saveData.bMFaceAdorment = GC_Controller.GetMirror(3);
        } else {
            saveData.sFaceAdorment = "none";
        }

        //No Fold
        saveData.sEyebrow = GO_Eyebrow.GetComponent<Image>().sprite.name;
        if (saveData.sEyebrow.Substring(4, 1) != "0") {
            saveData.sEyebrow = GO_Eyebrow.GetComponent<Animator>().runtimeAnimatorController.name;	//이펙트용 애니메이션
        }
        saveData.iEyebrowX = (int)GO_Eyebrow.transform.localPosition.x;
        saveData.iEyebrowY = (int)GO_Eyebrow.transform.localPosition.y;
        saveData.bMEyebrow = GC_Controller.GetMirror(0);

        saveData.sEye = GO_Eye.GetComponent<Image>().sprite.name;
        if (saveData.sEye.Substring(4, 1) != "0") {
            saveData.sEye = GO_Eye.GetComponent<Animator>().runtimeAnimatorController.name;	//이펙트용 애니메이션
        }
        saveData.iEyeX = (int)GO_Eye.transform.localPosition.x;
        saveData.iEyeY = (int)GO_Eye.transform.localPosition.y;
        saveData.bMEye = GC_Controller.GetMirror(1);

        saveData.sMouth = GO_Mouth.GetComponent<Image>().sprite.name;
        if (saveData.sMouth.Substring(4, 1) != "0") {
            saveData.sMouth = GO_Mouth.GetComponent<Animator>().runtimeAnimatorController.name;	//이펙트용 애니메이션
        }
        saveData.iMouthX = (int)GO_Mouth.transform.localPosition.x;
        saveData.iMouthY = (int)GO_Mouth.transform.localPosition.y;
        saveData.bMMouth = GC_Controller.GetMirror(2);

        if (GO_Shirt.activeSelf) {
            saveData.sShirt = GO_Shirt.GetComponent<Image>().sprite.name;
            if (saveData.sShirt.Substring(4, 1) != "0") {
                saveData.sShirt = GO_Shirt.GetComponent<Animator>().runtimeAnimatorController.name;	//이펙트용 애니메이션
            }
            saveData.iShirtX = (int)GO_Shirt.transform.localPosition.x;
            saveData.iShirtY = (int)GO_Shirt.transform.localPosition.y;
            saveData.bMShirt = GC_Controller.GetMirror(7);
        } else {
            saveData.sShirt = "none";
        }

        if (GO_Pants.activeSelf) {
            saveData.sPants = GO_Pants.GetComponent<Image>().sprite.name;
            if (saveData.sPants.Substring(4, 1) != "0") {
                saveData.sPants = GO_Pants.GetComponent<Animator>().runtimeAnimatorController.name;	//이펙트용 애니메이션
            }
            saveData.iPantsX = (int)GO_Pants.transform.localPosition.x;
            saveData.iPantsY = (int)GO_Pants.transform.localPosition.y;

            // Pants codes starting with "I" use mirror index 8 and all others use 9. ApplySaveData
            // and OnClickLoad split categories 8 and 9 by the same first letter.
            if (saveData.sPants.Substring(0, 1) == "I") {
                saveData.bMPants = GC_Controller.GetMirror(8);
            } else {
                saveData.bMPants = GC_Controller.GetMirror(9);
            }

        } else {
            saveData.sPants = "none";
        }

        if (GO_PoseBase.activeSelf) {
            saveData.sPose = GO_PoseBase.GetComponent<Image>().sprite.name;
            if (saveData.sPose.Substring(4, 1) != "0") {
                saveData.sPose = GO_PoseBase.GetComponent<Animator>().runtimeAnimatorController.name;	//이펙트용 애니메이션
            }
            saveData.iPoseX = (int)GO_PoseBase.transform.localPosition.x;
            saveData.iPoseY = (int)GO_PoseBase.transform.localPosition.y;
            saveData.bMPose = GC_Controller.GetMirror(10);
        } else {
            saveData.sPose = "none";
        }

        // Front hair is also always stored, matching ApplySaveData and OnClickLoad, which never
        // treat it as "none".
        saveData.sHairFront = GO_HairFrontBase.GetComponent<Image>().sprite.name;
        if (saveData.sHairFront.Substring(4, 1) != "0") {
            saveData.sHairFront = GO_HairFrontBase.GetComponent<Animator>().runtimeAnimatorController.name;	//이펙트용 애니메이션
        }
        saveData.iHairFrontX = (int)GO_HairFrontBase.transform.localPosition.x;
        saveData.iHairFrontY = (int)GO_HairFrontBase.transform.localPosition.y;
        saveData.bMHairFront = GC_Controller.GetMirror(4);

        if (GO_HairAddBase.activeSelf) {
            saveData.sHairAdd = GO_HairAddBase.GetComponent<Image>().sprite.name;
            if (saveData.sHairAdd.Substring(4, 1) != "0") {
                saveData.sHairAdd = GO_HairAddBase.GetComponent<Animator>().runtimeAnimatorController.name;	//이펙트용 애니메이션
            }
            saveData.iHairAddX = (int)GO_HairAddBase.transform.localPosition.x;
            saveData.iHairAddY = (int)GO_HairAddBase.transform.localPosition.y;
            saveData.bMHairAdd = GC_Controller.GetMirror(6);
        } else {
            saveData.sHairAdd = "none";
        }

        if (GO_Socks.activeSelf) {
            saveData.sSocks = GO_Socks.GetComponent<Image>().sprite.name;
            if (saveData.sSocks.Substring(4, 1) != "0") {
                saveData.sSocks = GO_Socks.GetComponent<Animator>().runtimeAnimatorController.name;	//이펙트용 애니메이션
            }
            saveData.iSocksX = (int)GO_Socks.transform.localPosition.x;
            saveData.iSocksY = (int)GO_Socks.transform.localPosition.y;
            saveData.bMSocks = GC_Controller.GetMirror(11);
        } else {
            saveData.sSocks = "none";
        }

        if (GO_Shoes.activeSelf) {
            saveData.sShoes = GO_Shoes.GetComponent<Image>().sprite.name;
            if (saveData.sShoes.Substring(4, 1) != "0") {
                saveData.sShoes = GO_Shoes.GetComponent<Animator>().runtimeAnimatorController.name;	//이펙트용 애니메이션
            }
            saveData.iShoesX = (int)GO_Shoes.transform.localPosition.x;
            saveData.iShoesY = (int)GO_Shoes.transform.localPosition.y;
            saveData.bMShoes = GC_Controller.GetMirror(12);
        } else {
            saveData.sShoes = "none";
        }

        if (GO_AccGlass.activeSelf) {
            saveData.sAccGlass = GO_AccGlass.GetComponent<Image>().sprite.name;
            if (saveData.sAccGlass.Substring(4, 1) != "0") {
                saveData.sAccGlass = GO_AccGlass.GetComponent<Animator>().runtimeAnimatorController.name;	//이펙트용 애니메이션
            }
            saveData.iAccGlassX = (int)GO_AccGlass.transform.localPosition.x;
            saveData.iAccGlassY = (int)GO_AccGlass.transform.localPosition.y;
            saveData.bMAccGlass = GC_Controller.GetMirror(17);
        } else {
            saveData.sAccGlass = "none";
        }

        if (GO_AccHairband.activeSelf) {
            saveData.sAccHairband = GO_AccHairband.GetComponent<Image>().sprite.name;
            if (saveData.sAccHairband.Substring(4, 1) != "0") {
                saveData.sAccHairband = GO_AccHairband.GetComponent<Animator>().runtimeAnimatorController.name;	//이펙트용 애니메이션
            }
            saveData.iAccHairbandX = (int)GO_AccHairband.transform.localPosition.x;
            saveData.iAccHairbandY = (int)GO_AccHairband.transform.localPosition.y;

            saveData.bMAccHairband = GC_Controller.GetMirror(16);
        } else {
            saveData.sAccHairband = "none";
        }

        if (GO_AccNecklace.activeSelf) {
            saveData.sAccNecklace = GO_AccNecklace.GetComponent<Image>().sprite.name;
            if (saveData.sAccNecklace.Substring(4, 1) != "0") {
                saveData.sAccNecklace = GO_AccNecklace.GetComponent<Animator>().runtimeAnimatorController.name;	//이펙트용 애니메이션
            }
            saveData.iAccNecklaceX = (int)GO_AccNecklace.transform.localPosition.x;
            saveData.iAccNecklaceY = (int)GO_AccNecklace.transform.localPosition.y;

            saveData.bMAccNecklace = GC_Controller.GetMirror(13);
        } else {
            saveData.sAccNecklace = "none";
        }

        if (GO_AccEarring.activeSelf) {
            saveData.sAccEarring = GO_AccEarring.GetComponent<Image>().sprite.name;
            if (saveData.sAccEarring.Substring(4, 1) != "0") {
                saveData.sAccEarring = GO_AccEarring.GetComponent<Animator>().runtimeAnimatorController.name;	//이펙트용 애니메이션
            }
            saveData.iAccEarringX = (int)GO_AccEarring.transform.localPosition.x;
            saveData.iAccEarringY = (int)GO_AccEarring.transform.localPosition.y;

            saveData.bMAccEarring = GC_Controller.GetMirror(14);
        } else {
            saveData.sAccEarring = "none";
        }

        if (GO_AccBag.activeSelf) {
            saveData.sAccBag = GO_AccBag.GetComponent<Image>().sprite.name;
            if (saveData.sAccBag.Substring(4, 1) != "0") {
                saveData.sAccBag = GO_AccBag.GetComponent<Animator>().runtimeAnimatorController.name;	//이펙트용 애니메이션
            }
            saveData.iAccBagX = (int)GO_AccBag.transform.localPosition.x;
            saveData.iAccBagY = (int)GO_AccBag.transform.localPosition.y;

            saveData.bMAccBag = GC_Controller.GetMirror(15);
        } else {
            saveData.sAccBag = "none";
        }

        // Layer choices come from GC_Controller, not from this class's preview fields.
        saveData.iLayerShirt = GC_Controller.GetLayerShirt();
        saveData.iLayerShoes = GC_Controller.GetLayerShoes();
        saveData.iLayerNecklace = GC_Controller.GetLayerNecklace();

        // Clears the multi-item entries left in saveData, up to the counts it currently holds.
        // Because ApplySaveData and OnClickLoad replace saveData, these counts belong to the last
        // record saved or deserialized, which is exactly the range that record filled.
        if (saveData.iCountEtcFront > 0) {
            for (int i = 0; i < saveData.iCountEtcFront; i++) {
                saveData.sEtcFront[i] = null;
                saveData.iEtcFrontX[i] = 0;
                saveData.iEtcFrontY[i] = 0;
                saveData.bMEtcFront[i] = false;
            }

            saveData.iCountEtcFront = 0;
        }

        if (saveData.iCountEtcBack > 0) {
            for (int i = 0; i < saveData.iCountEtcBack; i++) {
                saveData.sEtcBack[i] = null;
                saveData.iEtcBackX[i] = 0;
                saveData.iEtcBackY[i] = 0;
                saveData.bMEtcBack[i] = false;
            }

            saveData.iCountEtcBack = 0;
        }

        if (saveData.iCountPet > 0) {
            for (int i = 0; i < saveData.iCountPet; i++) {
                saveData.sPet[i] = null;
                saveData.iPetX[i] = 0;
                saveData.iPetY[i] = 0;
                saveData.bMPet[i] = false;
            }

            saveData.iCountPet = 0;
        }

        if (saveData.iCountSpeechBubble > 0) {
            for (int i = 0; i < saveData.iCountSpeechBubble; i++) {
                saveData.sSpeechBubble[i] = null;
                saveData.sSpeechBubbleText[i] = null;
                saveData.iSpeechBubbleX[i] = 0;
                saveData.iSpeechBubbleY[i] = 0;
                saveData.bMSpeechBubble[i] = false;
            }

            saveData.iCountSpeechBubble = 0;
        }

        if (saveData.iCountFont > 0) {
            for (int i = 0; i < saveData.iCountFont; i++) {
                saveData.sFont[i] = null;
                saveData.iFontX[i] = 0;
                saveData.iFontY[i] = 0;
                saveData.bMFont[i] = false;
            }

            saveData.iCountFont = 0;
        }

        // Live multi-item lists. Each list's count must not exceed the array size set by
        // InitArrays, because index i is written directly.
        List<GameObject> _EtcFront = GC_Controller.GetListEtcFront();
        List<GameObject> _EtcBack = GC_Controller.GetListEtcBack();
        List<GameObject> _Pet = GC_Controller.GetListPet();
        List<GameObject> _SpeechBubble = GC_Controller.GetListSpeechBubble();
        List<GameObject> _Font = GC_Controller.GetListFont();

        // An empty list leaves its count at the 0 set by the clearing step above.
        if (_EtcFront.Count > 0) {
            saveData.iCountEtcFront = _EtcFront.Count;
            for (int i = 0; i < _EtcFront.Count; i++) {
                saveData.sEtcFront[i] = _EtcFront[i].GetComponent<Image>().sprite.name;
                if (saveData.sEtcFront[i].Substring(4, 1) != "0") {
                    saveData.sEtcFront[i] = _EtcFront[i].GetComponent<Animator>().runtimeAnimatorController.name;	//이펙트용 애니메이션
                }
                saveData.iEtcFrontX[i] = (int)_EtcFront[i].transform.localPosition.x;
                saveData.iEtcFrontY[i] = (int)_EtcFront[i].transform.localPosition.y;
                saveData.bMEtcFront[i] = GC_Controller.GetListMEtcFront(i);
            }
        }

        if (_EtcBack.Count > 0) {
            saveData.iCountEtcBack = _EtcBack.Count;
            for (int i = 0; i < _EtcBack.Count; i++) {
                saveData.sEtcBack[i] = _EtcBack[i].GetComponent<Image>().sprite.name;
                if (saveData.sEtcBack[i].Substring(4, 1) != "0") {
                    saveData.sEtcBack[i] = _EtcBack[i].GetComponent<Animator>().runtimeAnimatorController.name;	//이펙트용 애니메이션
                }
                saveData.iEtcBackX[i] = (int)_EtcBack[i].transform.localPosition.x;
                saveData.iEtcBackY[i] = (int)_EtcBack[i].transform.localPosition.y;
                saveData.bMEtcBack[i] = GC_Controller.GetListMEtcBack(i);
            }
        }

        if (_Pet.Count > 0) {
            saveData.iCountPet = _Pet.Count;
            for (int i = 0; i < _Pet.Count; i++) {
                saveData.sPet[i] = _Pet[i].GetComponent<Image>().sprite.name;
                if (saveData.sPet[i].Substring(4, 1) != "0") {
                    saveData.sPet[i] = _Pet[i].GetComponent<Animator>().runtimeAnimatorController.name;	//이펙트용 애니메이션
                }
                saveData.iPetX[i] = (int)_Pet[i].transform.localPosition.x;
                saveData.iPetY[i] = (int)_Pet[i].transform.localPosition.y;
                saveData.bMPet[i] = GC_Controller.GetListMPet(i);
            }
        }

        if (_SpeechBubble.Count > 0) {
            saveData.iCountSpeechBubble = _SpeechBubble.Count;
            for (int i = 0; i < _SpeechBubble.Count; i++) {
                saveData.sSpeechBubble[i] = _SpeechBubble[i].GetComponent<Image>().sprite.name;
                if (saveData.sSpeechBubble[i].Substring(4, 1) != "0") {
                    saveData.sSpeechBubble[i] = _SpeechBubble[i].GetComponent<Animator>().runtimeAnimatorController.name;	//이펙트용 애니메이션
                }
                // Speech bubbles also store the text of the first InputField found on them or
                // their children.
                saveData.sSpeechBubbleText[i] = _SpeechBubble[i].GetComponentInChildren<InputField>().text;
                saveData.iSpeechBubbleX[i] = (int)_SpeechBubble[i].transform.localPosition.x;
                saveData.iSpeechBubbleY[i] = (int)_SpeechBubble[i].transform.localPosition.y;
                saveData.bMSpeechBubble[i] = GC_Controller.GetListMSpeechBubble(i);
            }
        }

        if (_Font.Count > 0) {
            saveData.iCountFont = _Font.Count;
            for (int i = 0; i < _Font.Count; i++) {
                saveData.sFont[i] = _Font[i].GetComponent<Image>().sprite.name;
                if (saveData.sFont[i].Substring(4, 1) != "0") {
                    saveData.sFont[i] = _Font[i].GetComponent<Animator>().runtimeAnimatorController.name;	//이펙트용 애니메이션
                }
                saveData.iFontX[i] = (int)_Font[i].transform.localPosition.x;
                saveData.iFontY[i] = (int)_Font[i].transform.localPosition.y;
                saveData.bMFont[i] = GC_Controller.GetListMFont(i);
            }
        }

        saveData.iBackgroundIndex = GC_Controller.GetBackgroundIndex();

        // The record is kept as Base64 text of its binary form, in both arrSaveData and the slot's
        // key, so the in-memory copy and storage stay in step.
        MemoryStream memoryStream = new MemoryStream();
        formatter.Serialize(memoryStream, saveData);               //세이브데이터(saveData)를 문자열(memoryStream)로 직렬화 (파일 저장)
        arrSaveData[intCurrentData] = System.Convert.ToBase64String(memoryStream.GetBuffer());
        ObscuredPrefs.SetString("SaveData" + intCurrentData, arrSaveData[intCurrentData]);

        // The singleton learns the saved slot, so the next InitSaveLoad opens on its page.
        singleton.SetCurrentData(intCurrentData);

        // Redraws the selected column from the record just written, which also deserializes it
        // back into saveData.
        ApplySaveData(intSelectedSlot, intCurrentData);
    }

    /// <summary>
    /// Live-character counterpart of SetSlotItem. It applies the same "O"/"S" choice for categories
    /// 4, 5 and 6 and the same code lookup with fallback to entry 0. It then passes the entry index
    /// and stored position to GC_Controller.LoadClothes instead of setting the sprite and size
    /// itself.
    /// </summary>
    private void LoadItem(GameObject target, int defIndex, string code, int posX, int posY) {
        int k = 0;

        if (defIndex == 4 || defIndex == 5 || defIndex == 6) {
            string pathPose = string.Empty;
            int t = 65;
            if (code.Substring(4, 1) == "0") {
                pathPose = "Images/" + (char)(t + defIndex) + "/";
            } else {
                pathPose = "ImagesAni/" + (char)(t + defIndex) + "/";
            }

            Sprite openEye = Resources.Load<Sprite>(pathPose + code.Substring(0, 5) + "O");

            if (openEye) {
                code = code.Substring(0, 5) + "O";
            } else {
                code = code.Substring(0, 5) + "S";
            }
        }

        for (int i = 0; i < GC_Controller.PD_Data[defIndex].Llist.Count; i++) {
            if (code == GC_Controller.PD_Data[defIndex].Llist[i].sCode) {
                k = i;
                break;
            }
        }

        GC_Controller.LoadClothes(target, defIndex, k, posX, posY);
    }

    /// <summary>
    /// Draws record dataNumber into preview column index. An "empty" record shows the default face
    /// and front hair, hides every optional part and uses skin colour 0. Otherwise the record is
    /// deserialized into saveData, each part is drawn with SetSlotItem and then mirrored, the
    /// layers are restacked, and the colours are applied last. The order matters: ApplyMirror needs
    /// the position SetSlotItem just set, and the hair colouring reads the base sprite and active
    /// state that drawing the parts has just set.
    /// </summary>
    private void ApplySaveData(int index, int dataNumber) {        //슬롯 번호(index)와 슬롯에 해당하는 번호(dataNumber)
        if (arrSaveData[dataNumber] == "empty") {
            SetSlotItem(index, GO_DataEyeBrow[index], 0, "A0000");
            SetSlotItem(index, GO_DataEye[index], 1, "B0000");
            SetSlotItem(index, GO_DataMouth[index], 2, "C0000");
            SetSlotItem(index, GO_DataHairFrontBase[index], 4, "E0000O");
            // Front hair is reset to white because a previous record drawn in this column may have
            // tinted it.
            GO_DataHairFrontBase[index].GetComponent<Image>().color = Color.white;

            GO_DataHairFrontLine[index].SetActive(false);
            GO_DataHairFrontAcc[index].SetActive(false);
            GO_DataHairBackBase[index].SetActive(false);
            GO_DataHairAddBase[index].SetActive(false);
            GO_DataFaceAdorment[index].SetActive(false);
            GO_DataShirt[index].SetActive(false);
            GO_DataPants[index].SetActive(false);
            GO_DataPoseBase[index].SetActive(false);
            GO_DataSocks[index].SetActive(false);
            GO_DataShoes[index].SetActive(false);
            GO_DataAccGlass[index].SetActive(false);
            GO_DataAccHairband[index].SetActive(false);
            GO_DataAccNecklace[index].SetActive(false);
            GO_DataAccEarring[index].SetActive(false);
            GO_DataAccBag[index].SetActive(false);

            SetColor(index, 0);
        } else {
            // The same exceptions as in ReadData apply here if the stored text is not a valid
            // record.
            MemoryStream memoryStream = new MemoryStream(System.Convert.FromBase64String(arrSaveData[dataNumber]));
            saveData = (SaveData)formatter.Deserialize(memoryStream);

            //눈섭
            SetSlotItem(index, GO_DataEyeBrow[index], 0, saveData.sEyebrow);
            ApplyMirror(saveData.bMEyebrow, GO_DataEyeBrow[index]);

            //눈
            SetSlotItem(index, GO_DataEye[index], 1, saveData.sEye);
            ApplyMirror(saveData.bMEye, GO_DataEye[index]);

            //입
            SetSlotItem(index, GO_DataMouth[index], 2, saveData.sMouth);
            ApplyMirror(saveData.bMMouth, GO_DataMouth[index]);

            // Optional parts stored as "none" are hidden. That also keeps back and added hair out
            // of the colour steps below, which check activeSelf.
            if (saveData.sFaceAdorment != "none") {
                SetSlotItem(index, GO_DataFaceAdorment[index], 3, saveData.sFaceAdorment);
                ApplyMirror(saveData.bMFaceAdorment, GO_DataFaceAdorment[index]);
            } else {
                GO_DataFaceAdorment[index].SetActive(false);
            }

            //앞머리
            SetSlotItem(index, GO_DataHairFrontBase[index], 4, saveData.sHairFront);
            ApplyMirror(saveData.bMHairFront, GO_DataHairFrontBase[index]);

            if (saveData.sHairBack != "none") {
                SetSlotItem(index, GO_DataHairBackBase[index], 5, saveData.sHairBack);
                ApplyMirror(saveData.bMHairBack, GO_DataHairBackBase[index]);
            } else {
                GO_DataHairBackBase[index].SetActive(false);
            }

            if (saveData.sHairAdd != "none") {
                SetSlotItem(index, GO_DataHairAddBase[index], 6, saveData.sHairAdd);
                ApplyMirror(saveData.bMHairAdd, GO_DataHairAddBase[index]);
            } else {
                GO_DataHairAddBase[index].SetActive(false);
            }

            if (saveData.sShirt != "none") {
                SetSlotItem(index, GO_DataShirt[index], 7, saveData.sShirt);
                ApplyMirror(saveData.bMShirt, GO_DataShirt[index]);
            } else {
                GO_DataShirt[index].SetActive(false);
            }

            if (saveData.sPants != "none") {
                if (saveData.sPants.Substring(0, 1) == "I") {
                    SetSlotItem(index, GO_DataPants[index], 8, saveData.sPants);
                } else {
                    SetSlotItem(index, GO_DataPants[index], 9, saveData.sPants);
                }
                ApplyMirror(saveData.bMPants, GO_DataPants[index]);
            } else {
                GO_DataPants[index].SetActive(false);
            }

            if (saveData.sPose != "none") {
                SetSlotItem(index, GO_DataPoseBase[index], 10, saveData.sPose);
                ApplyMirror(saveData.bMPose, GO_DataPoseBase[index]);
            } else {
                GO_DataPoseBase[index].SetActive(false);
            }

            if (saveData.sSocks != "none") {
                SetSlotItem(index, GO_DataSocks[index], 11, saveData.sSocks);
                ApplyMirror(saveData.bMSocks, GO_DataSocks[index]);
            } else {
                GO_DataSocks[index].SetActive(false);
            }

            if (saveData.sShoes != "none") {
                SetSlotItem(index, GO_DataShoes[index], 12, saveData.sShoes);
                ApplyMirror(saveData.bMShoes, GO_DataShoes[index]);
            } else {
                GO_DataShoes[index].SetActive(false);
            }

            if (saveData.sAccNecklace != "none") {
                SetSlotItem(index, GO_DataAccNecklace[index], 13, saveData.sAccNecklace);
                ApplyMirror(saveData.bMAccNecklace, GO_DataAccNecklace[index]);
            } else {
                GO_DataAccNecklace[index].SetActive(false);
            }

            if (saveData.sAccEarring != "none") {
                SetSlotItem(index, GO_DataAccEarring[index], 14, saveData.sAccEarring);
                ApplyMirror(saveData.bMAccEarring, GO_DataAccEarring[index]);
            } else {
                GO_DataAccEarring[index].SetActive(false);
            }

            if (saveData.sAccBag != "none") {
                SetSlotItem(index, GO_DataAccBag[index], 15, saveData.sAccBag);
                ApplyMirror(saveData.bMAccBag, GO_DataAccBag[index]);
            } else {
                GO_DataAccBag[index].SetActive(false);
            }

            if (saveData.sAccHairband != "none") {
                SetSlotItem(index, GO_DataAccHairband[index], 16, saveData.sAccHairband);
                ApplyMirror(saveData.bMAccHairband, GO_DataAccHairband[index]);
            } else {
                GO_DataAccHairband[index].SetActive(false);
            }

            if (saveData.sAccGlass != "none") {
                SetSlotItem(index, GO_DataAccGlass[index], 17, saveData.sAccGlass);
                ApplyMirror(saveData.bMAccGlass, GO_DataAccGlass[index]);
            } else {
                GO_DataAccGlass[index].SetActive(false);
            }

            intLayerShirt = saveData.iLayerShirt;
            intLayerShoes = saveData.iLayerShoes;
            intLayerNecklace = saveData.iLayerNecklace;

            // The two layer flags pick one of four orders above the socks, from lower to higher
            // sibling index: 0/0 gives shoes, shirt, pants; 0/1 gives shirt, pants, shoes; 1/0
            // gives shoes, pants, shirt; 1/1 gives pants, shoes, shirt. Any other values leave the
            // order unchanged.
            if (intLayerShirt == 0 && intLayerShoes == 0) {
                GO_DataShoes[index].transform.SetSiblingIndex(GO_DataSocks[index].transform.GetSiblingIndex() + 1);
                GO_DataShirt[index].transform.SetSiblingIndex(GO_DataShoes[index].transform.GetSiblingIndex() + 1);
                GO_DataPants[index].transform.SetSiblingIndex(GO_DataShirt[index].transform.GetSiblingIndex() + 1);
            } else if (intLayerShirt == 0 && intLayerShoes == 1) {
                GO_DataShirt[index].transform.SetSiblingIndex(GO_DataSocks[index].transform.GetSiblingIndex() + 1);
                GO_DataPants[index].transform.SetSiblingIndex(GO_DataShirt[index].transform.GetSiblingIndex() + 1);
                GO_DataShoes[index].transform.SetSiblingIndex(GO_DataPants[index].transform.GetSiblingIndex() + 1);
            } else if (intLayerShirt == 1 && intLayerShoes == 0) {
                GO_DataShoes[index].transform.SetSiblingIndex(GO_DataSocks[index].transform.GetSiblingIndex() + 1);
                GO_DataPants[index].transform.SetSiblingIndex(GO_DataShoes[index].transform.GetSiblingIndex() + 1);
                GO_DataShirt[index].transform.SetSiblingIndex(GO_DataPants[index].transform.GetSiblingIndex() + 1);
            } else if (intLayerShirt == 1 && intLayerShoes == 1) {
                GO_DataPants[index].transform.SetSiblingIndex(GO_DataSocks[index].transform.GetSiblingIndex() + 1);
                GO_DataShoes[index].transform.SetSiblingIndex(GO_DataPants[index].transform.GetSiblingIndex() + 1);
                GO_DataShirt[index].transform.SetSiblingIndex(GO_DataShoes[index].transform.GetSiblingIndex() + 1);
            }

            // Necklace layer 0 places the pose base against the bag and the necklace against the
            // pose. Any other value swaps which of the two is placed against the bag.
            if (intLayerNecklace == 0) {
                GO_DataPoseBase[index].transform.SetSiblingIndex(GO_DataAccBag[index].transform.GetSiblingIndex() - 1);
                GO_DataAccNecklace[index].transform.SetSiblingIndex(GO_DataPoseBase[index].transform.GetSiblingIndex() - 1);
            } else {
                GO_DataAccNecklace[index].transform.SetSiblingIndex(GO_DataAccBag[index].transform.GetSiblingIndex() - 1);
                GO_DataPoseBase[index].transform.SetSiblingIndex(GO_DataAccNecklace[index].transform.GetSiblingIndex() - 1);
            }

            //SkinColor
            SetColor(index, saveData.iColorSkinIndex);

            //FrontHairColor
            if (saveData.iColorHairFrontIndex == 0) {
                // Colour index 0 means uncoloured: the base shows plain white and the line and
                // accessory layers are hidden. Any other index goes through ApplyColorHair, which
                // reads saveData, so this must run while saveData still holds this record.
                GO_DataHairFrontBase[index].GetComponent<Image>().color = Color.white;

                GO_DataHairFrontLine[index].SetActive(false);
                GO_DataHairFrontAcc[index].SetActive(false);
            } else {
                ApplyColorHair(0, GO_DataHairFrontBase[index], GO_DataHairFrontLine[index], GO_DataHairFrontAcc[index]);
            }

            // Back and added hair are coloured only when that part was drawn. When stored as
            // "none", their line and accessory objects are not touched here.
            if (GO_DataHairBackBase[index].activeSelf) {
                if (saveData.iColorHairBackIndex == 0) {
                    GO_DataHairBackBase[index].GetComponent<Image>().color = Color.white;

                    GO_DataHairBackLine[index].SetActive(false);
                    GO_DataHairBackAcc[index].SetActive(false);
                } else {
                    ApplyColorHair(1, GO_DataHairBackBase[index], GO_DataHairBackLine[index], GO_DataHairBackAcc[index]);
                }
            }

            if (GO_DataHairAddBase[index].activeSelf) {
                if (saveData.iColorHairAddIndex == 0) {
                    GO_DataHairAddBase[index].GetComponent<Image>().color = Color.white;

                    GO_DataHairAddLine[index].SetActive(false);
                    GO_DataHairAddAcc[index].SetActive(false);
                } else {
                    ApplyColorHair(2, GO_DataHairAddBase[index], GO_DataHairAddLine[index], GO_DataHairAddAcc[index]);
                }
            }
        }
    }

    /// <summary>
    /// Applies record intCurrentData to the live character. An empty slot goes to
    /// IC_Controller.LoadEmpty and nothing changes. Otherwise mirror flags and colour indices go to
    /// GC_Controller first. Every single part is then loaded through LoadItem, or hidden when
    /// stored as "none", followed by the layers, the multi-items and the background. The singleton
    /// is updated last.
    /// </summary>
    public void OnClickLoad() {
        SC_Sounds.PlayClick();

        if (arrSaveData[intCurrentData] == "empty") {
            IC_Controller.LoadEmpty();
            return;
        } else {
            MemoryStream memoryStream = new MemoryStream(System.Convert.FromBase64String(arrSaveData[intCurrentData]));
            saveData = (SaveData)formatter.Deserialize(memoryStream); //문자열(memoryStream)을 세이브데이터(saveData)로 역직렬화 (저장된 파일 불러오기)

            GC_Controller.SetMirror(0, saveData.bMEyebrow);
            GC_Controller.SetMirror(1, saveData.bMEye);
            GC_Controller.SetMirror(2, saveData.bMMouth);
            GC_Controller.SetMirror(3, saveData.bMFaceAdorment);
            GC_Controller.SetMirror(4, saveData.bMHairFront);
            GC_Controller.SetMirror(5, saveData.bMHairBack);
            GC_Controller.SetMirror(6, saveData.bMHairAdd);
            GC_Controller.SetMirror(7, saveData.bMShirt);
            // A missing pants part is stored as "none", whose first letter is not "I". Since
            // SaveData wrote false for hidden pants, both flags end up false.
            if (saveData.sPants.Substring(0, 1) == "I") {
                GC_Controller.SetMirror(8, saveData.bMPants);
                GC_Controller.SetMirror(9, false);
            } else {
                GC_Controller.SetMirror(8, false);
                GC_Controller.SetMirror(9, saveData.bMPants);
            }
            GC_Controller.SetMirror(10, saveData.bMPose);
            GC_Controller.SetMirror(11, saveData.bMSocks);
            GC_Controller.SetMirror(12, saveData.bMShoes);
            GC_Controller.SetMirror(13, saveData.bMAccNecklace);
            GC_Controller.SetMirror(14, saveData.bMAccEarring);
            GC_Controller.SetMirror(15, saveData.bMAccBag);
            GC_Controller.SetMirror(16, saveData.bMAccHairband);
            GC_Controller.SetMirror(17, saveData.bMAccGlass);

            // Colour indices are set before the parts load; ApplyColorSkin is the only colour step
            // triggered here.
            GC_Controller.SetColorCode(0, saveData.iColorSkinIndex);
            GC_Controller.SetColorCode(1, saveData.iColorHairFrontIndex);
            GC_Controller.SetColorCode(2, saveData.iColorHairBackIndex);
            GC_Controller.SetColorCode(3, saveData.iColorHairAddIndex);
            GC_Controller.ApplyColorSkin();

            // Eyebrow, eye and mouth are always loaded, matching SaveData, which always stores
            // them.
            LoadItem(GO_Eyebrow, 0, saveData.sEyebrow, saveData.iEyebrowX, saveData.iEyebrowY);
            LoadItem(GO_Eye, 1, saveData.sEye, saveData.iEyeX, saveData.iEyeY);
            LoadItem(GO_Mouth, 2, saveData.sMouth, saveData.iMouthX, saveData.iMouthY);

            if (saveData.sFaceAdorment != "none") {
                LoadItem(GO_FaceAdorment, 3, saveData.sFaceAdorment, saveData.iFaceAdormentX, saveData.iFaceAdormentY);
            } else {
                GO_FaceAdorment.SetActive(false);
            }

            LoadItem(GO_HairFrontBase, 4, saveData.sHairFront, saveData.iHairFrontX, saveData.iHairFrontY);

            if (saveData.sHairBack != "none") {
                LoadItem(GO_HairBackBase, 5, saveData.sHairBack, saveData.iHairBackX, saveData.iHairBackY);
            } else {
                GO_HairBackBase.SetActive(false);
            }

            if (saveData.sHairAdd != "none") {
                LoadItem(GO_HairAddBase, 6, saveData.sHairAdd, saveData.iHairAddX, saveData.iHairAddY);
            } else {
                GO_HairAddBase.SetActive(false);
            }

            if (saveData.sShirt != "none") {
                LoadItem(GO_Shirt, 7, saveData.sShirt, saveData.iShirtX, saveData.iShirtY);
            } else {
                GO_Shirt.SetActive(false);
            }

            if (saveData.sPants != "none") {
                if (saveData.sPants.Substring(0, 1) == "I") {
                    LoadItem(GO_Pants, 8, saveData.sPants, saveData.iPantsX, saveData.iPantsY);
                } else {
                    LoadItem(GO_Pants, 9, saveData.sPants, saveData.iPantsX, saveData.iPantsY);
                }
            } else {
                GO_Pants.SetActive(false);
            }

            if (saveData.sPose != "none") {
                LoadItem(GO_PoseBase, 10, saveData.sPose, saveData.iPoseX, saveData.iPoseY);
            } else {
                GO_PoseBase.SetActive(false);
            }

            if (saveData.sSocks != "none") {
                LoadItem(GO_Socks, 11, saveData.sSocks, saveData.iSocksX, saveData.iSocksY);
            } else {
                GO_Socks.SetActive(false);
            }

            if (saveData.sShoes != "none") {
                LoadItem(GO_Shoes, 12, saveData.sShoes, saveData.iShoesX, saveData.iShoesY);
            } else {
                GO_Shoes.SetActive(false);
            }

            if (saveData.sAccNecklace != "none") {
                LoadItem(GO_AccNecklace, 13, saveData.sAccNecklace, saveData.iAccNecklaceX, saveData.iAccNecklaceY);
            } else {
                GO_AccNecklace.SetActive(false);
            }

            if (saveData.sAccEarring != "none") {
                LoadItem(GO_AccEarring, 14, saveData.sAccEarring, saveData.iAccEarringX, saveData.iAccEarringY);
            } else {
                GO_AccEarring.SetActive(false);
            }

            if (saveData.sAccBag != "none") {
                LoadItem(GO_AccBag, 15, saveData.sAccBag, saveData.iAccBagX, saveData.iAccBagY);
            } else {
                GO_AccBag.SetActive(false);
            }

            if (saveData.sAccHairband != "none") {
                LoadItem(GO_AccHairband, 16, saveData.sAccHairband, saveData.iAccHairbandX, saveData.iAccHairbandY);
            } else {
                GO_AccHairband.SetActive(false);
            }

            if (saveData.sAccGlass != "none") {
                LoadItem(GO_AccGlass, 17, saveData.sAccGlass, saveData.iAccGlassX, saveData.iAccGlassY);
            } else {
                GO_AccGlass.SetActive(false);
            }

            // All three layer values are set first, and AdjustLayer is called once after them.
            GC_Controller.SetLayerShirt(saveData.iLayerShirt);
            GC_Controller.SetLayerShoes(saveData.iLayerShoes);
            GC_Controller.SetLayerNecklace(saveData.iLayerNecklace);
            GC_Controller.AdjustLayer();

            // InitMultiItems runs before any item is added. Each item's mirror flag is added just
            // before the item loads, so flag i and item i stay paired, as SaveData read them with
            // GetListM*(i).
            GC_Controller.InitMultiItems();

            for (int i = 0; i < saveData.iCountEtcFront; i++) {
                GC_Controller.AddListMEtcFront(saveData.bMEtcFront[i]);
                // Categories 18 to 22 are the multi-item groups, in the same order as the five
                // lists SaveData reads. Only speech bubbles pass their stored text.
                SetMultiItems(18, saveData.sEtcFront[i], saveData.iEtcFrontX[i], saveData.iEtcFrontY[i], "");
            }

            for (int i = 0; i < saveData.iCountEtcBack; i++) {
                GC_Controller.AddListMEtcBack(saveData.bMEtcBack[i]);
                SetMultiItems(19, saveData.sEtcBack[i], saveData.iEtcBackX[i], saveData.iEtcBackY[i], "");
            }

            for (int i = 0; i < saveData.iCountPet; i++) {
                GC_Controller.AddListMPet(saveData.bMPet[i]);
                SetMultiItems(20, saveData.sPet[i], saveData.iPetX[i], saveData.iPetY[i], "");
            }

            for (int i = 0; i < saveData.iCountSpeechBubble; i++) {
                GC_Controller.AddListMSpeechBubble(saveData.bMSpeechBubble[i]);
                SetMultiItems(21, saveData.sSpeechBubble[i], saveData.iSpeechBubbleX[i], saveData.iSpeechBubbleY[i], saveData.sSpeechBubbleText[i]);
            }

            for (int i = 0; i < saveData.iCountFont; i++) {
                GC_Controller.AddListMFont(saveData.bMFont[i]);
                SetMultiItems(22, saveData.sFont[i], saveData.iFontX[i], saveData.iFontY[i], "");
            }

            // LoadChangeItemsName runs once for each category that received items, after all of
            // that category's items exist.
            if (saveData.iCountEtcFront > 0) {
                GC_Controller.LoadChangeItemsName(18);
            }
            if (saveData.iCountEtcBack > 0) {
                GC_Controller.LoadChangeItemsName(19);
            }
            if (saveData.iCountPet > 0) {
                GC_Controller.LoadChangeItemsName(20);
            }
            if (saveData.iCountSpeechBubble > 0) {
                GC_Controller.LoadChangeItemsName(21);
            }
            if (saveData.iCountFont > 0) {
                GC_Controller.LoadChangeItemsName(22);
            }

            // The background index is applied after the character, using the value SaveData read
            // from GC_Controller.GetBackgroundIndex.
            GC_Controller.ApplyBackground(saveData.iBackgroundIndex);

            // The singleton learns the loaded slot, so reopening the panel starts on its page.
            singleton.SetCurrentData(intCurrentData);
        }
    }
}
