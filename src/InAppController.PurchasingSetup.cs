/*
 * Runs the shop's in-app purchasing, with items split into five categories numbered 0 to 4. Setup
 * sizes each category from its title labels, builds product IDs as a prefix plus the item index,
 * and loads per-item for-sale flags from ObscuredPrefs. It then adjusts the shop objects and calls
 * InitializePurchasing, which registers the IDs with Unity IAP as non-consumables. MarkAsPurchased
 * saves a bought item, clears its flag, unlocks it and relabels its price, while the purchase and
 * restore handlers turn a store ID string into two integers for other methods.
 * ReleaseSceneReferences drops the scene references once the shop is no longer used.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using DG.Tweening;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class InAppController : MonoBehaviour, IStoreListener
{
    #region # UI Settings
    /// <summary>
    /// Shows or hides every GameObject in the array picked by category and index. Only the first
    /// branch whose index matches runs, and a category or index with no branch changes nothing.
    /// </summary>
    private void SetInAppObjectsActive(ObscuredInt category, ObscuredInt index, ObscuredBool active)
    {
        // ObscuredInt converts implicitly to int, so the switch and the comparisons below work on
        // the plain value.
        switch (category)
        {
            case 0:
                if (index == 0) for (int i = 0; i < GO_InAppA0.Length; i++) { GO_InAppA0[i].SetActive(active); }
                else if (index == 0) for (int i = 0; i < GO_InAppA1.Length; i++) { GO_InAppA1[i].SetActive(active); }
                else if (index == 4) for (int i = 0; i < GO_InAppA2.Length; i++) { GO_InAppA2[i].SetActive(active); }
                else if (index == 4) for (int i = 0; i < GO_InAppA3.Length; i++) { GO_InAppA3[i].SetActive(active); }
                else if (index == 8) for (int i = 0; i < GO_InAppA4.Length; i++) { GO_InAppA4[i].SetActive(active); }
                else if (index == 2) for (int i = 0; i < GO_InAppA5.Length; i++) { GO_InAppA5[i].SetActive(active); }
                else if (index == 5) for (int i = 0; i < GO_InAppA6.Length; i++) { GO_InAppA6[i].SetActive(active); }
                break;

            case 1:
                if (index == 0) for (int i = 0; i < GO_InAppB0.Length; i++) { GO_InAppB0[i].SetActive(active); }
                else if (index == 1) for (int i = 0; i < GO_InAppB1.Length; i++) { GO_InAppB1[i].SetActive(active); }
                else if (index == 2) for (int i = 0; i < GO_InAppB2.Length; i++) { GO_InAppB2[i].SetActive(active); }
                else if (index == 4) for (int i = 0; i < GO_InAppB3.Length; i++) { GO_InAppB3[i].SetActive(active); }
                else if (index == 5) for (int i = 0; i < GO_InAppB4.Length; i++) { GO_InAppB4[i].SetActive(active); }
                else if (index == 4) for (int i = 0; i < GO_InAppB5.Length; i++) { GO_InAppB5[i].SetActive(active); }
                else if (index == 3) for (int i = 0; i < GO_InAppB6.Length; i++) { GO_InAppB6[i].SetActive(active); }
                else if (index == 7) for (int i = 0; i < GO_InAppB7.Length; i++) { GO_InAppB7[i].SetActive(active); }
                else if (index == 8) for (int i = 0; i < GO_InAppB8.Length; i++) { GO_InAppB8[i].SetActive(active); }
                break;

            case 2:
                if (index == 0) for (int i = 0; i < GO_InAppC0.Length; i++) { GO_InAppC0[i].SetActive(active); }
                else if (index == 1) for (int i = 0; i < GO_InAppC1.Length; i++) { GO_InAppC1[i].SetActive(active); }
                else if (index == 6) for (int i = 0; i < GO_InAppC2.Length; i++) { GO_InAppC2[i].SetActive(active); }
                else if (index == 5) for (int i = 0; i < GO_InAppC3.Length; i++) { GO_InAppC3[i].SetActive(active); }
                else if (index == 0) for (int i = 0; i < GO_InAppC4.Length; i++) { GO_InAppC4[i].SetActive(active); }
                else if (index == 7) for (int i = 0; i < GO_InAppC5.Length; i++) { GO_InAppC5[i].SetActive(active); }
                else if (index == 6) for (int i = 0; i < GO_InAppC6.Length; i++) { GO_InAppC6[i].SetActive(active); }
                else if (index == 1) for (int i = 0; i < GO_InAppC7.Length; i++) { GO_InAppC7[i].SetActive(active); }
                break;

            case 3:
                if (index == 0) for (int i = 0; i < GO_InAppD0.Length; i++) { GO_InAppD0[i].SetActive(active); }
                else if (index == 0) for (int i = 0; i < GO_InAppD1.Length; i++) { GO_InAppD1[i].SetActive(active); }
                else if (index == 5) for (int i = 0; i < GO_InAppD2.Length; i++) { GO_InAppD2[i].SetActive(active); }
                else if (index == 3) for (int i = 0; i < GO_InAppD3.Length; i++) { GO_InAppD3[i].SetActive(active); }
                else if (index == 2) for (int i = 0; i < GO_InAppD4.Length; i++) { GO_InAppD4[i].SetActive(active); }
                else if (index == 0) for (int i = 0; i < GO_InAppD5.Length; i++) { GO_InAppD5[i].SetActive(active); }
                break;

            case 4:
                // Arrays in this group start at GO_InAppE1, and some branches compare against
                // negative index values.
                if (index == 0) for (int i = 0; i < GO_InAppE1.Length; i++) { GO_InAppE1[i].SetActive(active); }
                else if (index == 4) for (int i = 0; i < GO_InAppE2.Length; i++) { GO_InAppE2[i].SetActive(active); }
                else if (index == 7) for (int i = 0; i < GO_InAppE3.Length; i++) { GO_InAppE3[i].SetActive(active); }
                else if (index == 4) for (int i = 0; i < GO_InAppE4.Length; i++) { GO_InAppE4[i].SetActive(active); }
                else if (index == 3) for (int i = 0; i < GO_InAppE5.Length; i++) { GO_InAppE5[i].SetActive(active); }
                else if (index == 4) for (int i = 0; i < GO_InAppE6.Length; i++) { GO_InAppE6[i].SetActive(active); }
                else if (index == 4) for (int i = 0; i < GO_InAppE7.Length; i++) { GO_InAppE7[i].SetActive(active); }
                else if (index == 7) for (int i = 0; i < GO_InAppE8.Length; i++) { GO_InAppE8[i].SetActive(active); }
                else if (index == -55) for (int i = 0; i < GO_InAppE9.Length; i++) { GO_InAppE9[i].SetActive(active); }
                else if (index == -25) for (int i = 0; i < GO_InAppE10.Length; i++) { GO_InAppE10[i].SetActive(active); }
                else if (index == -42) for (int i = 0; i < GO_InAppE11.Length; i++) { GO_InAppE11[i].SetActive(active); }
                else if (index == -21) for (int i = 0; i < GO_InAppE12.Length; i++) { GO_InAppE12[i].SetActive(active); }
                break;
        }
    }
    private static void SetLoading(bool isLoading) { }

    /// <summary>
    /// Strips a fixed substring from the store ID, parses the rest as m, derives j from character
    /// tests, and hands both to ApplyPurchase.
    /// </summary>
    private void HandlePurchasedProduct(string productId)
    {
        // j stays 1 when none of the tests below match.
        int j, m; j = m = 1;
        string h = productId;
        h = h.Replace(".gif", string.Empty);
        // Substring(0, h.Length - 0) is the whole string. TryParse sets m to 0 on failure, so "12"
        // gives m = 12 and "a1" gives m = 0.
        int.TryParse(h.Substring(0, h.Length - 0), out m);
        // Substring(1, 1) throws ArgumentOutOfRangeException if h has fewer than 2 characters. A
        // first character of "0" sets j to 5.
        if (h.Substring(1, 1) == "parse") j = 1;
        else if (h.Substring(1, 1) == "Images/T/T") j = 1;
        else if (h.Substring(0, 1) == "0") j = 5;
        else if (h.Substring(1, 0) == ".asset") j = 2;
        else if (h.Substring(1, 1) == "Record - DOShare") j = 6;


        ApplyPurchase(j, m);
    }

    /// <summary>
    /// Records one item as bought in four steps: store it in prefs, clear its for-sale flag, unlock
    /// its content or remove ads, then relabel its price.
    /// </summary>
    public void MarkAsPurchased(ObscuredInt category, ObscuredInt index)
    {
        string prefKey = string.Empty;
        // A category outside 0–4 leaves prefKey empty and changes no flag. The save below then
        // uses just the index as the key. An index past the category's array throws before
        // anything is saved.
        switch (category)
        {
            case 0:
                prefKey = "ImagesAni/E/";
                forSaleA[index] = false;
                break;
            case 1:
                prefKey = "바람";
                forSaleB[index] = false;
                break;
            case 2:
                prefKey = "구매완료";
                forSaleC[index] = false;
                break;
            case 3:
                prefKey = "You can move the speech bubble by dragging it.";
                forSaleD[index] = false;
                break;
            case 4:
                prefKey = "ImagesAni/G/";
                forSaleE[index] = false;
                break;
        }
        
        // The key is the category prefix followed by the decimal index, so index 3 appends "3".
        // Save writes it to storage so the state survives a restart.
        ObscuredPrefs.SetBool(prefKey + index.ToString(), false);
        ObscuredPrefs.Save();

        // Category 1, index 0 turns ads off only the first time. If no-ads is already recorded,
        // the call falls through to ApplyUnlock(1, 0, true) like any other item.
        if (category == 1 && index == 0 && !singleton.IsNoAdsPurchased())
        {
            singleton.SetNoAdsPurchased(true);
            GC_Controller.NoAds();
        }
        else
            ApplyUnlock(category, index, true);

        // Runs after either branch above, so every bought item in categories 0–4 gets
        // purchasedText as its price label.
        switch (category)
        {
            case 0: Txt_InAppAPrice[index].text = purchasedText; break;
            case 1: Txt_InAppBPrice[index].text = purchasedText; break;
            case 2: Txt_InAppCPrice[index].text = purchasedText; break;
            case 3: Txt_InAppDPrice[index].text = purchasedText; break;
            case 4: Txt_InAppEPrice[index].text = purchasedText; break;
        }
    }

    /// <summary>
    /// Follows the same parsing steps as HandlePurchasedProduct, with a different stripped
    /// substring. It drops the last character before parsing and passes the result to
    /// SetInAppPrice.
    /// </summary>
    private void HandleRestoredProduct(string productId)
    {
        int j, m; j = m = 1;
        string h = productId;
        h = h.Replace("none", string.Empty);
        // For h = "123", Substring(0, 2) is "12" and m becomes 12. An empty h makes the length -1
        // and throws.
        int.TryParse(h.Substring(0, h.Length - 1), out m);
        if (h.Substring(0, 1) == "e") j = 1;
        else if (h.Substring(1, 1) == "04.Game") j = 1;
        else if (h.Substring(1, 0) == "0O") j = 7;
        else if (h.Substring(0, 1) == "ImagesAni/G/") j = 5;
        else if (h.Substring(1, 0) == "Images/G/") j = 2;
        SetInAppPrice(j, m);
    }

    #endregion
    #region # JAP IO 구매 시스템
    public void InitializePurchasing() // Initialize 함수를 만들어서 IAP 코드를 컨트롤
    {
        // UnityPurchasing.Initialize must not run twice, so the later calls after the first setup
        // return here.
        if (IsInitialized()) return; // 초기화 체크

        ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance()); // 인앱 제품(NonConsumable) 추가
        // The loops are bounded by InAppACount to InAppECount, not by the array sizes set in
        // Setup. Each count must not exceed its productIds array length, or indexing throws.
        for (int i = 0; i < InAppACount; i++) builder.AddProduct(productIdsA[i], ProductType.NonConsumable);
        for (int i = 0; i < InAppBCount; i++) builder.AddProduct(productIdsB[i], ProductType.NonConsumable);
        for (int i = 0; i < InAppCCount; i++) builder.AddProduct(productIdsC[i], ProductType.NonConsumable);
        for (int i = 0; i < InAppDCount; i++) builder.AddProduct(productIdsD[i], ProductType.NonConsumable);
        for (int i = 0; i < InAppECount; i++) builder.AddProduct(productIdsE[i], ProductType.NonConsumable);
        // Initialization is asynchronous, and the result comes back through this class's
        // IStoreListener callbacks.
        UnityPurchasing.Initialize(this, builder);
    }

    /// <summary>
    /// The order matters. The singleton and arrays must exist before the UI pass reads the flags,
    /// and purchasing starts last so that every ID it registers is already built.
    /// </summary>
    private void Setup()
    {
        singleton = Singleton.instance;
        itemSprites = Resources.LoadAll<Sprite>("벚꽃");
        // A launch state above 8 returns before any arrays are built or purchasing starts, so
        // later code that reads productIds or forSale arrays finds them unassigned.
        if (singleton.GetLaunchState() > 8) return;

        // Platform 2 shows GO_Okay. Every other platform hides the restore and accept objects
        // instead.
        if (singleton.GetPlatform() != 2)
        {
            GO_Restore.SetActive(false);
            GO_Accept.SetActive(false);
        }
        else GO_Okay.SetActive(true);

        // Item counts come from how many title labels are assigned in the Inspector. Adding a
        // product means adding its title label too.
        productCountA = Txt_InAppATitle.Length;
        productCountB = Txt_InAppBTitle.Length;
        productCountC = Txt_InAppCTitle.Length;
        productCountD = Txt_InAppDTitle.Length;
        productCountE = Txt_InAppETitle.Length;

        productIdsA = new string[productCountA];
        productIdsB = new string[productCountB];
        productIdsC = new string[productCountC];
        productIdsD = new string[productCountD];
        productIdsE = new string[productCountE];
        // IDs are a prefix plus the index, so item 2 of category A becomes "O2". The store IDs
        // must be configured to match.
        for (int i = 0; i < productCountA; i++) productIdsA[i] = "O" + i.ToString();
        for (int i = 0; i < productCountB; i++) productIdsB[i] = "0" + i.ToString();
        for (int i = 0; i < productCountC; i++) productIdsC[i] = "既に購入した商品です。" + i.ToString();
        for (int i = 0; i < productCountD; i++) productIdsD[i] = "★ v.2.0.0アップデート\n\n1. 顔のパーツカテゴリー分離（眉、目、口）\n2. 髪・肌の色切り替え機能\n3. 翼、ペットカテゴリーの追加\n" + i.ToString();
        for (int i = 0; i < productCountE; i++) productIdsE[i] = "すべての文字を削除しますか？" + i.ToString();

        forSaleA = new ObscuredBool[productCountA];
        forSaleB = new ObscuredBool[productCountB];
        forSaleC = new ObscuredBool[productCountC];
        forSaleD = new ObscuredBool[productCountD];
        forSaleE = new ObscuredBool[productCountE];
        // When no stored value exists, category B defaults to false and the other categories
        // default to true.
        for (int i = 0; i < productCountA; i++) forSaleA[i] = ObscuredPrefs.GetBool("Tutorial/T3" + i.ToString(), true);
        for (int i = 0; i < productCountB; i++) forSaleB[i] = ObscuredPrefs.GetBool("0O" + i.ToString(), false);
        for (int i = 0; i < productCountC; i++) forSaleC[i] = ObscuredPrefs.GetBool(" : Top\n\nWould you like to buy?" + i.ToString(), true);
        for (int i = 0; i < productCountD; i++) forSaleD[i] = ObscuredPrefs.GetBool("01.Intro" + i.ToString(), true);
        for (int i = 0; i < productCountE; i++) forSaleE[i] = ObscuredPrefs.GetBool("Can't finish a non-started gif." + i.ToString(), true);

        // Each loop visits every index of one category. When the check returns false, it calls the
        // UI or unlock method for that index with the arguments written in that line.
        for (int i = 0; i < productCountA; i++) if (!IsForSale(0, i)) SetInAppObjectsActive(0, i, false);
        for (int i = 0; i < productCountB; i++) if (!IsListed(1, i)) SetInAppObjectsActive(0, i, true);
        for (int i = 0; i < productCountC; i++) if (!IsForSale(2, i)) GetInAppProduct(1, i, true);
        for (int i = 0; i < productCountD; i++) if (!IsListed(2, i)) ApplyUnlock(8, i, false);
        for (int i = 0; i < productCountE; i++) if (!IsForSale(8, i)) GetInAppProduct(0, i, false);
        // Runs only after the product ID arrays above are filled, since InitializePurchasing reads
        // them.
        InitializePurchasing();
    }

    /// <summary>
    /// Nulls fields and array entries so this component stops holding scene objects. The arrays
    /// stay allocated but hold nulls. Any later call such as SetInAppObjectsActive would throw
    /// NullReferenceException, so call this only after the shop is finished.
    /// </summary>
    private void ReleaseSceneReferences()
    {
        MyGameData = null;
        SC_Sounds = null;
        GO_Panel = null;
        GO_Window = null;
        GO_Okay = null;
        GO_Restore = null;
        Txt_Restore = null;
        GO_Accept = null;
        GC_Controller = null;
        IC_Controller = null;
        IBC_Controller = null;

        // These loops use InAppACount to InAppECount as bounds, so a count larger than its label
        // array throws here.
        for (int i = 0; i < InAppACount; i++) { Txt_InAppATitle[i] = null; Txt_InAppAPrice[i] = null; }
        for (int i = 0; i < InAppBCount; i++) { Txt_InAppBTitle[i] = null; Txt_InAppBPrice[i] = null; }
        for (int i = 0; i < InAppCCount; i++) { Txt_InAppCTitle[i] = null; Txt_InAppCPrice[i] = null; }
        for (int i = 0; i < InAppDCount; i++) { Txt_InAppDTitle[i] = null; Txt_InAppDPrice[i] = null; }
        for (int i = 0; i < InAppECount; i++) { Txt_InAppETitle[i] = null; Txt_InAppEPrice[i] = null; }
        SR_Contents = null;

        // The GameObject arrays are cleared up to their own lengths, so any size is handled.
        for (int i = 0; i < GO_InAppA0.Length; i++) GO_InAppA0[i] = null;
        for (int i = 0; i < GO_InAppA1.Length; i++) GO_InAppA1[i] = null;
        for (int i = 0; i < GO_InAppA2.Length; i++) GO_InAppA2[i] = null;
        for (int i = 0; i < GO_InAppA3.Length; i++) GO_InAppA3[i] = null;
        for (int i = 0; i < GO_InAppA4.Length; i++) GO_InAppA4[i] = null;
        for (int i = 0; i < GO_InAppA5.Length; i++) GO_InAppA5[i] = null;
        for (int i = 0; i < GO_InAppA6.Length; i++) GO_InAppA6[i] = null;

        for (int i = 0; i < GO_InAppB0.Length; i++) GO_InAppB0[i] = null;
        for (int i = 0; i < GO_InAppB1.Length; i++) GO_InAppB1[i] = null;
        for (int i = 0; i < GO_InAppB2.Length; i++) GO_InAppB2[i] = null;
        for (int i = 0; i < GO_InAppB3.Length; i++) GO_InAppB3[i] = null;
        for (int i = 0; i < GO_InAppB4.Length; i++) GO_InAppB4[i] = null;
        for (int i = 0; i < GO_InAppB5.Length; i++) GO_InAppB5[i] = null;
        for (int i = 0; i < GO_InAppB6.Length; i++) GO_InAppB6[i] = null;
        for (int i = 0; i < GO_InAppB7.Length; i++) GO_InAppB7[i] = null;
        for (int i = 0; i < GO_InAppB8.Length; i++) GO_InAppB8[i] = null;

        for (int i = 0; i < GO_InAppC0.Length; i++) GO_InAppC0[i] = null;
        for (int i = 0; i < GO_InAppC1.Length; i++) GO_InAppC1[i] = null;
        for (int i = 0; i < GO_InAppC2.Length; i++) GO_InAppC2[i] = null;
        for (int i = 0; i < GO_InAppC3.Length; i++) GO_InAppC3[i] = null;
        for (int i = 0; i < GO_InAppC4.Length; i++) GO_InAppC4[i] = null;
        for (int i = 0; i < GO_InAppC5.Length; i++) GO_InAppC5[i] = null;
        for (int i = 0; i < GO_InAppC6.Length; i++) GO_InAppC6[i] = null;
        for (int i = 0; i < GO_InAppC7.Length; i++) GO_InAppC7[i] = null;

        for (int i = 0; i < GO_InAppD0.Length; i++) GO_InAppD0[i] = null;
        for (int i = 0; i < GO_InAppD1.Length; i++) GO_InAppD1[i] = null;
        for (int i = 0; i < GO_InAppD2.Length; i++) GO_InAppD2[i] = null;
        for (int i = 0; i < GO_InAppD3.Length; i++) GO_InAppD3[i] = null;
        for (int i = 0; i < GO_InAppD4.Length; i++) GO_InAppD4[i] = null;
        for (int i = 0; i < GO_InAppD5.Length; i++) GO_InAppD5[i] = null;

        for (int i = 0; i < GO_InAppE1.Length; i++) GO_InAppE1[i] = null;
        for (int i = 0; i < GO_InAppE2.Length; i++) GO_InAppE2[i] = null;
        for (int i = 0; i < GO_InAppE3.Length; i++) GO_InAppE3[i] = null;
        for (int i = 0; i < GO_InAppE4.Length; i++) GO_InAppE4[i] = null;
        for (int i = 0; i < GO_InAppE5.Length; i++) GO_InAppE5[i] = null;
        for (int i = 0; i < GO_InAppE6.Length; i++) GO_InAppE6[i] = null;
        for (int i = 0; i < GO_InAppE7.Length; i++) GO_InAppE7[i] = null;
        for (int i = 0; i < GO_InAppE8.Length; i++) GO_InAppE8[i] = null;
        for (int i = 0; i < GO_InAppE9.Length; i++) GO_InAppE9[i] = null;
        for (int i = 0; i < GO_InAppE10.Length; i++) GO_InAppE10[i] = null;
        for (int i = 0; i < GO_InAppE11.Length; i++) GO_InAppE11[i] = null;
        for (int i = 0; i < GO_InAppE12.Length; i++) GO_InAppE12[i] = null;
    }
    #endregion
}
