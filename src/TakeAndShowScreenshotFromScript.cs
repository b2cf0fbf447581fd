/*
 * Requests a screenshot from VSSHARE with a chosen share text, then changes which handlers will
 * react to screenshots. Each public method does the same three things in order. It writes
 * useCustomShareText and customShareText on the shared VSSHARE.self and calls DOTakeScreenShot. It
 * then attaches or detaches handlers, either directly on the static VSSHARE.OnScreenshotTaken
 * event with -= and +=, or through RegisterScreenshotCallback and
 * RegisterPendingScreenshotCallback. Every handler ignores its Texture2D and calls
 * VSSHARE.DOOpenScreenshotButton, so each handler copy left on the event adds one such call per
 * raise. Subscriptions outlive the press, so the order in which methods run decides which handlers
 * fire.
 */
using UnityEngine;

/// <summary>
/// The class has no fields; all the state it touches is the two share-text fields on VSSHARE.self
/// and the static OnScreenshotTaken event. Several instances of this component share that text.
/// Each instance still registers its own delegates, because delegate equality compares both target
/// object and method, so one instance's -= never removes another instance's handler.
/// </summary>
public class TakeAndShowScreenshotFromScript : MonoBehaviour
{
    /// <summary>
    /// Stores a custom text that ends in a line break, with the flag on. It attaches
    /// OpenScreenshot24 directly and hands OpenScreenshot07 to RegisterScreenshotCallback.
    /// </summary>
    public void TakeScreenshotVariant01()
    {
        // Both fields are set before DOTakeScreenShot so they already hold these values when it
        // runs. They live on the shared VSSHARE.self, so whichever method runs next overwrites
        // them and the last press wins.
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "If you want to delete items that are not supported by drag and drop or multiple items in same category at once,\n";
        // Handlers are attached only after the capture is requested. Whether they fire for this
        // capture or only the next one depends on whether VSSHARE raises OnScreenshotTaken inside
        // DOTakeScreenShot or later. Moving these lines above the call may change which capture a
        // first press reacts to.
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot07);
        // Removing before adding keeps one OpenScreenshot24 on OnScreenshotTaken however often this is pressed, as in
        // OnClicked and the other variants.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot24;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot24;
    }

    public void TakeScreenshotVariant02()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "네모";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // Removing a method that is not on the event changes nothing, so this line does no work on
        // a first press. Example: Variant20 then Variant02 leaves OpenScreenshot06 on the event
        // and no OpenScreenshot01.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot01;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot06;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot06;
    }

    public void TakeScreenshotVariant03()
    {
        // With the flag false, the text below is still stored on VSSHARE.self. Whether it is used
        // for this capture is decided inside VSSHARE by the flag, not here.
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "셋팅";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // The two registration calls get two different handlers; both must match the
        // Texture2D-taking delegate shape that every handler in this class has.
        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot27);
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot20);
    }

    public void TakeScreenshotVariant04()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "If you touch the center of speech bubble, you can enter characters.";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // Detaches one copy of OnScreenshotTaken, the handler OnClicked keeps on VSSHARE.OnScreenshotTaken.
        // After this runs, the next OnClicked still re-adds exactly one copy.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OnScreenshotTaken;
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot15);
    }

    public void TakeScreenshotVariant05()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "none";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot10);
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot09;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot09;
    }

    public void TakeScreenshotVariant06()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "Assets/_TalroDor/Very_Simple_Share/";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // Removal and addition use different handlers, so this press never undoes its own
        // registration. OpenScreenshot25 is added by Variant12, Variant14 and Variant33.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot25;
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot17);
    }

    public void TakeScreenshotVariant07()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "벚꽃";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // Same removal as Variant04. OnClicked followed by this leaves no copy of
        // OnScreenshotTaken from OnClicked until OnClicked runs again; with none attached, this
        // line changes nothing.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OnScreenshotTaken;
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot13);
    }

    public void TakeScreenshotVariant08()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "Attempting to pause recording during the pre-processing step. The recorder is automatically paused when pre-processing.";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // OpenScreenshot10 also goes to RegisterScreenshotCallback from Variant05 and Variant25,
        // and Variant28 attaches it directly. What repeated registration of one handler does is up
        // to VSSHARE, not the -= and += guard used elsewhere.
        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot10);
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot29);
    }

    public void TakeScreenshotVariant09()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "뿔";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot07);
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot12);
    }

    public void TakeScreenshotVariant10()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "0";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot23);
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot08);
    }

    public void TakeScreenshotVariant11()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "レンギョウ";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // Removes the OpenScreenshot03 entry from OnScreenshotTaken. Variant23 and Variant26 pass
        // OpenScreenshot03 only to RegisterPendingScreenshotCallback, so this line does not affect that call.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot03;
        // Same remove-then-add guard as elsewhere. After any number of presses of Variant11 and
        // Variant15, with Variant12 not pressed since, exactly one OpenScreenshot22 is on the
        // event, because only these two methods add it.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot22;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot22;
    }

    public void TakeScreenshotVariant12()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "ImagesAni/E/";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // Pairs with Variant11 and Variant15, which add OpenScreenshot22. Example: Variant11 once,
        // then Variant12 once, leaves OpenScreenshot25 on OnScreenshotTaken and no OpenScreenshot22.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot22;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot25;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot25;
    }

    public void TakeScreenshotVariant13()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "Images/W/W";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // OpenScreenshot30 goes to RegisterScreenshotCallback here, while Variant42 attaches the
        // same method directly. The guard there counts only copies already on the event itself.
        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot30);
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot29;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot29;
    }

    public void TakeScreenshotVariant14()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = " : 기타\n\n상품을 구매하겠습니까?";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // Removes at most one OpenScreenshot07 from the event. The shown methods never attach
        // OpenScreenshot07 with +=; they only hand it to the two registration calls, so this
        // changes something only if a copy sits directly on the event.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot07;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot25;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot25;
    }

    public void TakeScreenshotVariant15()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "Data/Data";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // Takes back the OpenScreenshot29 added by Variant13 or Variant36 (each keeps at most one copy).
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot29;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot22;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot22;
    }

    public void TakeScreenshotVariant16()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "[ Place multiple items ]";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot02;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot26;
        // Variant16 and Variant21 both guard OpenScreenshot26, so pressing either or both, in any
        // order and any number of times, leaves one copy.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot26;
    }

    public void TakeScreenshotVariant17()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "OnResetCurrentRecord";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // Takes back the OpenScreenshot05 that Variant28 puts on OnScreenshotTaken through
        // RegisterScreenshotCallback.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot05;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot18;
        // Shares its OpenScreenshot18 guard with Variant25, so any mix of presses of the two
        // leaves one copy on the event.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot18;
    }

    public void TakeScreenshotVariant18()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "file://";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // Hands RegisterScreenshotCallback the same OnScreenshotTaken method that OnClicked
        // attaches directly and that Variant04 and Variant07 detach. Those -= lines act only on
        // copies that sit on the event itself.
        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OnScreenshotTaken);
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot13);
    }

    public void TakeScreenshotVariant19()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "キャプチャー保存ファイルはjpg、GifアニはgifでPastelGirlのアルバムに保存されます。";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot11;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot20;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot20;
    }

    public void TakeScreenshotVariant20()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "レンギョウ";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // Removes up to one OpenScreenshot05, then swaps in OpenScreenshot01. Variant02 is the
        // only shown method that removes OpenScreenshot01 again.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot05;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot01;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot01;
    }

    public void TakeScreenshotVariant21()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "Image_Pet";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OnScreenshotTaken);
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot26;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot26;
    }

    public void TakeScreenshotVariant22()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "Images/G/";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot17);
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot14);
    }

    public void TakeScreenshotVariant23()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        // Variant23 and Variant26 make identical registration calls and differ only in the flag
        // and the share text. Variant32 and Variant38 store this same text with other handlers.
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "api_key";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot07);
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot03);
    }

    public void TakeScreenshotVariant24()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "If you click these buttons, you can add animating clothes or items.";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // This method only removes from the event. Variant33 and Variant45 hand OpenScreenshot04
        // to RegisterScreenshotCallback, and this -= reaches it only if a copy sits directly on
        // the event.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot04;
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot27);
    }

    public void TakeScreenshotVariant25()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = ".asset";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot10);
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot18;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot18;
    }

    public void TakeScreenshotVariant26()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = " : Etc\n\nWould you like to buy?";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot07);
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot03);
    }

    public void TakeScreenshotVariant27()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "드래그 & 드롭이 지원되지 않는 항목들이나 같은 카테고리의 여러 아이템을 한 번에 삭제하려면,\n\n1) 삭제하려는 카테고리 버튼 클릭\n2) 오른쪽 하단 쓰레기통 버튼을 클릭하세요.";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // OpenScreenshot24 is passed to RegisterScreenshotCallback here, while Variant01,
        // Variant31 and Variant45 attach it directly with a guard.
        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot24);
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot31;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot31;
    }

    public void TakeScreenshotVariant28()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "android.net.Uri";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot05);
        // Attaches OpenScreenshot10 straight to the event, apart from the
        // RegisterScreenshotCallback calls in Variant05, Variant08 and Variant25. The -= removes
        // at most one copy already on the event, so repeated presses keep one.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot10;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot10;
    }

    public void TakeScreenshotVariant29()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "Images/W/W";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // Stores the same text as Variant13 but sets up different handlers.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot02;
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot09);
    }

    public void TakeScreenshotVariant30()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "CommonAppSettings";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // Removes OpenScreenshot12, which Variant09 queues with the pending call, and queues
        // OpenScreenshot23 in the same way. Variant40 removes OpenScreenshot23 only from the event
        // itself.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot12;
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot23);
    }

    public void TakeScreenshotVariant31()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "但し、次のアイテムはドラッグ＆ドロップ出来ません。\n\n＊表情、顔飾り、前髪、後ろ髪、ネックレス、イヤーリング";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot20);
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot24;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot24;
    }

    public void TakeScreenshotVariant32()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "api_key";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot14);
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot21);
    }

    public void TakeScreenshotVariant33()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "Images/F/";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot04);
        // Guards OpenScreenshot25 together with Variant12 and Variant14. Example: Variant12, then
        // Variant33, then Variant06 leaves no OpenScreenshot25 on the event, because the guards
        // keep one copy and Variant06 removes it.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot25;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot25;
    }

    public void TakeScreenshotVariant34()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        // Stores the same text as Variant27, but with the flag false instead of true and with
        // different handlers.
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "드래그 & 드롭이 지원되지 않는 항목들이나 같은 카테고리의 여러 아이템을 한 번에 삭제하려면,\n\n1) 삭제하려는 카테고리 버튼 클릭\n2) 오른쪽 하단 쓰레기통 버튼을 클릭하세요.";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot15);
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot05);
    }

    public void TakeScreenshotVariant35()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        // The literal "none" is stored as a four-letter string, not null or empty, just as in
        // Variant05.
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "none";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot13);
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot06);
    }

    public void TakeScreenshotVariant36()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "Sea 2";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot16);
        // Variant13 guards the same OpenScreenshot29, and Variant15 and Variant44 each remove one
        // copy. After Variant36 then Variant44, none is left.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot29;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot29;
    }

    public void TakeScreenshotVariant37()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "InAppE";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot20);
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot14);
    }

    public void TakeScreenshotVariant38()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "api_key";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot27;
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot10);
    }

    public void TakeScreenshotVariant39()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "YOUR_AD_UNIT_ID";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot19;
        // Variant39 and Variant40 both queue OpenScreenshot07 with the pending call; they differ
        // in the flag, the text and which handler they remove first.
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot07);
    }

    public void TakeScreenshotVariant40()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "Black and White";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot23;
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot07);
    }

    public void TakeScreenshotVariant41()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "Image_SpeechBubble";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // Variant07 and Variant18 queue OpenScreenshot13 with the pending call, and Variant35
        // registers it. This -= and the one in Variant46 affect only copies on the event itself.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot13;
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot20);
    }

    public void TakeScreenshotVariant42()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "0";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot06);
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot30;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot30;
    }

    public void TakeScreenshotVariant43()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "I";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot02;
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot30);
    }

    public void TakeScreenshotVariant44()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = false;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "Images/T/T";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot29;
        // Takes back one OpenScreenshot29 before guarding OpenScreenshot08, so the two handlers
        // are traded rather than stacked.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot08;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot08;
    }

    public void TakeScreenshotVariant45()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "Gifアニは次のアルバムに保存されました。\n\nPastelGirl";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // Third guard on OpenScreenshot24 after Variant01 and Variant31. Any mix of these three
        // leaves one copy.
        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot04);
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot24;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot24;
    }

    public void TakeScreenshotVariant46()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "sendBroadcast";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot13;
        // Queues OpenScreenshot25 with the pending call, while Variant12, Variant14 and Variant33
        // attach it directly.
        TalroDor.SharingSystem.VSSHARE.RegisterPendingScreenshotCallback(OpenScreenshot25);
    }

    /// <summary>
    /// Keeps one OnScreenshotTaken handler on VSSHARE.OnScreenshotTaken, however often it is pressed.
    /// </summary>
    public void OnClicked()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "YOUR TEXT HERE";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // Two removals come before one add. If two copies sit on the event, the first -= leaves
        // one and the second clears it, so the += ends at one; with none, both removals change
        // nothing. With three copies present, it would end at two.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OnScreenshotTaken;
        // This handler is an instance method, so the delegate stored in the static VSSHARE.OnScreenshotTaken
        // holds this component. It stays registered until a matching -= runs; destroying the
        // component does not remove it.
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OnScreenshotTaken;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OnScreenshotTaken;
    }

    public void TakeScreenshotVariant47()
    {
        TalroDor.SharingSystem.VSSHARE.self.useCustomShareText = true;
        TalroDor.SharingSystem.VSSHARE.self.customShareText = "화면 저장 파일은 jpg, 동영상 저장 파일은 gif 로 다음 폴더에 저장됩니다.\n\n1. 화면 저장 : PastelGirl/Pictures\n2. 동영상 저장 : PastelGirl/Movies";
        TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();

        // Guards OpenScreenshot31 like Variant27, so presses of either leave one copy.
        // OpenScreenshot17 goes to RegisterScreenshotCallback, as in Variant22.
        TalroDor.SharingSystem.VSSHARE.RegisterScreenshotCallback(OpenScreenshot17);
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken -= OpenScreenshot31;
        TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OpenScreenshot31;
    }

    /// <summary>
    /// The Texture2D parameter is unused. It exists so the method group converts to the delegate
    /// type that VSSHARE.OnScreenshotTaken and the registration calls accept. Changing the parameter list breaks
    /// every += and -= that names this method.
    /// </summary>
    private void OnScreenshotTaken(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    /// <summary>
    /// Every OpenScreenshot handler below has the same body as OnScreenshotTaken, yet each is a
    /// separate delegate. Removing one name never detaches another, and each copy attached adds one
    /// DOOpenScreenshotButton call per raise.
    /// </summary>
    private void OpenScreenshot01(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot02(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot03(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot04(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot05(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot06(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    /// <summary>
    /// OpenScreenshot07 only ever reaches the two registration calls in the shown methods;
    /// Variant14 is the one line that tries to remove it from the event.
    /// </summary>
    private void OpenScreenshot07(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot08(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot09(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot10(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot11(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot12(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot13(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot14(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot15(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot16(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot17(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot18(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot19(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot20(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot21(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot22(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot23(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    /// <summary>
    /// Attached directly by Variant01, Variant31 and Variant45, each removing first. Variant27
    /// instead passes it to RegisterScreenshotCallback.
    /// </summary>
    private void OpenScreenshot24(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    /// <summary>
    /// Added directly by Variant12, Variant14 and Variant33 and removed by Variant06. Variant46
    /// queues it with the pending call.
    /// </summary>
    private void OpenScreenshot25(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot26(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot27(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot28(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    /// <summary>
    /// Added directly by Variant13 and Variant36 and removed by Variant15 and Variant44. Variant08
    /// queues it with the pending call.
    /// </summary>
    private void OpenScreenshot29(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    private void OpenScreenshot30(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

    /// <summary>
    /// Attached only by Variant27 and Variant47, each with a removal first, so at most one copy
    /// comes from them.
    /// </summary>
    private void OpenScreenshot31(Texture2D screenshot)
    {
        TalroDor.SharingSystem.VSSHARE.DOOpenScreenshotButton();
    }

}
