/*
 * Fills the in-app shop's product titles and status labels in Korean, Japanese or English, credits
 * purchases, and opens a product's detail view. _SetInAppLanguage writes titles into five groups
 * (A to E), then puts the localized purchased label over the price of each item reported as owned.
 * ValidatePurchase checks a store receipt and passes the product id to SetInApp. _setLength
 * instead parses a text token into a product number and a count for the other SetInApp overload.
 * OnClickButton records the picked index and passes that product's current title, so it shows
 * whichever language was applied last.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class InAppController : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Turns a status token into a SetInApp call. The "Recorder State : " prefix is removed, the
    /// remainder is parsed as the count, and short prefix comparisons pick the product number,
    /// which stays 0 when none of them match.
    /// </summary>
    private void _setLength(string token)
    {
        int ProductNum = 0, i_Num = 0;

        string testString = token;
        // Replace removes every occurrence of the prefix, not only a leading one.
        testString = testString.Replace("Recorder State : ", string.Empty);
        // Substring(0, Length - 0) is the whole remainder. TryParse leaves i_Num at 0 when that
        // remainder is not a whole number.
        int.TryParse(testString.Substring(0, testString.Length - 0), out i_Num);

        // For example, with a remainder of "12", i_Num is 12 and the slices "", "2" and "1" match
        // none of the compared strings, so SetInApp(0, 12) is called. A remainder shorter than two
        // characters makes Substring(1, 1) throw ArgumentOutOfRangeException.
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

        // Casting both values to ObscuredInt selects the int-pair SetInApp overload rather than
        // the string one used by ValidatePurchase.
        SetInApp((ObscuredInt)ProductNum, (ObscuredInt)i_Num);
    }
    /// <summary>
    /// Any language other than KR or JP falls through to English. Each title array must hold at
    /// least as many elements as the indices written here (A 7, B 9, C 8, D 6, E 13), or an
    /// IndexOutOfRangeException stops the method before the purchased labels are applied.
    /// </summary>
    private void _SetInAppLanguage()
    {
        if (MyGameData.GetLanguage() == Language.KR)
        {
            Txt_InAppATitle[0].text = "벚꽃";
            Txt_InAppATitle[1].text = "개나리";
            Txt_InAppATitle[2].text = "치료";
            Txt_InAppATitle[3].text = "바람";
            Txt_InAppATitle[4].text = "선녀";
            Txt_InAppATitle[5].text = "동물";
            Txt_InAppATitle[6].text = "버섯";

            Txt_InAppBTitle[0].text = "벚꽃";
            Txt_InAppBTitle[1].text = "개나리";
            Txt_InAppBTitle[2].text = "요리";
            Txt_InAppBTitle[3].text = "네모";
            Txt_InAppBTitle[4].text = "냠냠";
            Txt_InAppBTitle[5].text = "선녀";
            Txt_InAppBTitle[6].text = "토끼";
            Txt_InAppBTitle[7].text = "하트";
            Txt_InAppBTitle[8].text = "흑과백";

            Txt_InAppCTitle[0].text = "벚꽃";
            Txt_InAppCTitle[1].text = "개나리";
            Txt_InAppCTitle[2].text = "토끼";
            Txt_InAppCTitle[3].text = "곰";
            Txt_InAppCTitle[4].text = "치료";
            Txt_InAppCTitle[5].text = "바람";
            Txt_InAppCTitle[6].text = "선녀";
            Txt_InAppCTitle[7].text = "흑과백";

            Txt_InAppDTitle[0].text = "벚꽃";
            Txt_InAppDTitle[1].text = "개나리";
            Txt_InAppDTitle[2].text = "동물";
            Txt_InAppDTitle[3].text = "토끼";
            Txt_InAppDTitle[4].text = "뿔";
            Txt_InAppDTitle[5].text = "흑과백";

            // Group E alone starts with the ad-removal entry, so its remaining titles sit one
            // index later than similar titles in the other groups.
            Txt_InAppETitle[0].text = "광고제거";
            Txt_InAppETitle[1].text = "벚꽃";
            Txt_InAppETitle[2].text = "개나리";
            Txt_InAppETitle[3].text = "리본";
            Txt_InAppETitle[4].text = "토끼";
            Txt_InAppETitle[5].text = "선녀";
            Txt_InAppETitle[6].text = "빛";
            Txt_InAppETitle[7].text = "흑과백";
            Txt_InAppETitle[8].text = "바다 1";
            Txt_InAppETitle[9].text = "바다 2";
            Txt_InAppETitle[10].text = "나비";
            Txt_InAppETitle[11].text = "유령";
            Txt_InAppETitle[12].text = "버섯";
        }
        else if (MyGameData.GetLanguage() == Language.JP)
        {
            Txt_InAppATitle[0].text = "桜";
            Txt_InAppATitle[1].text = "レンギョウ";
            Txt_InAppATitle[2].text = "治療";
            Txt_InAppATitle[3].text = "ウインド";
            Txt_InAppATitle[4].text = "天女";
            Txt_InAppATitle[5].text = "動物";
            Txt_InAppATitle[6].text = "キノコ";

            Txt_InAppBTitle[0].text = "桜";
            Txt_InAppBTitle[1].text = "レンギョウ";
            Txt_InAppBTitle[2].text = "料理";
            Txt_InAppBTitle[3].text = "四角";
            Txt_InAppBTitle[4].text = "もぐもぐ";
            Txt_InAppBTitle[5].text = "天女";
            Txt_InAppBTitle[6].text = "ウサギ";
            Txt_InAppBTitle[7].text = "ハート";
            Txt_InAppBTitle[8].text = "黒と白";

            Txt_InAppCTitle[0].text = "桜";
            Txt_InAppCTitle[1].text = "レンギョウ";
            Txt_InAppCTitle[2].text = "ウサギ";
            Txt_InAppCTitle[3].text = "クマ";
            Txt_InAppCTitle[4].text = "治療";
            Txt_InAppCTitle[5].text = "ウインド";
            Txt_InAppCTitle[6].text = "天女";
            Txt_InAppCTitle[7].text = "黒と白";

            Txt_InAppDTitle[0].text = "桜";
            Txt_InAppDTitle[1].text = "レンギョウ";
            Txt_InAppDTitle[2].text = "動物";
            Txt_InAppDTitle[3].text = "ウサギ";
            Txt_InAppDTitle[4].text = "角";
            Txt_InAppDTitle[5].text = "黒と白";

            Txt_InAppETitle[0].text = "広告削除";
            Txt_InAppETitle[1].text = "桜";
            Txt_InAppETitle[2].text = "レンギョウ";
            Txt_InAppETitle[3].text = "リボン";
            Txt_InAppETitle[4].text = "ウサギ";
            Txt_InAppETitle[5].text = "天女";
            Txt_InAppETitle[6].text = "光";
            Txt_InAppETitle[7].text = "黒と白";
            Txt_InAppETitle[8].text = "海 1";
            Txt_InAppETitle[9].text = "海 2";
            Txt_InAppETitle[10].text = "蝶";
            Txt_InAppETitle[11].text = "幽霊";
            Txt_InAppETitle[12].text = "キノコ";
        }
        else
        {
            Txt_InAppATitle[0].text = "Cherry Blossom";
            Txt_InAppATitle[1].text = "Forsythia";
            Txt_InAppATitle[2].text = "Cure";
            Txt_InAppATitle[3].text = "Wind";
            Txt_InAppATitle[4].text = "Fairy";
            Txt_InAppATitle[5].text = "Animal";
            Txt_InAppATitle[6].text = "Mushroom";

            Txt_InAppBTitle[0].text = "Cherry Blossom";
            Txt_InAppBTitle[1].text = "Forsythia";
            Txt_InAppBTitle[2].text = "Cooking";
            Txt_InAppBTitle[3].text = "Square";
            Txt_InAppBTitle[4].text = "Yum Yum";
            Txt_InAppBTitle[5].text = "Fairy";
            Txt_InAppBTitle[6].text = "Rabbit";
            Txt_InAppBTitle[7].text = "Heart";
            Txt_InAppBTitle[8].text = "Black and White";

            Txt_InAppCTitle[0].text = "Cherry Blossom";
            Txt_InAppCTitle[1].text = "Forsythia";
            Txt_InAppCTitle[2].text = "Rabbit";
            Txt_InAppCTitle[3].text = "Bear";
            Txt_InAppCTitle[4].text = "Cure";
            Txt_InAppCTitle[5].text = "Wind";
            Txt_InAppCTitle[6].text = "Fairy";
            Txt_InAppCTitle[7].text = "Black and White";

            Txt_InAppDTitle[0].text = "Cherry Blossom";
            Txt_InAppDTitle[1].text = "Forsythia";
            Txt_InAppDTitle[2].text = "Animal";
            Txt_InAppDTitle[3].text = "Rabbit";
            Txt_InAppDTitle[4].text = "Horn";
            Txt_InAppDTitle[5].text = "Black and White";

            Txt_InAppETitle[0].text = "No Ads";
            Txt_InAppETitle[1].text = "Cherry Blossom";
            Txt_InAppETitle[2].text = "Forsythia";
            Txt_InAppETitle[3].text = "Ribbon";
            Txt_InAppETitle[4].text = "Rabbit";
            Txt_InAppETitle[5].text = "Fairy";
            Txt_InAppETitle[6].text = "Light";
            Txt_InAppETitle[7].text = "Black and White";
            Txt_InAppETitle[8].text = "Sea 1";
            Txt_InAppETitle[9].text = "Sea 2";
            Txt_InAppETitle[10].text = "Butterfly";
            Txt_InAppETitle[11].text = "Ghost";
            Txt_InAppETitle[12].text = "Mushroom";
        }
        
        // PurchasedText is kept in a field because the price loops below read it after it is set
        // here.
        if (MyGameData.GetLanguage() == Language.KR)
        {
            PurchasedText = "구매완료";
            Txt_Restore.text = "구매내역 복구";
        }
        else
        {
            if (MyGameData.GetLanguage() == Language.JP)
            {
                PurchasedText = "購入完了";
                Txt_Restore.text = "購入履歴の回復";
            }
            else
            {
                PurchasedText = "Purchased";
                Txt_Restore.text = "Restore Purchase";
            }
        }

        // Owned products show the purchased label in place of their price. Each loop bound must
        // not exceed the length of its price array.
        for (int i = 0; i < InAppACount; i++)
            if (IsPurchased(0, i))
                Txt_InAppAPrice[i].text = PurchasedText;
        for (int i = 1; i < InAppBCount; i++)
            if (IsPurchased(0, i))
                Txt_InAppBPrice[i].text = PurchasedText;
        for (int i = 1; i < InAppCCount; i++)
            if (IsPurchased(6, i))
                Txt_InAppCPrice[i].text = PurchasedText;
        for (int i = 1; i < InAppDCount; i++)
            if (IsPurchased(1, i))
                Txt_InAppDPrice[i].text = PurchasedText;
        for (int i = 0; i < InAppECount; i++)
            if (IsPurchased(0, i))
                Txt_InAppEPrice[i].text = PurchasedText;

    }

    private static void _testProcessPurchase(bool isSuccess) { }

    /// <summary>
    /// This credits the product through SetInApp only after its receipt validates.
    /// </summary>
    public PurchaseProcessingResult ValidatePurchase(PurchaseEventArgs e)
    {
        bool validPurchase = false;

        // The validator is built from the GooglePlayTangle and AppleTangle data together with
        // Application.identifier, so a receipt issued for another app identifier does not
        // validate.
        var validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.identifier);

        try
        {
            // Validate throws IAPSecurityException for a receipt it cannot verify. Only that
            // exception type is caught, so any other exception leaves the method without returning
            // a result.
            var result = validator.Validate(e.purchasedProduct.receipt);

            validPurchase = true;
        }
        catch (IAPSecurityException) { validPurchase = false; }

        // Appending "" turns the id into a string and gives an empty string if the id is null.
        if (validPurchase)
            SetInApp(e.purchasedProduct.definition.id + "");

        // Complete is returned whether or not validation passed, so the store treats the
        // transaction as finished in both cases and does not hold it as pending.
        return PurchaseProcessingResult.Complete;
    }

    /// <summary>
    /// The picked index is stored in selectedProduct, and selectedCategory chooses which title group's text
    /// is passed on. num must be a valid index into that group's array.
    /// </summary>
    public void OnClickButton(int num)
    {
        // selectedProduct is stored before the switch, so it changes even when selectedCategory
        // lies outside 0 to 4 and nothing is shown.
        selectedProduct = num;
        switch (selectedCategory)
        {
            // The title passed on is whatever _SetInAppLanguage last wrote, so it follows the
            // current language setting.
            case 0: IBC_Controller.ShowInapp(selectedCategory, Txt_InAppATitle[selectedProduct].text); break;
            case 1: IBC_Controller.ShowInapp(selectedCategory, Txt_InAppBTitle[selectedProduct].text); break;
            case 2: IBC_Controller.ShowInapp(selectedCategory, Txt_InAppCTitle[selectedProduct].text); break;
            case 3: IBC_Controller.ShowInapp(selectedCategory, Txt_InAppDTitle[selectedProduct].text); break;
            case 4: IBC_Controller.ShowInapp(selectedCategory, Txt_InAppETitle[selectedProduct].text); break;
        }
    }
}
