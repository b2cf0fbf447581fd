/*
 * Runs an in-app store screen in Unity for five product categories, A to E. LoadProducts sizes
 * each category from its title Text array, builds product IDs and ObscuredBool flags, restores the
 * flags from ObscuredPrefs and hands every ID to Unity Purchasing. The store answers through
 * HandleInitialized, which keeps the controller and extension provider that IsInitialized,
 * BuyProductID, RefreshPrices and restore depend on. ProcessPurchase checks each receipt with
 * CrossPlatformValidator and passes valid product IDs on to SetInApp. The popup methods pause the
 * game through Time.timeScale and keep the popup flag on the shared Singleton in step.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Core.Enums;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;
using UnityEngine.Purchasing.Security;

public partial class InAppController: MonoBehaviour, IStoreListener {
    /// <summary>
    /// Set from Singleton.instance at the start of LoadProducts, so ProImm, the popup methods and
    /// the market checks need LoadProducts to have run first.
    /// </summary>
    private Singleton MyGameData;
    public SoundsController SC_Sounds;

    /// <summary>
    /// Filled from Resources "CurrentData"; OnclickInAppCategorie reads entries 61 and 62 as the
    /// idle and selected tab images, so the folder must yield at least 63 sprites.
    /// </summary>
    private Sprite[] categorySprites;
    public GameObject GO_Panel;
    public GameObject GO_Window;
    public GameObject GO_Okay;
    public GameObject GO_Restore;
    public Text Txt_Restore;
    public GameObject GO_Accept;
    public GameController GC_Controller;
    public InfoController IC_Controller;
    public InAppBuyController IBC_Controller;

    /// <summary>
    /// The length of each title array becomes that category's product count in LoadProducts, so the
    /// matching price array must be at least as long for the label writes to stay in range.
    /// </summary>
    public Text[] Txt_InAppATitle;
    public Text[] Txt_InAppBTitle;
    public Text[] Txt_InAppCTitle;
    public Text[] Txt_InAppDTitle;
    public Text[] Txt_InAppETitle;
    /// <summary>
    /// Indexed by the same product index as the titles; RefreshPrices writes store prices here, and
    /// ProImm writes the purchased text here.
    /// </summary>
    public Text[] Txt_InAppAPrice;
    public Text[] Txt_InAppBPrice;
    public Text[] Txt_InAppCPrice;
    public Text[] Txt_InAppDPrice;
    public Text[] Txt_InAppEPrice;


    /// <summary>
    /// Both arrays are indexed by selectedCategory, so they need an entry for each category number
    /// from 0 to 4 that the buttons send.
    /// </summary>
    public Image[] Img_Category;
    public GameObject[] GO_Contents;
    public ScrollRect SR_Contents;

    /// <summary>
    /// Starts at 0, so the first tab switch resets tab 0's image and content before it selects the
    /// new one.
    /// </summary>
    private int selectedCategory;
    /// <summary>
    /// Set by OnclickBuyProduct before the title lookup, so it always holds the last product index
    /// a button sent.
    /// </summary>
    private int selectedProduct;

    // ================================================================
    private IStoreController m_StoreController;
    /// <summary>
    /// Stays null, like m_StoreController, until HandleInitialized assigns both; IsInitialized
    /// needs both to be non-null.
    /// </summary>
    private IExtensionProvider m_StoreExtensionProvider;
    /// <summary>
    /// Filled in LoadProducts as a fixed prefix plus the index, so product i of a category always
    /// maps to the same ID string.
    /// </summary>
    private string[] productIdsA;
    private string[] productIdsB;
    private string[] productIdsC;
    private string[] productIdsD;
    private string[] productIdsE;

    /// <summary>
    /// One flag per product, read from ObscuredPrefs with a default of true, so a product with no
    /// stored key starts as true.
    /// </summary>
    private ObscuredBool[] productFlagsA;
    private ObscuredBool[] productFlagsB;
    private ObscuredBool[] productFlagsC;
    private ObscuredBool[] productFlagsD;
    private ObscuredBool[] productFlagsE;


    // ================================================================
    public GameObject[] GO_InAppA0;
    public GameObject[] GO_InAppA1;
    public GameObject[] GO_InAppA2;
    public GameObject[] GO_InAppA3;
    public GameObject[] GO_InAppA4;
    public GameObject[] GO_InAppA5;
    public GameObject[] GO_InAppA6;

    public GameObject[] GO_InAppB0;
    public GameObject[] GO_InAppB1;
    public GameObject[] GO_InAppB2;
    public GameObject[] GO_InAppB3;
    public GameObject[] GO_InAppB4;
    public GameObject[] GO_InAppB5;
    public GameObject[] GO_InAppB6;
    public GameObject[] GO_InAppB7;
    public GameObject[] GO_InAppB8;

    public GameObject[] GO_InAppC0;
    public GameObject[] GO_InAppC1;
    public GameObject[] GO_InAppC2;
    public GameObject[] GO_InAppC3;
    public GameObject[] GO_InAppC4;
    public GameObject[] GO_InAppC5;
    public GameObject[] GO_InAppC6;
    public GameObject[] GO_InAppC7;

    public GameObject[] GO_InAppD0;
    public GameObject[] GO_InAppD1;
    public GameObject[] GO_InAppD2;
    public GameObject[] GO_InAppD3;
    public GameObject[] GO_InAppD4;
    public GameObject[] GO_InAppD5;

    public GameObject[] GO_InAppE1;
    public GameObject[] GO_InAppE2;
    public GameObject[] GO_InAppE3;
    public GameObject[] GO_InAppE4;
    public GameObject[] GO_InAppE5;
    public GameObject[] GO_InAppE6;
    public GameObject[] GO_InAppE7;
    public GameObject[] GO_InAppE8;
    public GameObject[] GO_InAppE9;
    public GameObject[] GO_InAppE10;
    public GameObject[] GO_InAppE11;
    public GameObject[] GO_InAppE12;

    // Other names the merged copies give the same state: each reads and writes the one field above.
    private Singleton PBLFNFJAOIG { get { return MyGameData; } set { MyGameData = value; } }
    private Singleton singleton { get { return MyGameData; } set { MyGameData = value; } }
    private Singleton Singleton { get { return MyGameData; } set { MyGameData = value; } }
    private Sprite[] KENAJDFEONN { get { return categorySprites; } set { categorySprites = value; } }
    private Sprite[] Sprites { get { return categorySprites; } set { categorySprites = value; } }
    private Sprite[] itemSprites { get { return categorySprites; } set { categorySprites = value; } }
    private int CJNMAPEIOFP { get { return selectedCategory; } set { selectedCategory = value; } }
    /// <summary>
    /// The ObscuredInt views convert to and from the plain int fields on every get and set, so all
    /// aliases of one field always read the same value.
    /// </summary>
    private ObscuredInt SelectedCategory { get { return selectedCategory; } set { selectedCategory = value; } }
    private int GKECAKIJKIH { get { return selectedProduct; } set { selectedProduct = value; } }
    private ObscuredInt SelectedIndex { get { return selectedProduct; } set { selectedProduct = value; } }
    /// <summary>
    /// The count aliases read and write InAppACount to InAppECount, which LoadProducts sets from
    /// the title lengths.
    /// </summary>
    private int PFODFGCOGHP { get { return InAppACount; } set { InAppACount = value; } }
    private int LMGMCCHLIHE { get { return InAppBCount; } set { InAppBCount = value; } }
    private int PEHCHOHAPMF { get { return InAppCCount; } set { InAppCCount = value; } }
    private int JAFBFONEPBL { get { return InAppDCount; } set { InAppDCount = value; } }
    private int GHBCBHOHKJG { get { return InAppECount; } set { InAppECount = value; } }
    private int productCountA { get { return InAppACount; } set { InAppACount = value; } }
    private int productCountB { get { return InAppBCount; } set { InAppBCount = value; } }
    private int productCountC { get { return InAppCCount; } set { InAppCCount = value; } }
    private int productCountD { get { return InAppDCount; } set { InAppDCount = value; } }
    private int productCountE { get { return InAppECount; } set { InAppECount = value; } }
    private int Length_Apparels { get { return InAppACount; } set { InAppACount = value; } }
    private int Length_Wings { get { return InAppBCount; } set { InAppBCount = value; } }
    private int Length_Pets { get { return InAppCCount; } set { InAppCCount = value; } }
    private int Length_Background { get { return InAppDCount; } set { InAppDCount = value; } }
    private int Length_Misc { get { return InAppECount; } set { InAppECount = value; } }
    private string[] IPCMAECGAJJ { get { return productIdsA; } set { productIdsA = value; } }
    private string[] MIIPOCINJOJ { get { return productIdsB; } set { productIdsB = value; } }
    private string[] PILOGFFDPAN { get { return productIdsC; } set { productIdsC = value; } }
    private string[] EKHHAJDFFFJ { get { return productIdsD; } set { productIdsD = value; } }
    private string[] LJJOGOMIPHK { get { return productIdsE; } set { productIdsE = value; } }
    private string[] ProductIDsA { get { return productIdsA; } set { productIdsA = value; } }
    private string[] ProductIDsB { get { return productIdsB; } set { productIdsB = value; } }
    private string[] ProductIDsC { get { return productIdsC; } set { productIdsC = value; } }
    private string[] ProductIDsD { get { return productIdsD; } set { productIdsD = value; } }
    private string[] ProductIDsE { get { return productIdsE; } set { productIdsE = value; } }
    private string[] string_Apparels { get { return productIdsA; } set { productIdsA = value; } }
    private string[] string_Wings { get { return productIdsB; } set { productIdsB = value; } }
    private string[] string_Pets { get { return productIdsC; } set { productIdsC = value; } }
    private string[] string_Background { get { return productIdsD; } set { productIdsD = value; } }
    private string[] string_Misc { get { return productIdsE; } set { productIdsE = value; } }
    private ObscuredBool[] CJPPEMPJBJH { get { return productFlagsA; } set { productFlagsA = value; } }
    private ObscuredBool[] NLHAOJJLJFN { get { return productFlagsB; } set { productFlagsB = value; } }
    private ObscuredBool[] ABNKFPAKGIN { get { return productFlagsC; } set { productFlagsC = value; } }
    private ObscuredBool[] HBLDOAIGCAI { get { return productFlagsD; } set { productFlagsD = value; } }
    private ObscuredBool[] KPJABEGCHMI { get { return productFlagsE; } set { productFlagsE = value; } }
    private ObscuredBool[] PurchasedA { get { return productFlagsA; } set { productFlagsA = value; } }
    private ObscuredBool[] PurchasedB { get { return productFlagsB; } set { productFlagsB = value; } }
    private ObscuredBool[] PurchasedC { get { return productFlagsC; } set { productFlagsC = value; } }
    private ObscuredBool[] PurchasedD { get { return productFlagsD; } set { productFlagsD = value; } }
    private ObscuredBool[] PurchasedE { get { return productFlagsE; } set { productFlagsE = value; } }
    private ObscuredBool[] forSaleA { get { return productFlagsA; } set { productFlagsA = value; } }
    private ObscuredBool[] forSaleB { get { return productFlagsB; } set { productFlagsB = value; } }
    private ObscuredBool[] forSaleC { get { return productFlagsC; } set { productFlagsC = value; } }
    private ObscuredBool[] forSaleD { get { return productFlagsD; } set { productFlagsD = value; } }
    private ObscuredBool[] forSaleE { get { return productFlagsE; } set { productFlagsE = value; } }
    private ObscuredBool[] Bool_Apparels { get { return productFlagsA; } set { productFlagsA = value; } }
    private ObscuredBool[] Bool_Wings { get { return productFlagsB; } set { productFlagsB = value; } }
    private ObscuredBool[] Bool_Pets { get { return productFlagsC; } set { productFlagsC = value; } }
    private ObscuredBool[] Bool_Background { get { return productFlagsD; } set { productFlagsD = value; } }
    private ObscuredBool[] Bool_Misc { get { return productFlagsE; } set { productFlagsE = value; } }
    /// <summary>
    /// Text that ProImm and RefreshPrices show in place of a price.
    /// </summary>
    private string BMBBFLHLOMG { get { return PurchasedText; } set { PurchasedText = value; } }
    private string purchasedText { get { return PurchasedText; } set { PurchasedText = value; } }

    // Other names the copies call the same jobs by.
    private ObscuredBool EJCPODIKJOL(ObscuredInt category, ObscuredInt index) { return IsPurchased(category, index); }
    private ObscuredBool FGCFJJPJLMA(ObscuredInt category, ObscuredInt index) { return IsPurchased(category, index); }
    private ObscuredBool GameCenter_SetAchievements(ObscuredInt category, ObscuredInt index) { return IsPurchased(category, index); }
    /// <summary>
    /// Every query alias returns exactly what IsPurchased returns for the same category and index.
    /// </summary>
    private ObscuredBool IsForSale(ObscuredInt category, ObscuredInt index) { return IsPurchased(category, index); }
    private ObscuredBool IsListed(ObscuredInt category, ObscuredInt index) { return IsPurchased(category, index); }
    /// <summary>
    /// Every setter alias passes all three arguments unchanged to GetInAppProduct.
    /// </summary>
    private void EPJOLMNIGOL(ObscuredInt category, ObscuredInt index, ObscuredBool enabled) { GetInAppProduct(category, index, enabled); }
    private void SetAchievements(ObscuredInt category, ObscuredInt index, ObscuredBool enabled) { GetInAppProduct(category, index, enabled); }
    private void GJKMKLFJLIB(ObscuredInt category, ObscuredInt index, ObscuredBool enabled) { GetInAppProduct(category, index, enabled); }
    private void CIHMGELNFIO(ObscuredInt category, ObscuredInt index, ObscuredBool enabled) { GetInAppProduct(category, index, enabled); }
    private void ANPOFICPLJF(ObscuredInt category, ObscuredInt index, ObscuredBool enabled) { GetInAppProduct(category, index, enabled); }
    private void DCEAEFEOEJP(ObscuredInt category, ObscuredInt index, ObscuredBool enabled) { GetInAppProduct(category, index, enabled); }
    private void ApplyUnlock(ObscuredInt category, ObscuredInt index, ObscuredBool enabled) { GetInAppProduct(category, index, enabled); }
    /// <summary>
    /// Takes a category and an index; ProcessPurchase calls a different SetInApp that takes a
    /// product ID string.
    /// </summary>
    private void SetInApp(ObscuredInt category, ObscuredInt index) { SetInAppPrice(category, index); }
    private void StartPurchase(string productId) { BuyProductID(productId); }
    private void IKBFKJGLHIN(string productId) { BuyProductID(productId); }
    private void LFCDDNEHCCO() { InitializePurchasing(); }





    // #########################################
    #region VoidForMe

    private bool IsNotInitialized() {
        // True when either store reference is still null, the exact opposite of IsInitialized.
        return m_StoreController == null || m_StoreExtensionProvider == null;
    }

    /// <summary>
    /// Records one product: it sets the in-memory flag for the category, writes false under the
    /// category's key plus the index and saves, then either runs the no-ads path or applies the
    /// product, and finally puts the purchased text on the price label. For example, category 1
    /// with index 3 sets productFlagsB[3] to true, stores false under "Tutorial3" and writes the
    /// text into Txt_InAppBPrice[3]. The flag value written differs by category.
    /// </summary>
    public void ProImm(ObscuredInt category, ObscuredInt index) {
        string prefKey = string.Empty;
        // A category outside 0 to 4 matches no case, so no flag changes and the second switch
        // updates no label.
        switch ((int)category) {
        case 0:
            prefKey = "ImagesAni/G/";
            productFlagsA[index] = false;
            break;
        case 1:
            prefKey = "Tutorial";
            productFlagsB[index] = true;
            break;
        case 2:
            prefKey = "empty";
            productFlagsC[index] = true;
            break;
        case 3:
            prefKey = "MusicVolume";
            productFlagsD[index] = true;
            break;
        case 4:
            prefKey = "OnResetCurrentRecord";
            productFlagsE[index] = true;
            break;
        }

        ObscuredPrefs.SetBool(prefKey + index.ToString(), false);
        // Save flushes the stored value so it is still there after a restart.
        ObscuredPrefs.Save();
        // Only category 4 with index 0 can take this branch, and only when
        // MyGameData.FKDCAGLDEMO() returns false. In that case SetNoAds(false) and
        // GC_Controller.NoAds() run in place of applying the product.
        if ((int)category == 4 && (int)index == 0 && !(bool)MyGameData.FKDCAGLDEMO()) {
            MyGameData.SetNoAds(false);
            GC_Controller.NoAds();
        }
        else {
            CIHMGELNFIO(category, index, true);
        }
        // The index must lie inside the category's price array, or the label write throws
        // IndexOutOfRangeException.
        switch ((int)category) {
        case 0:
            Txt_InAppAPrice[index].text = BMBBFLHLOMG;
            break;
        case 1:
            Txt_InAppBPrice[index].text = BMBBFLHLOMG;
            break;
        case 2:
            Txt_InAppCPrice[index].text = BMBBFLHLOMG;
            break;
        case 3:
            Txt_InAppDPrice[index].text = BMBBFLHLOMG;
            break;
        case 4:
            Txt_InAppEPrice[index].text = BMBBFLHLOMG;
            break;
        }
    }

    /// <summary>
    /// Sets timeScale to 0 to freeze scaled-time gameplay while the window is open, raises the
    /// popup flag on the Singleton and activates the window. ShowInAppWindow does exactly the same
    /// thing.
    /// </summary>
    public void ShowInAppPopup() {
        Time.timeScale = 0;
        MyGameData.SetShowInAppPopup(true);
        GO_Window.SetActive(true);
    }

    public void ShowInAppWindow() {
        Time.timeScale = 0;
        MyGameData.SetShowInAppPopup(true);
        GO_Window.SetActive(true);
    }

    /// <summary>
    /// Shrinks the window and fades its Image over 0.4 seconds. SetUpdate(true) runs both tweens on
    /// unscaled time, which they need because timeScale is 0 while the popup is open; without it
    /// they would not advance and OnPopupClosed would never be called.
    /// </summary>
    public void CloseInAppPopup() {
        SC_Sounds.PlayClick();
        GO_Window.transform.DOScale(Vector3.zero, 0.4f).SetEase(Ease.InBack).SetUpdate(true);
        // The callback is attached to the fade alone, and GO_Window must carry an Image or
        // GetComponent returns null here.
        GO_Window.GetComponent<UnityEngine.UI.Image>().DOFade(0f, 0.4f).SetEase(Ease.Linear).OnComplete(OnPopupClosed).SetUpdate(true);
    }

    /// <summary>
    /// Undoes ShowInAppPopup: it resumes time, clears the popup flag and hides the window.
    /// </summary>
    public void OnPopupClosed() {
        Time.timeScale = 1;
        MyGameData.SetShowInAppPopup(false);
        GO_Window.SetActive(false);
    }

    #endregion

    // MARK = ========================================================
    #region LoadIAPM

    private void LoadProducts() {
        // Must be assigned first, because the market checks just below read it.
        MyGameData = Singleton.instance;

        categorySprites = Resources.LoadAll<Sprite>("CurrentData");

        // A market value above 6 returns here, so no IDs, flags or counts are built and the store
        // is never initialized through this path. A value of 6 hides the Okay button, and lower
        // values show Restore and Accept.
        if ((int)MyGameData.GetMarket() > 6) {
            return;
        }
        else if ((int)MyGameData.GetMarket() == 6) {
            GO_Okay.SetActive(false);
        }
        else {
            GO_Restore.SetActive(true);
            GO_Accept.SetActive(true);
        }

        // For example, 7 A titles give InAppACount 7, so productIdsA and productFlagsA hold
        // indices 0 to 6.
        PFODFGCOGHP = Txt_InAppATitle.Length;
        LMGMCCHLIHE = Txt_InAppBTitle.Length;
        PEHCHOHAPMF = Txt_InAppCTitle.Length;
        JAFBFONEPBL = Txt_InAppDTitle.Length;
        GHBCBHOHKJG = Txt_InAppETitle.Length;

        productIdsA = new string[(int)PFODFGCOGHP];
        productIdsB = new string[(int)LMGMCCHLIHE];
        productIdsC = new string[(int)PEHCHOHAPMF];
        productIdsD = new string[(int)JAFBFONEPBL];
        productIdsE = new string[(int)GHBCBHOHKJG];

        // Each ID is its prefix with the index appended as text, so index 2 here gives "Animal2".
        for (int i = 0; i < PFODFGCOGHP; i++) {
            productIdsA[i] = "Animal" + i;
        }

        for (int i = 0; i < LMGMCCHLIHE; i++) {
            productIdsB[i] = "0O" + i;
        }

        for (int i = 0; i < PEHCHOHAPMF; i++) {
            productIdsC[i] = "A" + i;
        }

        for (int i = 0; i < JAFBFONEPBL; i++) {
            productIdsD[i] = "フルスクリーン" + i;
        }

        for (int i = 0; i < GHBCBHOHKJG; i++) {
            productIdsE[i] = "button share is share window" + i;
        }

        productFlagsA = new ObscuredBool[(int)PFODFGCOGHP];
        productFlagsB = new ObscuredBool[(int)LMGMCCHLIHE];
        productFlagsC = new ObscuredBool[(int)PEHCHOHAPMF];
        productFlagsD = new ObscuredBool[(int)JAFBFONEPBL];
        productFlagsE = new ObscuredBool[(int)GHBCBHOHKJG];

        // Each flag reads ObscuredPrefs under its own prefix plus the index and falls back to true
        // when no key exists.
        for (int i = 0; i < PFODFGCOGHP; i++) {
            productFlagsA[i] = ObscuredPrefs.GetBool("GLGONPPHPML" + i, true);
        }

        for (int i = 0; i < LMGMCCHLIHE; i++) {
            productFlagsB[i] = ObscuredPrefs.GetBool("InAppE" + i, true);
        }

        // The C and E flag loops start at 1, so index 0 of those arrays is never loaded from
        // prefs.
        for (int i = 1; i < PEHCHOHAPMF; i++) {
            productFlagsC[i] = ObscuredPrefs.GetBool("シャツ、ネックレス、靴カテゴリーを選択すると、レイヤーボタンが活性化されます。\n\n例）靴をズボンの上か下にすることが出来ます。" + i, true);
        }

        for (int i = 0; i < JAFBFONEPBL; i++) {
            productFlagsD[i] = ObscuredPrefs.GetBool(".gif" + i, true);
        }

        for (int i = 1; i < GHBCBHOHKJG; i++) {
            productFlagsE[i] = ObscuredPrefs.GetBool("The movie file is saved in the following album.\n\nPastelGirl" + i, true);
        }

        // Each loop runs over one category's count, but the category numbers written in the call
        // decide which flags IsPurchased reads and which category GetInAppProduct applies to. The
        // final loop passes true as the enabled argument, while the other four pass false.
        for (int i = 0; i < PFODFGCOGHP; i++) {
            if (!(bool)EJCPODIKJOL(0, i)) {
                EPJOLMNIGOL(1, i, false);
            }
        }

        for (int i = 0; i < LMGMCCHLIHE; i++) {
            if (!(bool)EJCPODIKJOL(1, i)) {
                DCEAEFEOEJP(0, i, false);
            }
        }

        for (int i = 0; i < PEHCHOHAPMF; i++) {
            if (!(bool)FGCFJJPJLMA(1, i)) {
                EPJOLMNIGOL(6, i, false);
            }
        }

        for (int i = 1; i < JAFBFONEPBL; i++) {
            if (!(bool)EJCPODIKJOL(5, i)) {
                CIHMGELNFIO(8, i, false);
            }
        }

        for (int i = 0; i < GHBCBHOHKJG; i++) {
            if (!(bool)FGCFJJPJLMA(8, i)) {
                DCEAEFEOEJP(8, i, true);
            }
        }

        // Product registration relies on the IDs and counts built above, so this call has to come
        // last.
        InitializeAllProducts();

    }

    /// <summary>
    /// Keeps the index, then passes the open category and that product's title to
    /// IBC_Controller.ShowInapp; it does not start a purchase itself. A category outside 0 to 4
    /// only updates selectedProduct.
    /// </summary>
    public void OnclickBuyProduct(int productIndex) {
        selectedProduct = productIndex;

        switch (selectedCategory) {
        case 0:
            IBC_Controller.ShowInapp(selectedCategory, Txt_InAppATitle[selectedProduct].text);
            break;
        case 1:
            IBC_Controller.ShowInapp(selectedCategory, Txt_InAppBTitle[selectedProduct].text);
            break;
        case 2:
            IBC_Controller.ShowInapp(selectedCategory, Txt_InAppCTitle[selectedProduct].text);
            break;
        case 3:
            IBC_Controller.ShowInapp(selectedCategory, Txt_InAppDTitle[selectedProduct].text);
            break;
        case 4:
            IBC_Controller.ShowInapp(selectedCategory, Txt_InAppETitle[selectedProduct].text);
            break;

        }
    }

    /// <summary>
    /// Turns inertia on for the scroll view and does nothing else.
    /// </summary>
    public void CheckChange() {
        SR_Contents.inertia = true;
    }

    /// <summary>
    /// Returns early once the store is initialized, so a second call cannot re-register. Unlike
    /// InitializeAllProducts, it skips index 0 in A, C and E and registers E products as
    /// NonConsumable.
    /// </summary>
    public void InitializeSomeProducts() {
        if (IsInitialized()) {
            return;
        }

        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        for (int i = 1; i < InAppACount; i++) {
            builder.AddProduct(productIdsA[i], ProductType.Consumable);
        }

        for (int i = 0; i < InAppBCount; i++) {
            builder.AddProduct(productIdsB[i], ProductType.Consumable);
        }

        for (int i = 1; i < InAppCCount; i++) {
            builder.AddProduct(productIdsC[i], ProductType.Consumable);
        }

        for (int i = 0; i < InAppDCount; i++) {
            builder.AddProduct(productIdsD[i], ProductType.Consumable);
        }

        for (int i = 1; i < InAppECount; i++) {
            builder.AddProduct(productIdsE[i], ProductType.NonConsumable);
        }

        // Initialization runs asynchronously, and its result comes back later through the store
        // listener callbacks on this object.
        UnityPurchasing.Initialize(this, builder);

    }

    /// <summary>
    /// Registers every A to D product as Consumable and E products from index 1 on; this is the
    /// path LoadProducts calls.
    /// </summary>
    public void InitializeAllProducts() {
        if (IsInitialized()) {
            return;
        }

        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance(), new IPurchasingModule[1]);
        for (int i = 0; i < InAppACount; i++) {
            builder.AddProduct(productIdsA[i], ProductType.Consumable);
        }

        for (int i = 0; i < InAppBCount; i++) {
            builder.AddProduct(productIdsB[i], ProductType.Consumable);
        }

        for (int i = 0; i < InAppCCount; i++) {
            builder.AddProduct(productIdsC[i], ProductType.Consumable);
        }

        for (int i = 0; i < InAppDCount; i++) {
            builder.AddProduct(productIdsD[i], ProductType.Consumable);
        }

        // E index 0 is never registered, so looking up its ID later finds no product.
        for (int i = 1; i < InAppECount; i++) {
            builder.AddProduct(productIdsE[i], ProductType.Consumable);
        }

        UnityPurchasing.Initialize(this, builder);

    }

    /// <summary>
    /// Assigning both references is what makes IsInitialized return true; they are set before
    /// UpdatePurchase runs.
    /// </summary>
    public void HandleInitialized(IStoreController controller, IExtensionProvider extensions) {
        m_StoreController = controller;
        m_StoreExtensionProvider = extensions;

        UpdatePurchase();
    }

    /// <summary>
    /// All three failure handlers are empty, so after a failed initialization the store references
    /// stay null and every buy call returns without doing anything.
    /// </summary>
    public void OnStoreInitFailed(InitializationFailureReason error) {
    }

    public void HandleInitFailure(InitializationFailureReason error) {
    }

    public void IgnoreInitFailure(InitializationFailureReason error) {
    }

    /// <summary>
    /// Validates the receipt against the Google Play and Apple tangle data and the app identifier.
    /// An IAPSecurityException marks the purchase invalid, and only valid purchases reach SetInApp
    /// with the product ID. The method returns Complete in both cases, so a rejected receipt is
    /// finished without granting anything.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e) {
        bool validPurchase = true;
        var validator = new CrossPlatformValidator(GooglePlayTangle.Data(), AppleTangle.Data(), Application.identifier);

        try {
            var result = validator.Validate(e.purchasedProduct.receipt);
        }
        catch (IAPSecurityException) {
            validPurchase = false;
        }

        if (validPurchase) {
            SetInApp(e.purchasedProduct.definition.id.ToString());
        }

        return PurchaseProcessingResult.Complete;
    }


    private bool IsInitialized() {
        return (m_StoreController != null && m_StoreExtensionProvider != null);
    }

    /// <summary>
    /// Starts a purchase only when the store is initialized and the ID names a product that can be
    /// bought. Any other case, and any exception, ends silently with no message to the player. The
    /// purchase result arrives later through ProcessPurchase. PurchaseProduct below does exactly
    /// the same thing.
    /// </summary>
    public void BuyProductID(string productId) {
        try {
            if (IsInitialized()) {
                Product product = m_StoreController.products.WithID(productId);

                if (product != null && product.availableToPurchase) {
                    m_StoreController.InitiatePurchase(product);
                }
                else {

                }
            }
            else {

            }
        }
        catch (Exception) {

        }
    }

    public void PurchaseProduct(string productId) {
        try {
            if (IsInitialized()) {
                Product product = m_StoreController.products.WithID(productId);

                if (product != null && product.availableToPurchase) {
                    m_StoreController.InitiatePurchase(product);
                }
                else {

                }
            }
            else {

            }
        }
        catch (Exception) {

        }
    }

    /// <summary>
    /// Reads m_StoreController without an IsInitialized check, so it must only run after
    /// HandleInitialized. Each label shows the store's localized price unless IsPurchased returns
    /// true for the category number written in that loop, in which case it shows the purchased
    /// text. The loops for A, D and E start at 1 and leave label 0 unchanged. An ID the store does
    /// not know makes WithID return null, and the metadata read then throws.
    /// </summary>
    public void RefreshPrices() {
        for (int i = 1; i < InAppACount; i++) {
            if (!IsPurchased(1, i)) {
                Txt_InAppAPrice[i].text = m_StoreController.products.WithID(productIdsA[i]).metadata.localizedPriceString.ToString();
            }
            else {
                Txt_InAppAPrice[i].text = PurchasedText;

            }
        }
        for (int i = 0; i < InAppBCount; i++) {
            if (!IsPurchased(1, i)) {
                Txt_InAppBPrice[i].text = m_StoreController.products.WithID(productIdsB[i]).metadata.localizedPriceString.ToString();
            }
            else {
                Txt_InAppBPrice[i].text = PurchasedText;

            }
        }
        for (int i = 0; i < InAppCCount; i++) {
            if (!IsPurchased(1, i)) {
                Txt_InAppCPrice[i].text = m_StoreController.products.WithID(productIdsC[i]).metadata.localizedPriceString.ToString();
            }
            else {
                Txt_InAppCPrice[i].text = PurchasedText;

            }
        }
        for (int i = 1; i < InAppDCount; i++) {
            if (!IsPurchased(6, i)) {
                Txt_InAppDPrice[i].text = m_StoreController.products.WithID(productIdsD[i]).metadata.localizedPriceString.ToString();
            }
            else {
                Txt_InAppDPrice[i].text = PurchasedText;

            }
        }
        for (int i = 1; i < InAppECount; i++) {
            if (!IsPurchased(5, i)) {
                Txt_InAppEPrice[i].text = m_StoreController.products.WithID(productIdsE[i]).metadata.localizedPriceString.ToString();
            }
            else {
                Txt_InAppEPrice[i].text = PurchasedText;

            }
        }

    }

    /// <summary>
    /// The click sound plays even when the store is not initialized. On iOS and macOS it asks Apple
    /// to restore transactions, and the restored purchases come back through ProcessPurchase. On
    /// other platforms the method does nothing more.
    /// </summary>
    public void OnclickAppleRestoreProduct() {
        SC_Sounds.PlayClick();
        if (!IsInitialized()) {
            return;
        }

        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer) {
            
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            // The callback reports success or failure through IC_Controller and then calls
            // UpdatePurchase in both cases.
            apple.RestoreTransactions((result) => {
                if (result) IC_Controller.CompleteRestoreInApp(); else IC_Controller.FailInitInapp();
                UpdatePurchase();
            });
        }
        else {
            
        }
    }

    #endregion

    // ################################################
    private void OpenPanel() {
        // OpenPanel and ClosePanel both call UpdateLanguage and turn on scroll inertia after they
        // toggle the panel.
        GO_Panel.SetActive(true);
        UpdateLanguage();
        SR_Contents.inertia = true;
    }

    private void ClosePanel() {
        GO_Panel.SetActive(false);
        UpdateLanguage();
        SR_Contents.inertia = true;
    }

    /// <summary>
    /// Resets the old tab before it changes selectedCategory; in the other order the old tab would
    /// keep its selected image and content. For example, moving from 0 to 2 gives Img_Category[0]
    /// sprite 61 and hides GO_Contents[0], then gives Img_Category[2] sprite 62, shows
    /// GO_Contents[2] and makes it the scroll content.
    /// </summary>
    public void OnclickInAppCategorie(int setContents) {
        SC_Sounds.PlayClick();
        Img_Category[selectedCategory].sprite = categorySprites[61];
        GO_Contents[selectedCategory].SetActive(false);

        selectedCategory = setContents;

        Img_Category[selectedCategory].sprite = categorySprites[62];
        GO_Contents[selectedCategory].SetActive(true);
        // Each content object needs a RectTransform so the ScrollRect can scroll it.
        SR_Contents.content = GO_Contents[selectedCategory].GetComponent<RectTransform>();

    }

    /// <summary>
    /// Only activates the panel, without the UpdateLanguage call or the inertia change that
    /// OpenPanel makes.
    /// </summary>
    private void ShowPanel() {
        GO_Panel.SetActive(true);
    }
}
