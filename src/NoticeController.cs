/*
 * Fills the notice text for the current language on Start, then closes the popup on a button click
 * or on Escape while the singleton flag says it is shown. Closing plays a click, shrinks and fades
 * the window over 0.4 seconds, and then resets the time scale, clears the flag and hides the
 * window.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class NoticeController : MonoBehaviour
{
    Singleton singleton;

    public SoundsController SC_Sounds;

    public GameObject GO_Panel;
    public GameObject GO_Window;
    public Text Txt_NoticeText;

    void Start()
    {
        singleton = Singleton.instance;
        SetNoticeText();
    }

    public void OnClickClose()
    {
        SC_Sounds.PlayClick();

        // SetUpdate(true) runs the tween on unscaled time, so it still plays when Time.timeScale
        // is zero.
        GO_Window.transform.DOScale(Vector3.zero, 0.4f).SetEase(Ease.InBack).SetUpdate(true);

        // Only the fade has the completion callback; both tweens last 0.4 seconds, so the window
        // is hidden once both finish.
        GO_Window.GetComponent<Image>().DOFade(0.0f, 0.4f).SetEase(Ease.Linear).SetUpdate(true).OnComplete(CallbackShowOff);
    }

    void OnDisable()
    {
        GO_Panel.SetActive(false);
    }

    void Update()
    {
        // The flag is cleared only in the callback, so pressing Escape again during the 0.4-second
        // close starts the tweens and the click sound again.
        if (singleton.GetShowNoticePopup() == true && Input.GetKeyDown(KeyCode.Escape))
        {
            OnClickClose();
        }
    }

    //=======================================================================================
    // Callback Function

    public void CallbackOpenWindow()
    {
        // The panel is shown only if the window is still active.
        if (GO_Window.activeSelf)
        {
            GO_Panel.SetActive(true);
        }
    }

    public void CallbackShowOff()
    {
        // Restores normal game speed when the popup closes.
        Time.timeScale = 1.0f;

        singleton.SetShowNoticePopup(false);

        GO_Window.SetActive(false);
    }

    //=======================================================================================
    // Function

    void SetNoticeText()
    {
        // The KR and JP values get their own text; any other language gets the English text.
        if (singleton.GetLanguage() == Language.KR)
        {
            Txt_NoticeText.text = "★ 2.0 업데이트 적용\n\n1.눈썹, 눈, 입 각각 꾸미기\n2.머리색, 피부색 변경\n3.날개, 펫 카테고리 추가\n4.원피스를 셔츠 카테고리로 통합\n5.레이어 수동 변경\n6.미러 기능\n\n";
            Txt_NoticeText.text += "호환성 문제로 2.0.0 이전 버전의 세이브 파일들은 모두 삭제되는 점 양해바랍니다.\n\n게임 내 튜토리얼을 꼭 읽어 주세요.";
        }
        else if (singleton.GetLanguage() == Language.JP)
        {
            Txt_NoticeText.text = "★ v.2.0.0アップデート\n\n1. 顔のパーツカテゴリー分離（眉、目、口）\n2. 髪・肌の色切り替え機能\n3. 翼、ペットカテゴリーの追加\n";
            Txt_NoticeText.text += "4. ワンピース・シャツのカテゴリーを統合\n5. レイヤー変更機能\n6. ミラー機能\n\n";
            Txt_NoticeText.text += "互換性の問題のためv.2.0.0前のセーブ・ロードの保存ファイルは削除されます。ご了承ください。\n\nゲーム内のチュートリアルをお読みください。";
        }
        else
        {
            Txt_NoticeText.text = "★ 2.0 Update\n\n1. Seperated face category.\n2. Added a feature : Skin, Hair color.\n3. Added categories : Wing, Pet.\n";
            Txt_NoticeText.text += "4. Integrated dresses into the shirt category.\n5. Added a feature : Manual Layer.\n6. Added a feature : Mirror.\n\n";
            Txt_NoticeText.text += "Because of compatibility issues, all save files older than 2.0.0 will be deleted.\n\nPlease read the tutorial in the game.";
        }
    }
}
