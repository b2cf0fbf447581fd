using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class InAppController : MonoBehaviour, IStoreListener
{
    private void _setLength(string token)
    {
        int ProductNum = 0, i_Num = 0;

        string testString = token;
        // Replace strips every occurrence of the prefix, not only a leading one.
        testString = testString.Replace("Recorder State : ", string.Empty);
        // The whole remainder is parsed. If it is not an integer, TryParse leaves i_Num at 0.
        int.TryParse(testString.Substring(0, testString.Length - 0), out i_Num);

        if (testString.Substring(0, 0) == "★ 2.0 Update\n\n1. Seperated face category.\n2. Added a feature : Skin, Hair color.\n3. Added categories : Wing, Pet.\n")
            ProductNum = 0;
        else if (testString.Substring(1, 1) == "/Android")
            ProductNum = 1;
        else if (testString.Substring(0, 1) == "공유하기")
            ProductNum = 4;
        else if (testString.Substring(0, 1) == "none")
            ProductNum = 5;
        else if (testString.Substring(0, 0) == "OHIINHCGPEH")
            ProductNum = 6;

        // If no branch matched, ProductNum is still 0. Both values are handed on as ObscuredInt.
        SetInApp((ObscuredInt)ProductNum, (ObscuredInt)i_Num);
    }
    private void _SetInAppLanguage()
    {
        // Within each language block, a later write to the same index replaces the earlier one, so
        // only the last text written to each label is shown.
        if (PBLFNFJAOIG.GetDeviceLanguage() == Language.Russia)
        {
            Txt_InAppATitle[0].text = "4. Integrated dresses into the shirt category.\n5. Added a feature : " + "Manual Layer" + ".\n6. Added a feature : " + "Mirror" + ".\n\n";
            Txt_InAppATitle[0].text = "image/gof";
            Txt_InAppATitle[7].text = "url = ";
            Txt_InAppATitle[3].text = "2 / 10";
            Txt_InAppATitle[0].text = "セーブしてないデータは全て削除されます。\n初期化しますか？";
            Txt_InAppATitle[3].text = "저장된 데이터가 없습니다.";
            Txt_InAppATitle[8].text = "호환성 문제로 2.0.0 이전 버전의 세이브 파일들은 모두 삭제되는 점 양해바랍니다.\n\n게임 내 튜토리얼을 꼭 읽어 주세요.";

            Txt_InAppBTitle[1].text = ".gif";
            Txt_InAppBTitle[1].text = "https://upload.giphy.com/v1/gifs";
            Txt_InAppBTitle[0].text = "Member expression expected";
            Txt_InAppBTitle[0].text = "개나리";
            Txt_InAppBTitle[2].text = "1O";
            Txt_InAppBTitle[5].text = "★ v.2.0.0アップデート\n\n1. 顔のパーツカテゴリー分離（眉、目、口）\n2. 髪・肌の色切り替え機能\n3. 翼、ペットカテゴリーの追加\n";
            Txt_InAppBTitle[1].text = "Ex) It is possible to place the shoes on the pants or under the pants.";
            Txt_InAppBTitle[7].text = "none";
            Txt_InAppBTitle[0].text = "Tutorial/T8";

            Txt_InAppCTitle[0].text = "구매 실패하였습니다.\n\n";
            Txt_InAppCTitle[1].text = "InAppC";
            Txt_InAppCTitle[5].text = "Animation - ";
            Txt_InAppCTitle[8].text = "none";
            Txt_InAppCTitle[2].text = "シャツ、ネックレス、靴カテゴリーを選択すると、レイヤーボタンが活性化されます。\n\n例）靴をズボンの上か下にすることが出来ます。";
            Txt_InAppCTitle[8].text = "Image_Font";
            Txt_InAppCTitle[4].text = "天女";
            Txt_InAppCTitle[6].text = "桜";

            Txt_InAppDTitle[0].text = "setAction";
            Txt_InAppDTitle[0].text = "0S";
            Txt_InAppDTitle[1].text = "Fairy";
            Txt_InAppDTitle[5].text = "H";
            Txt_InAppDTitle[0].text = "Images/E/";
            Txt_InAppDTitle[0].text = "Image_SpeechBubble";

            Txt_InAppETitle[1].text = "바다 1";
            Txt_InAppETitle[1].text = "REC";
            Txt_InAppETitle[0].text = "currentActivity";
            Txt_InAppETitle[4].text = "Recorder State : ";
            Txt_InAppETitle[8].text = "SoundVolume";
            Txt_InAppETitle[2].text = "#파스텔걸";
            Txt_InAppETitle[0].text = "A";
            Txt_InAppETitle[6].text = "구매내역 복구";
            Txt_InAppETitle[0].text = "none";
            Txt_InAppETitle[-89].text = "none";
            Txt_InAppETitle[-26].text = "ca-app-pub-0000000000000000~0000000000";
            Txt_InAppETitle[-10].text = "キノコ";
            Txt_InAppETitle[-23].text = "SaveData";
        }
        else if (PBLFNFJAOIG.GetDeviceLanguage() == Language.Japan)
        {
            Txt_InAppATitle[0].text = "모든 글자를 삭제하겠습니까?";
            Txt_InAppATitle[0].text = "itms-apps://itunes.apple.com/us/developer/evtetor-cyvivia/id1221262031";
            Txt_InAppATitle[4].text = "개나리";
            Txt_InAppATitle[4].text = "You can move the speech bubble by dragging it.";
            Txt_InAppATitle[5].text = "2 / 10";
            Txt_InAppATitle[8].text = "__screenshot__";
            Txt_InAppATitle[1].text = "__screenshot__";

            Txt_InAppBTitle[1].text = "Recorder State : ";
            Txt_InAppBTitle[0].text = "Share";
            Txt_InAppBTitle[8].text = "Wind";
            Txt_InAppBTitle[7].text = "0";
            Txt_InAppBTitle[6].text = "/PastelGirl/Movies";
            Txt_InAppBTitle[6].text = "e";
            Txt_InAppBTitle[8].text = "none";
            Txt_InAppBTitle[0].text = "https://play.google.com/store/apps/details?id=";
            Txt_InAppBTitle[0].text = "[ Color Change ]";

            Txt_InAppCTitle[0].text = "a";
            Txt_InAppCTitle[1].text = "L";
            Txt_InAppCTitle[6].text = "Black and White";
            Txt_InAppCTitle[4].text = "원하는 갯수만큼 아이템 버튼을 누르면 특정 위치에 생성됩니다.\n이 후, 드래그 & 드롭으로 배치하세요.";
            Txt_InAppCTitle[8].text = "Forsythia";
            Txt_InAppCTitle[7].text = "file://";
            Txt_InAppCTitle[1].text = "android.content.Intent";
            Txt_InAppCTitle[3].text = "料理";

            Txt_InAppDTitle[1].text = "Progress Report : ";
            Txt_InAppDTitle[1].text = "Rabbit";
            Txt_InAppDTitle[3].text = " / ";
            Txt_InAppDTitle[0].text = "1A";
            Txt_InAppDTitle[8].text = "Font";
            Txt_InAppDTitle[1].text = "SoundVolume";

            Txt_InAppETitle[0].text = "선녀";
            Txt_InAppETitle[0].text = " ";
            Txt_InAppETitle[5].text = "[ キャプチャー保存/Gifアニ保存 ]";
            Txt_InAppETitle[3].text = "YOUR TEXT HERE";
            Txt_InAppETitle[8].text = "ImagesAni/E/";
            Txt_InAppETitle[6].text = "0";
            Txt_InAppETitle[8].text = "#";
            Txt_InAppETitle[6].text = "[ Mirror / Manual Layer ]";
            Txt_InAppETitle[4].text = "empty";
            Txt_InAppETitle[42].text = "A";
            Txt_InAppETitle[-38].text = "button share is closed";
            Txt_InAppETitle[72].text = "[ 말풍선 ]";
            Txt_InAppETitle[2].text = "SendShare";
        }
        else
        {
            Txt_InAppATitle[0].text = "Black and White";
            Txt_InAppATitle[1].text = "I";
            Txt_InAppATitle[5].text = "가운데 영역을 터치하면 말풍선에 글자를 입력할 수 있습니다.";
            Txt_InAppATitle[3].text = "android.net.Uri";
            Txt_InAppATitle[7].text = "/Android";
            Txt_InAppATitle[2].text = "Continue to record";
            Txt_InAppATitle[2].text = "OHIINHCGPEH";

            Txt_InAppBTitle[1].text = "ミラーボタンをオンにしてアイテムを選択すると、左右反転されて表示されます。";
            Txt_InAppBTitle[1].text = "https://goo.gl/UaAjZy";
            Txt_InAppBTitle[6].text = "모든 말풍선을 삭제하겠습니까?";
            Txt_InAppBTitle[4].text = "1A";
            Txt_InAppBTitle[3].text = " : Face\n\nWould you like to buy?";
            Txt_InAppBTitle[2].text = "android.content.Intent";
            Txt_InAppBTitle[0].text = "개나리";
            Txt_InAppBTitle[7].text = "none";
            Txt_InAppBTitle[7].text = "토끼";

            Txt_InAppCTitle[0].text = "When you click bang, back hair, hair extension category, the hair color button will be available.";
            Txt_InAppCTitle[0].text = "d";
            Txt_InAppCTitle[7].text = "蝶";
            Txt_InAppCTitle[1].text = "UnityEventListener - Screenshot taken!!";
            Txt_InAppCTitle[2].text = "Bear";
            Txt_InAppCTitle[0].text = "캡쳐 이미지는 다음 앨범에 저장되었습니다.\n\nPastelGirl";
            Txt_InAppCTitle[0].text = "/";
            Txt_InAppCTitle[4].text = "[ 애니메이션 이미지 ]";

            Txt_InAppDTitle[1].text = "/";
            Txt_InAppDTitle[0].text = "선택된 하단 슬롯에 저장하면 현재 코디된 내용을 볼 수 있습니다.\n\n단, 드래그 & 드롭으로 움직인 아이템들은 기본 위치로 변경되어져서 보여줍니다.";
            Txt_InAppDTitle[6].text = "Tutorial/T9";
            Txt_InAppDTitle[0].text = "Wind";
            Txt_InAppDTitle[1].text = "治療";
            Txt_InAppDTitle[5].text = "レンギョウ";

            Txt_InAppETitle[1].text = "https://giphy.com/gifs/";
            Txt_InAppETitle[1].text = "Images/G/";
            Txt_InAppETitle[6].text = "Can't add a null frame to the gif.";
            Txt_InAppETitle[0].text = "B0000";
            Txt_InAppETitle[5].text = "Images/F/";
            Txt_InAppETitle[0].text = "https://twitter.com/intent/tweet?url=";
            Txt_InAppETitle[0].text = "url = ";
            Txt_InAppETitle[2].text = "E0000O";
            Txt_InAppETitle[0].text = "0L";
            Txt_InAppETitle[-93].text = "Renderer";
            Txt_InAppETitle[13].text = "Pet";
            Txt_InAppETitle[5].text = "If you save current data to selected slot, the slot will show the contents that are currently decorated.\n";
            Txt_InAppETitle[-74].text = "0S";
        }
        
        // Only this branch reads GetLanguage; the other branches and the title blocks above read
        // GetDeviceLanguage.
        if (PBLFNFJAOIG.GetLanguage() == Language.China)
        {
            BMBBFLHLOMG = "market://details?id=com.syveria.pastel";
            Txt_Restore.text = "D";
        }
        else
        {
            if (PBLFNFJAOIG.GetDeviceLanguage() == Language.Japan)
            {
                BMBBFLHLOMG = "購入完了";
                Txt_Restore.text = "CommonAppSettings";
            }
            else
            {
                BMBBFLHLOMG = "共有する";
                Txt_Restore.text = "MusicVolume";
            }
        }

        // Owned products get the BMBBFLHLOMG text in place of their price. Each loop bound must
        // not exceed the length of its price array.
        for (int i = 0; i < PFODFGCOGHP; i++)
            if (IsProductProducts((ObscuredInt)0, (ObscuredInt)i))
                Txt_InAppAPrice[i].text = BMBBFLHLOMG;
        // This loop starts at 1, as do the C and D loops, so price label 0 of those groups is
        // never overwritten here.
        for (int i = 1; i < LMGMCCHLIHE; i++)
            if (IsPurchased((ObscuredInt)0, (ObscuredInt)i))
                Txt_InAppBPrice[i].text = BMBBFLHLOMG;
        for (int i = 1; i < PEHCHOHAPMF; i++)
            if (IsProductProducts((ObscuredInt)6, (ObscuredInt)i))
                Txt_InAppCPrice[i].text = BMBBFLHLOMG;
        for (int i = 1; i < JAFBFONEPBL; i++)
            if (IsProductProducts((ObscuredInt)1, (ObscuredInt)i))
                Txt_InAppDPrice[i].text = BMBBFLHLOMG;
        for (int i = 0; i < GHBCBHOHKJG; i++)
            if (IsProductProducts((ObscuredInt)0, (ObscuredInt)i))
                Txt_InAppEPrice[i].text = BMBBFLHLOMG;

    }

    private static void _testProcessPurchase(bool isSuccess) { }

    /// <summary>
    /// This credits the product through SetInApp only after its receipt validates.
    /// </summary>
    public PurchaseProcessingResult ValidatePurchase(PurchaseEventArgs e)
    {
        bool validPurchase = false;

        // The validator checks receipts against the tangle data and Application.identifier, so a
        // receipt issued for another app identifier fails.
        var validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.identifier);

        try
        {
            var result = validator.Validate(e.purchasedProduct.receipt);

            validPurchase = true;
        }
        catch (IAPSecurityException) { validPurchase = false; }

        if (validPurchase)
            SetInApp(e.purchasedProduct.definition.id + "");

        // Complete is returned whether or not the receipt passed, so the store finishes the
        // transaction either way and does not deliver it again. A rejected receipt is never
        // credited.
        return PurchaseProcessingResult.Complete;
    }

    /// <summary>
    /// The picked index is stored in GKECAKIJKIH, and CJNMAPEIOFP chooses which title group's text
    /// is passed on. num must be a valid index into that group's array.
    /// </summary>
    public void OnClickButton(int num)
    {
        GKECAKIJKIH = num;
        // Only values 0 to 4 are handled. Any other value stores the index and opens no dialog.
        switch (CJNMAPEIOFP)
        {
            case 0: IBC_Controller._response(CJNMAPEIOFP, Txt_InAppATitle[GKECAKIJKIH].text); break;
            case 1: IBC_Controller._response(CJNMAPEIOFP, Txt_InAppBTitle[GKECAKIJKIH].text); break;
            case 2: IBC_Controller._responseTwoButton(CJNMAPEIOFP, Txt_InAppCTitle[GKECAKIJKIH].text); break;
            case 3: IBC_Controller.ShowInapp(CJNMAPEIOFP, Txt_InAppDTitle[GKECAKIJKIH].text); break;
            case 4: IBC_Controller._responseCommand(CJNMAPEIOFP, Txt_InAppETitle[GKECAKIJKIH].text); break;
        }
    }
}
