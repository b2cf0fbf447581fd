/*
 * Runs a ten-page tutorial popup. A page counter selects one of ten page methods, and each one
 * loads a screenshot sprite from Resources, writes the "n / 10" label, and fills the title and two
 * body texts in Korean, Japanese or, for any other language, English. Next and Prev step the
 * counter within 1..10, and OnEnable redraws the current page when the component is enabled again.
 * Closing, by button or Escape, plays a shrink-and-fade tween whose completion sets Time.timeScale
 * to 1, clears the shared tutorial flag and hides the window. Language, market and the popup flag
 * are all read from the Singleton instance.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

/// <summary>
/// Every public reference below is used without null checks, so all of them must be assigned before
/// the component runs.
/// </summary>
public class TutorialController : MonoBehaviour 
{
	//==================================================
	// Properties
	//==================================================
	private int index = 1;
	
    
    #region private members 	
    
    /// <summary>
    /// Cached in Start and read by every page method and by Update, so none of them may run before
    /// Start.
    /// </summary>
    private Singleton			cs_Singleton;
    /// <summary>
    /// Starts true so that the first OnEnable, which Unity calls before Start, skips redrawing
    /// while cs_Singleton is still null; Start then sets it to false.
    /// </summary>
    private bool bInGame = true;

    #endregion
    
    #region public members 	

    /// <summary>
    /// Plays the click sound at the start of each button handler.
    /// </summary>
    public SoundsController 	SC_Sounds;
    /// <summary>
    /// Shown and hidden along with this component's enabled state, in OnEnable and OnDisable.
    /// </summary>
    public GameObject			GO_Panel;
    /// <summary>
    /// Shrunk and faded on close, so it needs an Image component for the fade; CallbackShowOff
    /// deactivates it.
    /// </summary>
    public GameObject			GO_Window;

    /// <summary>
    /// Receives the page screenshot, loaded as Tutorial/T1 through Tutorial/T10.
    /// </summary>
    public Image				Img_Capture;
    /// <summary>
    /// Shown on pages 1, 3 and 9 and hidden on pages 2 and 10; the other pages leave it as they
    /// find it.
    /// </summary>
    public GameObject			GO_2;
    public Text					Txt_Title;
    public Text					Txt_Page;
    public Text					Txt_Tutorial1;
    public Text					Txt_Tutorial2;
    #endregion

    //==================================================
    // Life Cycles
    //==================================================
    void Start ()
	{
        // initialize variables
        cs_Singleton        = Singleton.instance;
        // From here on, each OnEnable redraws the current page.
        bInGame             = false;

        // Show the first page
        Initialize( );
	}

    /// <summary>
    /// The index is never reset, so a re-enabled popup reopens on the last page reached; for
    /// example, closing on page 7 and enabling again calls Multiple().
    /// </summary>
    void OnEnable()
    {
        if (!bInGame)
        {
            // Next and Prev keep index within 1..10, so exactly one case matches.
            switch (index)
            {
                case 1: Initialize();   break;
                case 2: AnimationImages();      break;
                case 3: ColorChange(); break;
                case 4: Drag(); break;
                case 5: Delete();       break;
                case 6: MirrorLayer(); break;
                case 7: Multiple(); break;
                case 8: SpeechBubble(); break;
                case 9: SaveLoad();       break;
                case 10: Capture();     break;
            }
        }
        // Runs even on the first enable, when the redraw above is skipped.
        GO_Panel.SetActive(true);
    }

    void OnDisable()
    {
        // Hides the panel whenever this component or its object is disabled.
        GO_Panel.SetActive(false);
    }

    void OnDestroy()
    {
        // Drops every reference when the object is destroyed.
        cs_Singleton = null;
        SC_Sounds = null;
        GO_Panel = null;
        GO_Window = null;
        Img_Capture = null;
        GO_2 = null;
        Txt_Title = null;
        Txt_Page = null;
        Txt_Tutorial1 = null;
        Txt_Tutorial2 = null;
    }

    //==================================================
    // Core Methods
    //==================================================

    #region private(protected) methods

    void Initialize()
    {
        // Page 1, also drawn by Start. Resources.Load returns null if no sprite exists at the
        // path, which would leave the image without a sprite.
        Img_Capture.sprite = Resources.Load<Sprite>("Tutorial/T1");
        // Re-shows GO_2 after page 2 hid it, so stepping back from page 2 restores it.
        GO_2.SetActive(true);
        Txt_Page.text = "1 / 10";
        // The language is read again in each branch test; anything other than KR or JP falls
        // through to the English texts.
        if (cs_Singleton.GetLanguage() == Language.KR)
        {
            Txt_Title.text = "[ 카테고리와 아이템 ]";
            Txt_Tutorial1.text = "좌, 우로 스크롤하여 더 많은 카테고리들을 볼 수 있습니다.";
            Txt_Tutorial2.text = "위, 아래로 스크롤하여 더 많은 아이템들을 볼 수 있습니다.";
        }
        else if (cs_Singleton.GetLanguage() == Language.JP)
        {
            Txt_Title.text = "[ カテゴリとアイテム ]";
            Txt_Tutorial1.text = "左、右にスクロールしてもっと多くのカテゴリが見られます。";
            Txt_Tutorial2.text = "上、下にスクロールしてもっと多くのアイテムが見られます。";

        }
        else
        {
            Txt_Title.text = "[ Category and Item ]";
            Txt_Tutorial1.text = "You can scroll left and right to see more categories.";
            Txt_Tutorial2.text = "You can scroll up and down to see more items.";
        }
    }

    void AnimationImages()
    {
        Img_Capture.sprite = Resources.Load<Sprite>("Tutorial/T2");
        // Page 2 is one of the two pages that hide GO_2; page 3 shows it again.
        GO_2.SetActive(false);
        Txt_Page.text = "2 / 10";
        if (cs_Singleton.GetLanguage() == Language.KR)
        {
            Txt_Title.text = "[ 애니메이션 이미지 ]";
            Txt_Tutorial1.text = "왼쪽 상단에 삼각형으로 색칠된 버튼의 아이템은 애니메이션이 들어가 있습니다.";
            Txt_Tutorial2.text = "해당 버튼 클릭하여 아이템 추가 시 애니메이션을 볼 수 있습니다.";
        }
        else if (cs_Singleton.GetLanguage() == Language.JP)
        {
            Txt_Title.text = "[ アニメーション ]";
            Txt_Tutorial1.text = "左上に三角に塗られたボタンはアニメーション付きアイテムです。";
            Txt_Tutorial2.text = "当ボタンをタッチしてアイテムを追加するとアニメーションが見られます。";

        }
        else
        {
            Txt_Title.text = "[ Animation Images ]";
            Txt_Tutorial1.text = "Buttons painted with triangles in the upper left corner mean animation images.";
            Txt_Tutorial2.text = "If you click these buttons, you can add animating clothes or items.";
        }
    }

    void ColorChange()
    {
        // Page 3 re-activates GO_2, and pages 4 to 8 rely on that because they never set it.
        Img_Capture.sprite = Resources.Load<Sprite>("Tutorial/T3");
        GO_2.SetActive(true);
        Txt_Page.text = "3 / 10";
        if (cs_Singleton.GetLanguage() == Language.KR)
        {
            Txt_Title.text = "[ 색상 변경 ]";
            Txt_Tutorial1.text = "눈썹, 눈, 입, 얼굴 꾸미기, 외투 카테고리 선택 시 색상 버튼이 활성화 되고 피부색을 변경할 수 있습니다.";
            Txt_Tutorial2.text = "앞머리, 뒷머리, 붙임머리 카테고리 선택 시 색상 버튼이 활성화 되고 머리 색을 변경할 수 있습니다.";
        }
        else if (cs_Singleton.GetLanguage() == Language.JP)
        {
            Txt_Title.text = "[ 色変更 ]";
            Txt_Tutorial1.text = "眉・目・口・顔飾り・アウターのカテゴリー選択時、色変更ボタンが活性化され、肌色の変更が出来ます。";
            Txt_Tutorial2.text = "前髪、後ろ髪、付け髪のカテゴリー選択時、色変更ボタンが活性化され、髪色の変更ができます。";

        }
        else
        {
            Txt_Title.text = "[ Color Change ]";
            Txt_Tutorial1.text = "When you click eyebrow, eye, mouth, jacket category, the skin color button will be available.";
            Txt_Tutorial2.text = "When you click bang, back hair, hair extension category, the hair color button will be available.";

        }
    }

    void Drag()
    {
       // Page 4 leaves GO_2 as is. Pages 4 to 8 can only be reached by stepping through page 3 or
       // page 9, and both of those activate it.
       Img_Capture.sprite = Resources.Load<Sprite>("Tutorial/T4");
        Txt_Page.text = "4 / 10";
        if (cs_Singleton.GetLanguage() == Language.KR)
        {
            Txt_Title.text = "[ 드래그 & 드롭 ]";
            Txt_Tutorial1.text = "의류, 아이템 등을 드래그 & 드롭으로 마음대로 꾸밀 수 있습니다.";
            // The "\n\n" puts a blank line between the sentence and the list of categories that do
            // not support drag and drop.
            Txt_Tutorial2.text = "단, 다음 카테고리들은 드래그 & 드롭을 지원하지 않습니다.\n\n※ 표정, 얼굴 꾸미기, 앞머리, 뒷머리, 목걸이, 귀걸이";
        }
        else if (cs_Singleton.GetLanguage() == Language.JP)
        {
            Txt_Title.text = "[ ドラッグ＆ドロップ ]";
            Txt_Tutorial1.text = "服、アイテムなどをドラッグ＆ドロップで自由に飾れます。";
            Txt_Tutorial2.text = "但し、次のアイテムはドラッグ＆ドロップ出来ません。\n\n＊表情、顔飾り、前髪、後ろ髪、ネックレス、イヤーリング";

        }
        else
        {
            Txt_Title.text = "[ Drag & Drop ]";
            Txt_Tutorial1.text = "You can decorate clothes and items freely with drag and drop.";
            Txt_Tutorial2.text = "However, the following categories are not supported by drag and drop.\n\n※ Expressions, face decorating, bang, back hair, necklace, earrings";

        }
    }
    /// <summary>
    /// Page 6. The methods are not in page order in this file: page 5 is Delete, further down.
    /// </summary>
    void MirrorLayer()
    {
        Img_Capture.sprite = Resources.Load<Sprite>("Tutorial/T6");
        Txt_Page.text = "6 / 10";
        if (cs_Singleton.GetLanguage() == Language.KR)
        {
            Txt_Title.text = "[ 미러 / 레이어 변경 ]";
            Txt_Tutorial1.text = "미러 버튼을 켜고 아이템을 선택하면 좌, 우 반전된 상태로 표시됩니다.";
            Txt_Tutorial2.text = "셔츠, 목걸이, 신발 카테고리 선택 시 레이어 버튼이 활성화 됩니다.\n\n예) 신발을 바지 위 혹은 바지 밑으로 배치하는 게 가능합니다.";
        }
        else if (cs_Singleton.GetLanguage() == Language.JP)
        {
            Txt_Title.text = "[ ミラー／レイヤー機能 ]";
            Txt_Tutorial1.text = "ミラーボタンをオンにしてアイテムを選択すると、左右反転されて表示されます。";
            Txt_Tutorial2.text = "シャツ、ネックレス、靴カテゴリーを選択すると、レイヤーボタンが活性化されます。\n\n例）靴をズボンの上か下にすることが出来ます。";

        }
        else
        {
            Txt_Title.text = "[ Mirror / Manual Layer ]";
            Txt_Tutorial1.text = "If you select an item with the mirror button on, it will be displayed in left and right reversed state.";
            // The two parts are joined with a blank line, matching the Korean and Japanese texts.
            Txt_Tutorial2.text = "If you click shirt, necklace, shoes category, the layer button will be available.\n\n" +
                "Ex) It is possible to place the shoes on the pants or under the pants.";

        }
    }

    /// <summary>
    /// Page 7, sprite T7.
    /// </summary>
    void Multiple()
    {
        Img_Capture.sprite = Resources.Load<Sprite>("Tutorial/T7");
        Txt_Page.text = "7 / 10";
        if (cs_Singleton.GetLanguage() == Language.KR)
        {
            Txt_Title.text = "[ 아이템 여러 개 배치하기 ]";
            Txt_Tutorial1.text = "기타 아이템, 날개, 펫, 말풍선, 글자 아이템들은 여러 개 상품을 배치할 수 있습니다.";
            Txt_Tutorial2.text = "원하는 갯수만큼 아이템 버튼을 누르면 특정 위치에 생성됩니다.\n이 후, 드래그 & 드롭으로 배치하세요.";
        }
        else if (cs_Singleton.GetLanguage() == Language.JP)
        {
            Txt_Title.text = "[ アイテムの重複配置 ]";
            Txt_Tutorial1.text = "その他のアイテム、翼、ペット、吹き出し、文字はアイテムの重複配置ができます。";
            Txt_Tutorial2.text = "欲しい数だけアイテムボタンをタッチすると特定位置にセットされます。\nその後、ドラッグ＆ドロップで配置して下さい。";

        }
        else
        {
            Txt_Title.text = "[ Place multiple items ]";
            Txt_Tutorial1.text = "Etc items, wing, pet, speech bubbles and letters can be placed multiple.";
            Txt_Tutorial2.text = "If you press item button as many as desired, items are created in a specific position.\nThen place them with drag and drop.";

        }
    }
	
    /// <summary>
    /// Page 8. GO_2 is not set here, so it keeps the state left by the neighbouring page.
    /// </summary>
    void SpeechBubble()
    {
        Img_Capture.sprite = Resources.Load<Sprite>("Tutorial/T8");
        Txt_Page.text = "8 / 10";
        if (cs_Singleton.GetLanguage() == Language.KR)
        {
            Txt_Title.text = "[ 말풍선 ]";
            Txt_Tutorial1.text = "가운데 영역을 터치하면 말풍선에 글자를 입력할 수 있습니다.";
            Txt_Tutorial2.text = "말풍선을 움직이려면 말풍선을 드래그 하세요.";

        }
        else if (cs_Singleton.GetLanguage() == Language.JP)
        {
            Txt_Title.text = "[ 吹き出し ]";
            Txt_Tutorial1.text = "真ん中の領域をタッチすると吹き出しに文字を入力できます。";
            Txt_Tutorial2.text = "吹き出しをドラック＆ドロップして動かすことが出来ます。";

        }
        else
        {
            Txt_Title.text = "[ Speech Bubble ]";
            Txt_Tutorial1.text = "If you touch the center of speech bubble, you can enter characters.";
            Txt_Tutorial2.text = "You can move the speech bubble by dragging it.";

        }
    }

    /// <summary>
    /// Page 9 activates GO_2, so stepping back from page 10, which hides it, shows it again.
    /// </summary>
    void SaveLoad()
    {
        Img_Capture.sprite = Resources.Load<Sprite>("Tutorial/T9");
        GO_2.SetActive(true);
        Txt_Page.text = "9 / 10";
        if (cs_Singleton.GetLanguage() == Language.KR)
        {
            Txt_Title.text = "[ 저장 / 불러오기 ]";
            Txt_Tutorial1.text = "저장 / 불러오기 화면에서는 드래그 & 드롭 기능을 지원하지 않습니다.";
            Txt_Tutorial2.text = "선택된 하단 슬롯에 저장하면 현재 코디된 내용을 볼 수 있습니다.\n\n단, 드래그 & 드롭으로 움직인 아이템들은 기본 위치로 변경되어져서 보여줍니다.";
        }
        else if (cs_Singleton.GetLanguage() == Language.JP)
        {
            Txt_Title.text = "[ セーブ／ロード ]";
            Txt_Tutorial1.text = "セーブ／ロード画面ではドラッグ＆ドロップ機能は使えません。";
            Txt_Tutorial2.text = "選択された下のスロットにセーブすると現在コーディネートされたものが見られます。\n\n但し、ドラッグ＆ドロップで動かしたアイテムは基本位置に変更されて見えます。";

        }
        else
        {
            Txt_Title.text = "[ Save / Load ]";
            Txt_Tutorial1.text = "In the save / load mode, drag & drop is not supported.";
            Txt_Tutorial2.text = "If you save current data to selected slot, the slot will show the contents that are currently decorated.\n" +
                "However, items moved by drag and drop will be changed to default position.";

        }
    }

    /// <summary>
    /// Page 10, the last page. It is the only page whose body text also depends on the market value
    /// from the Singleton.
    /// </summary>
    void Capture()
    {
        Img_Capture.sprite = Resources.Load<Sprite>("Tutorial/T10");
        GO_2.SetActive(false);
        Txt_Page.text = "10 / 10";
        if (cs_Singleton.GetLanguage() == Language.KR)
        {
            Txt_Title.text = "[ 화면 저장 / 동영상 저장 ]";
            Txt_Tutorial1.text = "메뉴 → 전체화면 클릭 시 화면 하단에 화면 저장과 동영상 저장 버튼이 활성화 됩니다.";
            // Only market 2 (the App Store one) gets the album wording; every other market is told
            // the two folder paths.
            if (cs_Singleton.GetMarket() == MarketType.AppStore)
                Txt_Tutorial2.text = "화면 저장 파일은 jpg, 동영상 저장 파일은 gif 로 PastelGirl 앨범에 저장됩니다.";
            else
                Txt_Tutorial2.text = "화면 저장 파일은 jpg, 동영상 저장 파일은 gif 로 다음 폴더에 저장됩니다.\n\n1. 화면 저장 : PastelGirl/Pictures\n2. 동영상 저장 : PastelGirl/Movies";

        }
        else if (cs_Singleton.GetLanguage() == Language.JP)
        {
            Txt_Title.text = "[ キャプチャー保存/Gifアニ保存 ]";
            Txt_Tutorial1.text = "メニュー → フルスクリーンをタッチすると、画面の下段にキャプチャー保存とGifアニ保存ボタンが活性化されます。";
            if (cs_Singleton.GetMarket() == MarketType.AppStore)
                Txt_Tutorial2.text = "キャプチャー保存ファイルはjpg、GifアニはgifでPastelGirlのアルバムに保存されます。";
            else
                Txt_Tutorial2.text = "キャプチャー保存ファイルはjpg、Gifアニはgifで次のフォルダーに保存されます。\n\n1.キャプチャー保存: PastelGirl/Pictures\n2.Gifアニ保存: PastelGirl/Movies";
        }
        else
        {
            Txt_Title.text = "[ Screen Capture / Making a Movie ]";
            Txt_Tutorial1.text = "Menu → Fullscreen, you can see the screen capture button and the movie button at the bottom of the screen.";
            // The market check is repeated in every language branch, so each language has both
            // versions of the second text.
            if (cs_Singleton.GetMarket() == MarketType.AppStore)
                Txt_Tutorial2.text = "A screen capture file is saved in jpg and a movie file is saved in gif in the album PastelGirl.\n\n";
            else
                Txt_Tutorial2.text = "A screen capture file is saved in jpg and a movie file is saved in gif in the following folder.\n\n" + 
                    "1. Capture file : PastelGirl/Pictures\n2. Movie file : PastelGirl/Movies";

        }
    }
	
    /// <summary>
    /// Page 5, sprite T5, reached from pages 4 and 6 even though it is written last.
    /// </summary>
    void Delete()
    {
        Img_Capture.sprite = Resources.Load<Sprite>("Tutorial/T5");
        Txt_Page.text = "5 / 10";
        if (cs_Singleton.GetLanguage() == Language.KR)
        {
            Txt_Title.text = "[ 삭제 ]";
            Txt_Tutorial1.text = "지우고 싶은 의류와 아이템을 드래그 하여 휴지통 영역으로 이동 후 드롭하면 삭제됩니다.";
            // The steps are concatenated into one string with "\n" line breaks, so the label needs
            // room for several lines.
            Txt_Tutorial2.text = "드래그 & 드롭이 지원되지 않는 항목들이나 같은 카테고리의 여러 아이템을 한 번에 삭제하려면,\n\n" +
                "1) 삭제하려는 카테고리 버튼 클릭\n" + "2) 오른쪽 하단 쓰레기통 버튼을 클릭하세요.";
        }
        else if (cs_Singleton.GetLanguage() == Language.JP)
        {
            Txt_Title.text = "[ 削除 ]";
            Txt_Tutorial1.text = "消したい服やアイテムをドラッグしてゴミ箱領域に移動後、ドロップすると削除されます。";
            Txt_Tutorial2.text = "ドラッグ＆ドロップが出来ないアイテムや同じカテゴリのアイテムを一括削除するには、\n\n" +
             "１）削除しようとするカテゴリを選択\n" + "２）右下のゴミ箱ボタンをタッチ";

        }
        else
        {
            Txt_Title.text = "[ Delete ]";
            Txt_Tutorial1.text = "Drag clothes and items you want to delete to the recycle bin area and then drop there.";
            Txt_Tutorial2.text = "If you want to delete items that are not supported by drag and drop or multiple items in same category at once,\n" +
             "1) Click category button to be deleted\n" + "2) Click the recycle bin button on the bottom right.";
        }

    }

    // Update is called once per frame
    void Update () 
	{
        // Escape, which Unity also reports for the Android back button, closes the popup only
        // while the Singleton flag says it is shown. Once CallbackShowOff clears the flag, further
        // presses do nothing, and GetKeyDown is true only on the frame of the press.
        if (cs_Singleton.GetShowTutorialPopup() == true && Input.GetKeyDown(KeyCode.Escape))
        {
            OnClickClose();
        }
    }

    #endregion

    #region public(override) methods

    public void OnClickClose()
    {
        // The click plays before the tweens start, so it sounds immediately even though hiding
        // waits for the fade.
        SC_Sounds.PlayClick( );

        // SetUpdate(true) runs the tween on unscaled time, so it still animates if Time.timeScale
        // is 0; the time scale is only set back to 1 in the completion callback.
        GO_Window.transform.DOScale(new Vector3(0f, 0f, 0f), 0.4f).SetEase(Ease.InBack).SetUpdate(true);
        // Only this fade carries OnComplete. Both tweens last 0.4 s, so the window is hidden when
        // the shrink also finishes.
        GO_Window.GetComponent<Image>().DOFade(0f, 0.4f).SetEase(Ease.Linear).OnComplete(CallbackShowOff).SetUpdate(true);
    }
    public void OnClickNext()
    {
        SC_Sounds.PlayClick();

        // On page 10, Next only plays the click and leaves the page unchanged.
        if (index == 10)
        {
            return;
        }

        index = index + 1;

        // After the increment, index is between 2 and 10, so no case 1 is needed.
        switch(index)
        {
            case 2: AnimationImages();      break;
            case 3: ColorChange(); break;
            case 4: Drag(); break;
            case 5: Delete();       break;
            case 6: MirrorLayer(); break;
            case 7: Multiple(); break;
            case 8: SpeechBubble(); break;
            case 9: SaveLoad();        break;
            case 10: Capture();     break;

        }          
    }

    public void OnClickPrev()
    {
        SC_Sounds.PlayClick();
        
        // On page 1, Prev only plays the click.
        if (index == 1)
        {
            return;
        }

        index = index - 1;

        // After the decrement, index is between 1 and 9, so no case 10 is needed.
        switch (index)
        {
            case 1: Initialize();   break;
            case 2: AnimationImages();      break;
            case 3: ColorChange(); break;
            case 4: Drag(); break;
            case 5: Delete();       break;
            case 6: MirrorLayer(); break;
            case 7: Multiple(); break;
            case 8: SpeechBubble(); break;
            case 9: SaveLoad();       break;
        }
    }

    /// <summary>
    /// Called when the close fade completes, or directly by other code. It resets the time scale,
    /// clears the flag that Update checks for Escape, and deactivates the window, in that order.
    /// </summary>
    public void CallbackShowOff()
    {
        // Sets normal game speed again, whatever value was in effect while the popup was open.
        Time.timeScale = 1;
        // Clearing this stops Update from calling OnClickClose again on later Escape presses.
        cs_Singleton.SetShowTutorialPopup(false);
        // The window keeps the zero scale and zero alpha left by the tweens.
        GO_Window.SetActive(false);
    }

    #endregion

}
