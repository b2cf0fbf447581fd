/*
 * Drives one modal message window. Each show method marks the popup as open in the shared
 * Singleton, activates GO_Window and the buttons that notice needs, and writes Korean, Japanese or
 * English text for the current language; several of them also set Time.timeScale to 0. Closing
 * goes through OnClickClose or OnClickWarning: they shrink and fade the window over 0.4 s of
 * unscaled time and then call CallbackShowOff, which hides it, clears the flag and may resume
 * time. Actions a button confirms are only recorded in warningType and three bool fields, and
 * OnDisable carries them out. The same Singleton flag lets the Escape key in Update close
 * whichever notice is open.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;
using DG.Tweening;

public class InfoController : MonoBehaviour
{
	/// <summary>
	/// -1 means no pending confirmation. Warning stores 0 (WARNING) or 1 (CLOSE), and OnDisable
	/// acts on that value.
	/// </summary>
	int warningType = -1;
	/// <summary>
	/// True by default and again after every OnDisable. The four in-app notices set it to false so
	/// that closing them does not touch Time.timeScale.
	/// </summary>
	bool restoreTimeScale = true;
    /// <summary>
    /// These three flags are set by the matching OnClick handlers, then read and cleared in
    /// OnDisable.
    /// </summary>
    bool isDeleteAll = false;
    bool isDeleteSave = false;
    bool isOverwrite = false;
    /// <summary>
    /// Cached in Awake and used for the shared popup-open flag, the current language and the market
    /// type.
    /// </summary>
    private Singleton _singleton;

    public SoundsController SC_Sounds;
    public GameObject GO_Panel;
    public GameObject GO_Window;
    public GameObject GO_ButtonOkay;
    public GameObject GO_ButtonAccept;
    public GameObject GO_ButtonCancel;
    public GameObject GO_ButtonDeleteAllItems;
    public GameObject GO_ButtonDeleteSave;
    public GameObject GO_ButtonOverwrite;
    public Text Txt_Info;
    public GameController GC_Controller;
    public SaveLoadController SL_Controller;
    public InAppController IC_Controller;

    /// <summary>
    /// Every button starts hidden. Show methods only switch buttons on and never off, so this
    /// method and OnDisable are what stop buttons from an earlier popup from staying visible.
    /// </summary>
    private void Awake()
    {
        _singleton = Singleton.instance;

        GO_ButtonOkay.SetActive(false);
        GO_ButtonAccept.SetActive(false);
        GO_ButtonCancel.SetActive(false);
        GO_ButtonDeleteAllItems.SetActive(false);
        GO_ButtonDeleteSave.SetActive(false);
        GO_ButtonOverwrite.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Back key
        if (_singleton.GetShowInfoPopup() == true && Input.GetKeyDown(KeyCode.Escape))
        {
            // The flag stays true through the 0.4 s close animation until CallbackShowOff runs, so
            // pressing Escape again during that time calls OnClickClose again. Escape acts as a
            // cancel: it clears warningType, so a Warning dialog dismissed this way never triggers
            // Init or Exit.
            OnClickClose();
        }
    }

    private void OnDestroy()
    {
        // After this runs, any show method called on this instance would throw
        // NullReferenceException at _singleton.
        _singleton = null;
        SC_Sounds = null;
        GO_Panel = null;
        GO_Window = null;
        GO_ButtonOkay = null;
        GO_ButtonAccept = null;
        GO_ButtonCancel = null;
        GO_ButtonDeleteAllItems = null;
        GO_ButtonDeleteSave = null;
        GO_ButtonOverwrite = null;
        Txt_Info = null;
        GC_Controller = null;
        SL_Controller = null;
		IC_Controller = null;
    }

    #region Create.2019.04.
    /// <summary>
    /// The only two values Warning(type) has text for. OnDisable maps them to GC_Controller.Init
    /// and GC_Controller.Exit.
    /// </summary>
    private const int WARNING = 0;
    private const int CLOSE = 1;

    /// <summary>
    /// The flag is read in OnDisable. OnClickClose clears only warningType, so this request survives the
    /// close.
    /// </summary>
    public void OnClickDeleteAllItems()
    {
        isDeleteAll = true;
        OnClickClose();
    }

    public void OnClickDeleteSaveData()
    {
        // Same deferred pattern as OnClickDeleteAllItems. SL_Controller.DeleteData runs in
        // OnDisable, not on the click.
        isDeleteSave = true;
        OnClickClose();
    }

    public void OnClickOverwrite()
    {
        // Answers the SaveOverwrite prompt. SL_Controller.SaveData runs later, in OnDisable.
        isOverwrite = true;
        OnClickClose();
    }

    /// <summary>
    /// Matches OnClickClose except that it leaves warningType set. This is therefore the only path
    /// on which OnDisable calls Init or Exit.
    /// </summary>
    public void OnClickWarning()
    {
		SC_Sounds.PlayClick();
        // SetUpdate(true) runs the tweens on unscaled time. Most popups set Time.timeScale to 0,
        // and scaled tweens would stall, so CallbackShowOff would never fire.
        GO_Window.transform.DOScale(Vector3.zero, 0.4f).SetEase(Ease.InBack).SetUpdate(true);
        // Only the fade carries OnComplete. Both tweens last 0.4 s, so the window is hidden when
        // the shrink also ends.
        GO_Window.GetComponent<Image>().DOFade(0f, 0.4f).SetEase(Ease.Linear).OnComplete(CallbackShowOff).SetUpdate(true);
    }

    public void OnClickClose()
    {
		SC_Sounds.PlayClick();
        // Clearing this here is what turns a close into a cancel for a Warning dialog.
        warningType = -1;
        GO_Window.transform.DOScale(Vector3.zero, 0.4f).SetEase(Ease.InBack).SetUpdate(true);
        GO_Window.GetComponent<Image>().DOFade(0f, 0.4f).SetEase(Ease.Linear).OnComplete(CallbackShowOff).SetUpdate(true);
    }

    private void OnEnable()
    {
        // Together with OnDisable, this keeps GO_Panel's active state in step with this
        // component's.
        GO_Panel.SetActive(true);
    }

    private void OnDisable()
    {
        GO_Panel.SetActive(false);
        GO_ButtonOkay.SetActive(false);
        GO_ButtonAccept.SetActive(false);
        GO_ButtonCancel.SetActive(false);
        GO_ButtonDeleteAllItems.SetActive(false);
        GO_ButtonDeleteSave.SetActive(false);
        GO_ButtonOverwrite.SetActive(false);
        // Reset so that the next popup restores time again, unless it is an in-app notice that
        // clears the field.
        restoreTimeScale = true;
        //Callback
        if (warningType == WARNING)
            GC_Controller.Init();
        else if (warningType == CLOSE)
            GC_Controller.Exit();
        // Reset after the callback so that one confirmation triggers Init or Exit at most once.
        // The order of steps is: warning callback, delete all items, delete save, then overwrite
        // save.
        warningType = -1;

        if (isDeleteAll)
            GC_Controller.DeleteAllItems();
        isDeleteAll = false;

        if (isDeleteSave)
            SL_Controller.DeleteData();
        isDeleteSave = false;

        if (isOverwrite)
            SL_Controller.SaveData();
        // Each flag is cleared right after it is checked, so a later OnDisable does not repeat the
        // action.
        isOverwrite = false;
    }
    #endregion

    #region Create.2019.04.11.
    public void NetworkFail()
    {
        // Neither pauses play nor touches restoreTimeScale, so closing it resumes time only if
        // that field is still true.
        _singleton.SetShowInfoPopup(true);

        SC_Sounds.PlayWarning();
        GO_Window.SetActive(true);
        GO_ButtonOkay.SetActive(true);

        // Any language other than Korean or Japanese falls back to English.
        if (_singleton.GetLanguage() == Language.KR)
        {
            Txt_Info.text = "인터넷에 연결되어 있지 않습니다.";
        }
        else if (_singleton.GetLanguage() == Language.JP)
        {
            Txt_Info.text = "ネットワークに接続されていません。";
        }
        else
        {
            Txt_Info.text = "Internet is not connected.";
        }
    }

    /// <summary>
    /// Unlike the failure notices, it plays no sound.
    /// </summary>
    public void CompleteRestoreInApp()
    {
        _singleton.SetShowInfoPopup(true);

        GO_Window.SetActive(true);
        GO_ButtonOkay.SetActive(true);
        // Keeps closing this notice from forcing Time.timeScale to 1.
        restoreTimeScale = false;

        if (_singleton.GetLanguage() == Language.KR)
        {
            Txt_Info.text = "인앱 구매 내역 복구 완료되었습니다.";
        }
        else if (_singleton.GetLanguage() == Language.JP)
        {
            Txt_Info.text = "アプリ内での購入を復元しました。";
        }
        else
        {
            Txt_Info.text = "Restoring in-app purchased is complete.";
        }
    }

    public void FailInitInapp()
    {
        _singleton.SetShowInfoPopup(true);

        SC_Sounds.PlayWarning();
        GO_Window.SetActive(true);
        GO_ButtonOkay.SetActive(true);
        restoreTimeScale = false;

        if (_singleton.GetLanguage() == Language.KR)
        {
            Txt_Info.text = "복구를 실패하였습니다.\n\n나중에 다시 해 주세요.";
        }
        else if (_singleton.GetLanguage() == Language.JP)
        {
            Txt_Info.text = "復元に失敗しました。\n\nしばらくしてからやり直してください。";
        }
        else
        {
            Txt_Info.text = "Failed to restore.\n\nPlease, Try again later.";
        }
    }

    /// <summary>
    /// errorDescription is appended unchanged after a blank line in every language; in C#, a null
    /// string concatenates as empty.
    /// </summary>
    public void FailBuyInapp(string errorDescription)
    {
        _singleton.SetShowInfoPopup(true);

        SC_Sounds.PlayWarning();
        GO_Window.SetActive(true);
        GO_ButtonOkay.SetActive(true);
        restoreTimeScale = false;

        if (_singleton.GetLanguage() == Language.KR)
        {
            Txt_Info.text = "구매 실패하였습니다.\n\n" + errorDescription;
        }
        else if (_singleton.GetLanguage() == Language.JP)
        {
            Txt_Info.text = "購入に失敗しました。\n\n" + errorDescription;
        }
        else
        {
            Txt_Info.text = "Failed to purchase.\n\n" + errorDescription;
        }
    }

    /// <summary>
    /// Plays the warning sound. The six forwarding methods at the end of the class also reach this
    /// method.
    /// </summary>
    public void InappPurchased()
    {
        _singleton.SetShowInfoPopup(true);

        SC_Sounds.PlayWarning();
        GO_Window.SetActive(true);
        GO_ButtonOkay.SetActive(true);
        restoreTimeScale = false;

        if (_singleton.GetLanguage() == Language.KR)
        {
            Txt_Info.text = "이미 구매한 상품입니다.";
        }
        else if (_singleton.GetLanguage() == Language.JP)
        {
            Txt_Info.text = "既に購入した商品です。";
        }
        else
        {
            Txt_Info.text = "It is already purchased item.";
        }
    }

    /// <summary>
    /// Pauses play; closing restores the time scale because restoreTimeScale stays true.
    /// </summary>
    public void LimitItemMaxcount(int maxCount)
    {
        _singleton.SetShowInfoPopup(true);

        SC_Sounds.PlayWarning();
        Time.timeScale = 0f;
        GO_Window.SetActive(true);
        GO_ButtonOkay.SetActive(true);

        if (_singleton.GetLanguage() == Language.KR)
        {
            // For maxCount 30, the text ends with a blank line followed by "30", whatever the
            // language.
            Txt_Info.text = "아이템 개수가 최대입니다.\n\n" + maxCount.ToString();
        }
        else if (_singleton.GetLanguage() == Language.JP)
        {
            Txt_Info.text = "アイテムの数が最大です。\n\n" + maxCount.ToString();
        }
        else
        {
            Txt_Info.text = "Maximum number of items reaches.\n\n" + maxCount.ToString();
        }
    }

    /// <summary>
    /// The market decides the wording. AppStore gets an album name, and any other market gets a
    /// relative folder path ending in Pictures/.
    /// </summary>
    public void CompletePicture()
    {
        _singleton.SetShowInfoPopup(true);

        SC_Sounds.PlayClick();
        GO_Window.SetActive(true);
        GO_ButtonOkay.SetActive(true);

        // Checked before the language, so there are six possible texts: two markets times three
        // languages.
        if (_singleton.GetMarket() == MarketType.AppStore)
        {
            if (_singleton.GetLanguage() == Language.KR)
            {
                Txt_Info.text = "캡쳐 이미지는 다음 앨범에 저장되었습니다.\n\nPastelGirl";
            }
            else if(_singleton.GetLanguage() == Language.JP)
            {
                Txt_Info.text = "キャプチャーイメージは次のアルバムに保存されました。\n\nPastelGirl";
            }
            else
            {
                Txt_Info.text = "The captured image is saved in the following album.\n\nPastelGirl";
            }
        }
        else
        {
            if (_singleton.GetLanguage() == Language.KR)
            {
                Txt_Info.text = "캡쳐 이미지는 다음 폴더에 저장되었습니다.\n\nPastelGirl/Pictures/";
            }
            else if (_singleton.GetLanguage() == Language.JP)
            {
                Txt_Info.text = "キャプチャーイメージは次のフォルダーに保存されました。\n\nPastelGirl/Pictures/";
            }
            else
            {
                Txt_Info.text = "The captured image is saved in the following folder.\n\nPastelGirl/Pictures/";
            }
        }
    }

    /// <summary>
    /// Plays the warning sound but does not pause play.
    /// </summary>
    public void MovieFail()
    {
        _singleton.SetShowInfoPopup(true);

        SC_Sounds.PlayWarning();
        GO_Window.SetActive(true);
        GO_ButtonOkay.SetActive(true);

        if (_singleton.GetLanguage() == Language.KR)
        {
            Txt_Info.text = "동영상 파일 만들기가 실패하였습니다.\n\n나중에 다시 해주세요.";
        }
        else if (_singleton.GetLanguage() == Language.JP)
        {
            Txt_Info.text = "Gifアニ作成に失敗しました。\n\nしばらくしてからもう一度お試しください。";
        }
        else
        {
            Txt_Info.text = "Failed to make a movie file.\n\nPlease try again later.";
        }
    }

    /// <summary>
    /// Same branching as CompletePicture, with the folder path ending in Movies/.
    /// </summary>
    public void CompleteMovie()
    {
        _singleton.SetShowInfoPopup(true);

        SC_Sounds.PlayClick();
        GO_Window.SetActive(true);
        GO_ButtonOkay.SetActive(true);

        if (_singleton.GetMarket() == MarketType.AppStore)
        {
            if (_singleton.GetLanguage() == Language.KR)
            {
                Txt_Info.text = "동영상 파일은 다음 앨범에 저장되었습니다.\n\nPastelGirl";
            }
            else if (_singleton.GetLanguage() == Language.JP)
            {
                Txt_Info.text = "Gifアニは次のアルバムに保存されました。\n\nPastelGirl";
            }
            else
            {
                Txt_Info.text = "The movie file is saved in the following album.\n\nPastelGirl";
            }
        }
        else
        {
            if (_singleton.GetLanguage() == Language.KR)
            {
                Txt_Info.text = "동영상 파일은 다음 폴더에 저장되었습니다.\n\nPastelGirl/Movies/";
            }
            else if (_singleton.GetLanguage() == Language.JP)
            {
                Txt_Info.text = "Gifアニは次のフォルダーに保存されました。\n\nPastelGirl/Movies/";
            }
            else
            {
                Txt_Info.text = "The movie file is saved in the following folder.\n\nPastelGirl/Movies/";
            }
        }
    }

    public void CallbackShowOff()
    {
        // The in-app notices set restoreTimeScale to false, so closing them leaves Time.timeScale as
        // it was. Every other popup resumes play at scale 1, even if it never paused.
        if (restoreTimeScale)
        {
            Time.timeScale = 1f;
        }

        _singleton.SetShowInfoPopup(false);
        // Only the window is hidden here; the buttons stay active until OnDisable switches them
        // off.
        GO_Window.SetActive(false);
    }

    #region Data Crud Err경고

    // FailLoad
    public void LoadEmpty()
    {
        // Pauses play without a sound. Closing sets the time scale back to 1 as long as
        // restoreTimeScale is true.
        _singleton.SetShowInfoPopup(true);

        Time.timeScale = 0f;
        GO_Window.SetActive(true);
        GO_ButtonOkay.SetActive(true);

        if (_singleton.GetLanguage() == Language.KR)
        {
            Txt_Info.text = "저장된 데이터가 없습니다.";
        }
        else if (_singleton.GetLanguage() == Language.JP)
        {
            Txt_Info.text = "セーブされているデータがありません。";
        }
        else
        {
            Txt_Info.text = "There is no saved data.";
        }
    }

    /// <summary>
    /// Overwrite leads to OnClickOverwrite and a save in OnDisable. Cancel closes without saving.
    /// </summary>
    public void SaveOverwrite()
    {
        _singleton.SetShowInfoPopup(true);

        Time.timeScale = 0f;
        GO_Window.SetActive(true);
        GO_ButtonOverwrite.SetActive(true);
        GO_ButtonCancel.SetActive(true);

        if (_singleton.GetLanguage() == Language.KR)
        {
            Txt_Info.text = "저장된 데이터가 있습니다.\n덮어쓰겠습니까?";
        }
        else if (_singleton.GetLanguage() == Language.JP)
        {
            Txt_Info.text = "セーブされているデータがあります。\n上書きしますか？";
        }
        else
        {
            Txt_Info.text = "There is a saved data.\nDo you want to overwrite it?";
        }
    }

    /// <summary>
    /// A warning-only notice with no follow-up action; it pauses play until closed.
    /// </summary>
    public void FailDelete()
    {
        _singleton.SetShowInfoPopup(true);

        SC_Sounds.PlayWarning();
        Time.timeScale = 0f;
        GO_Window.SetActive(true);
        GO_ButtonOkay.SetActive(true);

        if (_singleton.GetLanguage() == Language.KR)
        {
            Txt_Info.text = "앞머리, 표정, 배경은 제거할 수 없습니다.";
        }
        else if (_singleton.GetLanguage() == Language.JP)
        {
            Txt_Info.text = "前髪、表情、背景は削除できません。";
        }
        else
        {
            Txt_Info.text = "Bangs, expressions and background can not be removed.";
        }
    }

    /// <summary>
    /// Example: Warning(1) stores 1. Accept goes to OnClickWarning, the fade ends in
    /// CallbackShowOff with time scale 1, and when OnDisable runs it sees CLOSE and calls
    /// GC_Controller.Exit().
    /// </summary>
    public void Warning(int type)
    {
        _singleton.SetShowInfoPopup(true);

        SC_Sounds.PlayClick();
        Time.timeScale = 0f;
        GO_Window.SetActive(true);
        GO_ButtonAccept.SetActive(true);
        GO_ButtonCancel.SetActive(true);

        warningType = type;

        // For a type other than 0 or 1, the buttons still appear but Txt_Info keeps its previous
        // text, and OnDisable ignores the stored value.
        if (type == WARNING)
        {
            if (_singleton.GetLanguage() == Language.KR)
            {
                Txt_Info.text = "저장되지 않은 데이터는 모두 삭제됩니다.\n초기화 하겠습니까?";
            }
            else if (_singleton.GetLanguage() == Language.JP)
            {
                Txt_Info.text = "セーブしてないデータは全て削除されます。\n初期化しますか？";
            }
            else
            {
                Txt_Info.text = "Any unsaved data will be deleted.\nDo you want to initialize?";
            }
        }
        else if (type == CLOSE)
        {
            if (_singleton.GetLanguage() == Language.KR)
            {
                Txt_Info.text = "저장되지 않은 데이터는 모두 삭제됩니다.\n게임을 종료하겠습니까?";
            }
            else
            {
                if(_singleton.GetLanguage() == Language.JP)
                {
                    Txt_Info.text = "セーブしてないデータは全て削除されます。\nゲームを終了しますか？";
                }
                else
                {
                    Txt_Info.text = "Any unsaved data will be deleted.\nDo you want to exit the game?";
                }
            }
        }
    }

    /// <summary>
    /// Confirming leads to OnClickDeleteSaveData, which calls SL_Controller.DeleteData in
    /// OnDisable.
    /// </summary>
    public void DeleteSave()
    {
        _singleton.SetShowInfoPopup(true);

        Time.timeScale = 0f;
        GO_Window.SetActive(true);
        GO_ButtonDeleteSave.SetActive(true);
        GO_ButtonCancel.SetActive(true);

        if (_singleton.GetLanguage() == Language.KR)
        {
            Txt_Info.text = "데이터를 삭제하겠습니까?";
        }
        else if (_singleton.GetLanguage() == Language.JP)
        {
            Txt_Info.text = "データを削除しますか？";
        }
        else
        {
            Txt_Info.text = "Are you sure you want to delete the data?";
        }
    }

    /// <summary>
    /// itemType is only used to choose the text and is not stored. OnDisable calls
    /// GC_Controller.DeleteAllItems() with no argument.
    /// </summary>
    public void DeleteAllItems(int itemType)
    {
        _singleton.SetShowInfoPopup(true);

        Time.timeScale = 0f;
        GO_Window.SetActive(true);
        GO_ButtonDeleteAllItems.SetActive(true);
        GO_ButtonCancel.SetActive(true);

        // Compared against the ITEM_TYPE constants in turn. If none match, the buttons still show
        // but Txt_Info keeps its earlier text.
        if (itemType == ITEM_TYPE.ETC)
        {
            if (_singleton.GetLanguage() == Language.KR)
            {
                Txt_Info.text = "모든 기타 아이템을 삭제하겠습니까?";
            }
            else if (_singleton.GetLanguage() == Language.JP)
            {
                Txt_Info.text = "すべてのその他のアイテムを削除しますか？";
            }
            else
            {
                Txt_Info.text = "Are you sure you want to delete all etc items?";
            }
        }
        else if (itemType == ITEM_TYPE.WING)
        {
            if (_singleton.GetLanguage() == Language.KR)
            {
                Txt_Info.text = "모든 날개류 아이템을 삭제하겠습니까?";
            }
            else if (_singleton.GetLanguage() == Language.JP)
            {
                Txt_Info.text = "すべての翼のアイテムを削除しますか？";
            }
            else
            {
                Txt_Info.text = "Are you sure you want to delete all wing items?";
            }
        }
        else if (itemType == ITEM_TYPE.ANIMAL)
        {
            if (_singleton.GetLanguage() == Language.KR)
            {
                Txt_Info.text = "모든 동물을 삭제하겠습니까?";
            }
            else if (_singleton.GetLanguage() == Language.JP)
            {
                Txt_Info.text = "すべての動物を削除しますか？";
            }
            else
            {
                Txt_Info.text = "Are you sure you want to delete all animals?";
            }
        }
        else if (itemType == ITEM_TYPE.TALK)
        {
            if (_singleton.GetLanguage() == Language.KR)
            {
                Txt_Info.text = "모든 말풍선을 삭제하겠습니까?";
            }
            else if (_singleton.GetLanguage() == Language.JP)
            {
                Txt_Info.text = "すべての吹き出しを削除しますか？";
            }
            else
            {
                Txt_Info.text = "Are you sure you want to delete all speech bubbles?";
            }
        }
        else if (itemType == ITEM_TYPE.WORD)
        {
            if (_singleton.GetLanguage() == Language.KR)
            {
                Txt_Info.text = "모든 글자를 삭제하겠습니까?";
            }
            else if (_singleton.GetLanguage() == Language.JP)
            {
                Txt_Info.text = "すべての文字を削除しますか？";
            }
            else
            {
                Txt_Info.text = "Are you sure you want to delete all the letters?";
            }
        }
    }
    #endregion
    #endregion

    // Other names the shop (InAppController copies) calls these notices by.
    public void CBJPIMJLOJL(string errorDescription) { FailBuyInapp(errorDescription); }
    /// <summary>
    /// Forwards unchanged, so any change to FailBuyInapp also applies to this name and to the one
    /// above.
    /// </summary>
    public void ShowPurchaseFailed(string errorDescription) { FailBuyInapp(errorDescription); }
    /// <summary>
    /// Each of these six forwards to InappPurchased without arguments, so they all show the same
    /// notice with the same sound and time-scale handling.
    /// </summary>
    public void HNOOGBIHPGN() { InappPurchased(); }
    public void CNCEHHHNGKL() { InappPurchased(); }
    public void OLGFHPGICBG() { InappPurchased(); }
    public void ShowAlreadyPurchased() { InappPurchased(); }
    public void ShowOwnedMessage() { InappPurchased(); }
    public void ShowPurchasedNotice() { InappPurchased(); }
}
