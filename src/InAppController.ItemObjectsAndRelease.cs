/*
 * Runs part of an in-app shop that is also a Unity IAP IStoreListener. It shows or hides groups of
 * scene objects per category and item, switches category tabs, opens the buy popup and starts
 * purchases through the store controller. It also records a bought item in ObscuredPrefs and
 * builds the shop's per-category state before calling InitializePurchasing. InitializeShop sizes
 * the string and flag arrays from each title text array's length and fills the flags from
 * ObscuredPrefs, so GPOGCDOKJMF can only index them after it has run. SelectCategoryTab writes
 * selectedCategory, and OpenItemBuyPopup reads it to choose a title array. OnDestroy drops the
 * references to UI objects, controllers and array elements.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using CodeStage.AntiCheat.ObscuredTypes;

public partial class InAppController : MonoBehaviour, IStoreListener
{
    #region Receipts
    /// <summary>
    /// Maps a category and item number to one GameObject array and calls SetActive(active) on its
    /// elements. Pairs not listed here, and categories outside 0 to 4, leave every object as it is.
    /// Item numbers don't follow array suffixes: in category 0, item 3 selects GO_InAppA2 and item
    /// 1 selects GO_InAppA5. Every array is read without a null check, so calling this after
    /// OnDestroy has cleared the elements throws NullReferenceException.
    /// </summary>
    private void SetItemObjectsActive(ObscuredInt category, ObscuredInt item, ObscuredBool active)
    {
        // ObscuredInt keeps its value encoded in memory; the cast reads the real number once for
        // the switch.
        switch ((int)category)
        {
            case 0:
                if ((int)item == 0)
                {
                    // Starting at 0 toggles every element, so for item 0 the whole GO_InAppA0
                    // array follows active.
                    for (ObscuredInt i = (ObscuredInt)0; i < GO_InAppA0.Length; i++)
                    {
                        GO_InAppA0[i].SetActive(active);
                    }
                }
                else if ((int)item == 3)
                {
                    // Loops that start at 1 leave element 0 as it is. With a one-element array the
                    // body never runs, so item 3 then changes nothing visible.
                    for (ObscuredInt i = (ObscuredInt)1; i < GO_InAppA2.Length; i++)
                    {
                        GO_InAppA2[i].SetActive(active);
                    }
                }
                else if ((int)item == 5)
                {
                    for (ObscuredInt i = (ObscuredInt)1; i < GO_InAppA3.Length; i++)
                    {
                        GO_InAppA3[i].SetActive(active);
                    }
                }
                else if ((int)item == 8)
                {
                    for (ObscuredInt i = (ObscuredInt)1; i < GO_InAppA4.Length; i++)
                    {
                        GO_InAppA4[i].SetActive(active);
                    }
                }
                else if ((int)item == 1)
                {
                    for (ObscuredInt i = (ObscuredInt)0; i < GO_InAppA5.Length; i++)
                    {
                        GO_InAppA5[i].SetActive(active);
                    }
                }
                else if ((int)item == 6)
                {
                    for (ObscuredInt i = (ObscuredInt)0; i < GO_InAppA6.Length; i++)
                    {
                        GO_InAppA6[i].SetActive(active);
                    }
                }
                break;
            // Category 1 has no branch for items 2, 4, 6 or 8. Item 5 selects GO_InAppB6, not
            // GO_InAppB5.
            case 1:
                if ((int)item == 0)
                {
                    for (ObscuredInt i = (ObscuredInt)1; i < GO_InAppB0.Length; i++)
                    {
                        GO_InAppB0[i].SetActive(active);
                    }
                }
                else if ((int)item == 3)
                {
                    for (ObscuredInt i = (ObscuredInt)1; i < GO_InAppB3.Length; i++)
                    {
                        GO_InAppB3[i].SetActive(active);
                    }
                }
                else if ((int)item == 5)
                {
                    for (ObscuredInt i = (ObscuredInt)0; i < GO_InAppB6.Length; i++)
                    {
                        GO_InAppB6[i].SetActive(active);
                    }
                }
                else if ((int)item == 1)
                {
                    for (ObscuredInt i = (ObscuredInt)0; i < GO_InAppB7.Length; i++)
                    {
                        GO_InAppB7[i].SetActive(active);
                    }
                }
                break;
            // Category 2 has the most positive item branches. Item 4 selects GO_InAppC2 from index
            // 1, and item 3 selects GO_InAppC7 from index 0.
            case 2:
                if ((int)item == 0)
                {
                    for (ObscuredInt i = (ObscuredInt)1; i < GO_InAppC0.Length; i++)
                    {
                        GO_InAppC0[i].SetActive(active);
                    }
                }
                else if ((int)item == 4)
                {
                    for (ObscuredInt i = (ObscuredInt)1; i < GO_InAppC2.Length; i++)
                    {
                        GO_InAppC2[i].SetActive(active);
                    }
                }
                else if ((int)item == 5)
                {
                    for (ObscuredInt i = (ObscuredInt)1; i < GO_InAppC3.Length; i++)
                    {
                        GO_InAppC3[i].SetActive(active);
                    }
                }
                else if ((int)item == 2)
                {
                    for (ObscuredInt i = (ObscuredInt)1; i < GO_InAppC4.Length; i++)
                    {
                        GO_InAppC4[i].SetActive(active);
                    }
                }
                else if ((int)item == 7)
                {
                    for (ObscuredInt i = (ObscuredInt)0; i < GO_InAppC5.Length; i++)
                    {
                        GO_InAppC5[i].SetActive(active);
                    }
                }
                else if ((int)item == 8)
                {
                    for (ObscuredInt i = (ObscuredInt)0; i < GO_InAppC6.Length; i++)
                    {
                        GO_InAppC6[i].SetActive(active);
                    }
                }
                else if ((int)item == 3)
                {
                    for (ObscuredInt i = (ObscuredInt)0; i < GO_InAppC7.Length; i++)
                    {
                        GO_InAppC7[i].SetActive(active);
                    }
                }
                break;
            // Item 4 selects GO_InAppD2 and item 6 selects GO_InAppD4, so array suffixes and item
            // numbers differ here as well.
            case 3:
                if ((int)item == 0)
                {
                    for (ObscuredInt i = (ObscuredInt)0; i < GO_InAppD0.Length; i++)
                    {
                        GO_InAppD0[i].SetActive(active);
                    }
                }
                else if ((int)item == 1)
                {
                    for (ObscuredInt i = (ObscuredInt)1; i < GO_InAppD1.Length; i++)
                    {
                        GO_InAppD1[i].SetActive(active);
                    }
                }
                else if ((int)item == 4)
                {
                    for (ObscuredInt i = (ObscuredInt)0; i < GO_InAppD2.Length; i++)
                    {
                        GO_InAppD2[i].SetActive(active);
                    }
                }
                else if ((int)item == 6)
                {
                    for (ObscuredInt i = (ObscuredInt)0; i < GO_InAppD4.Length; i++)
                    {
                        GO_InAppD4[i].SetActive(active);
                    }
                }
                break;
            // Category 4 also accepts negative item numbers. For example, item -83 toggles
            // GO_InAppE10 from index 1, and item 83 toggles all of GO_InAppE12.
            case 4:
                if ((int)item == 1)
                {
                    for (ObscuredInt i = (ObscuredInt)1; i < GO_InAppE1.Length; i++)
                    {
                        GO_InAppE1[i].SetActive(active);
                    }
                }
                else if ((int)item == 6)
                {
                    for (ObscuredInt i = (ObscuredInt)0; i < GO_InAppE2.Length; i++)
                    {
                        GO_InAppE2[i].SetActive(active);
                    }
                }
                else if ((int)item == 4)
                {
                    for (ObscuredInt i = (ObscuredInt)1; i < GO_InAppE4.Length; i++)
                    {
                        GO_InAppE4[i].SetActive(active);
                    }
                }
                else if ((int)item == 5)
                {
                    for (ObscuredInt i = (ObscuredInt)1; i < GO_InAppE5.Length; i++)
                    {
                        GO_InAppE5[i].SetActive(active);
                    }
                }
                else if ((int)item == 8)
                {
                    for (ObscuredInt i = (ObscuredInt)0; i < GO_InAppE6.Length; i++)
                    {
                        GO_InAppE6[i].SetActive(active);
                    }
                }
                else if ((int)item == 3)
                {
                    for (ObscuredInt i = (ObscuredInt)0; i < GO_InAppE8.Length; i++)
                    {
                        GO_InAppE8[i].SetActive(active);
                    }
                }
                else if ((int)item == -44)
                {
                    for (ObscuredInt i = (ObscuredInt)0; i < GO_InAppE9.Length; i++)
                    {
                        GO_InAppE9[i].SetActive(active);
                    }
                }
                else if ((int)item == -83)
                {
                    for (ObscuredInt i = (ObscuredInt)1; i < GO_InAppE10.Length; i++)
                    {
                        GO_InAppE10[i].SetActive(active);
                    }
                }
                else if ((int)item == -20)
                {
                    for (ObscuredInt i = (ObscuredInt)0; i < GO_InAppE11.Length; i++)
                    {
                        GO_InAppE11[i].SetActive(active);
                    }
                }
                else if ((int)item == 83)
                {
                    for (ObscuredInt i = (ObscuredInt)0; i < GO_InAppE12.Length; i++)
                    {
                        GO_InAppE12[i].SetActive(active);
                    }
                }
                break;
        }
    }
    #endregion
    /// <summary>
    /// Unity calls this when the component or its GameObject is destroyed. Each field below is set
    /// to null so the component no longer holds those objects, controllers or texts.
    /// </summary>
    void OnDestroy()
    {
        #region Singleton Release
        MyGameData = null;
        #endregion

        #region Sound Release
        SC_Sounds = null;
        #endregion

        #region GameObject Release
        GO_Panel = null;
        GO_Window = null;
        GO_Okay = null;
        GO_Restore = null;
        Txt_Restore = null;
        GO_Accept = null;
        #endregion

        #region GameController Release
        GC_Controller = null;
        IC_Controller = null;
        IBC_Controller = null;
        #endregion

        #region Texts Release
        // These loops run to the count fields, not to the array lengths, so each title and price
        // array must hold at least that many entries or indexing throws IndexOutOfRangeException.
        for (ObscuredInt i = 0; i < InAppACount; i++)
        {
            Txt_InAppATitle[i] = null;
            Txt_InAppAPrice[i] = null;
        }
        for (ObscuredInt i = 0; i < InAppBCount; i++)
        {
            Txt_InAppBTitle[i] = null;
            Txt_InAppBPrice[i] = null;
        }
        for (ObscuredInt i = 0; i < InAppCCount; i++)
        {
            Txt_InAppCTitle[i] = null;
            Txt_InAppCPrice[i] = null;
        }
        for (ObscuredInt i = 0; i < InAppDCount; i++)
        {
            Txt_InAppDTitle[i] = null;
            Txt_InAppDPrice[i] = null;
        }
        for (ObscuredInt i = 0; i < InAppECount; i++)
        {
            Txt_InAppETitle[i] = null;
            Txt_InAppEPrice[i] = null;
        }
        #endregion

        #region Images Release
        // The fixed bound of 5 matches the five tabs handled by SelectCategoryTab and
        // OpenItemBuyPopup, so Img_Category and GO_Contents need at least five elements.
        for (ObscuredInt i = 0; i < 5; i++)
        {
            Img_Category[i] = null;
            GO_Contents[i] = null;
        }
        SR_Contents = null;

        // Only the elements are cleared. The arrays themselves stay assigned, so Length can still
        // be read in each following loop.
        for (ObscuredInt i = 0; i < GO_InAppA0.Length; i++)
        {
            GO_InAppA0[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppA1.Length; i++)
        {
            GO_InAppA1[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppA2.Length; i++)
        {
            GO_InAppA2[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppA3.Length; i++)
        {
            GO_InAppA3[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppA4.Length; i++)
        {
            GO_InAppA4[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppA5.Length; i++)
        {
            GO_InAppA5[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppA6.Length; i++)
        {
            GO_InAppA6[i] = null;
        }
        // Category B arrays are cleared the same way, including those SetItemObjectsActive never
        // toggles, such as GO_InAppB1 and GO_InAppB8.
        for (ObscuredInt i = 0; i < GO_InAppB0.Length; i++)
        {
            GO_InAppB0[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppB1.Length; i++)
        {
            GO_InAppB1[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppB2.Length; i++)
        {
            GO_InAppB2[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppB3.Length; i++)
        {
            GO_InAppB3[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppB4.Length; i++)
        {
            GO_InAppB4[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppB5.Length; i++)
        {
            GO_InAppB5[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppB6.Length; i++)
        {
            GO_InAppB6[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppB7.Length; i++)
        {
            GO_InAppB7[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppB8.Length; i++)
        {
            GO_InAppB8[i] = null;
        }
        for (ObscuredInt i = 0; i < GO_InAppC0.Length; i++)
        {
            GO_InAppC0[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppC1.Length; i++)
        {
            GO_InAppC1[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppC2.Length; i++)
        {
            GO_InAppC2[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppC3.Length; i++)
        {
            GO_InAppC3[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppC4.Length; i++)
        {
            GO_InAppC4[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppC5.Length; i++)
        {
            GO_InAppC5[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppC6.Length; i++)
        {
            GO_InAppC6[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppC7.Length; i++)
        {
            GO_InAppC7[i] = null;
        }
        for (ObscuredInt i = 0; i < GO_InAppD0.Length; i++)
        {
            GO_InAppD0[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppD1.Length; i++)
        {
            GO_InAppD1[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppD2.Length; i++)
        {
            GO_InAppD2[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppD3.Length; i++)
        {
            GO_InAppD3[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppD4.Length; i++)
        {
            GO_InAppD4[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppD5.Length; i++)
        {
            GO_InAppD5[i] = null;
        }
        // The E loops start at GO_InAppE1; the shown code has no E0 array to clear.
        for (ObscuredInt i = 0; i < GO_InAppE1.Length; i++)
        {
            GO_InAppE1[i] = null;
        }
        for (ObscuredInt i = 0; i < GO_InAppE2.Length; i++)
        {
            GO_InAppE2[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppE3.Length; i++)
        {
            GO_InAppE3[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppE4.Length; i++)
        {
            GO_InAppE4[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppE5.Length; i++)
        {
            GO_InAppE5[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppE6.Length; i++)
        {
            GO_InAppE6[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppE7.Length; i++)
        {
            GO_InAppE7[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppE8.Length; i++)
        {
            GO_InAppE8[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppE9.Length; i++)
        {
            GO_InAppE9[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppE10.Length; i++)
        {
            GO_InAppE10[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppE11.Length; i++)
        {
            GO_InAppE11[i] = null;
        }

        for (ObscuredInt i = 0; i < GO_InAppE12.Length; i++)
        {
            GO_InAppE12[i] = null;
        }
        #endregion
    }

    #region IAP Listener
    private static void OnInitializeResult(bool success)
    {
    }
    #endregion
    /// <summary>
    /// Turns momentum back on for SR_Contents, so a released drag keeps scrolling the content that
    /// SelectCategoryTab last assigned.
    /// </summary>
    public void ResumeScrollInertia()
    {
        SR_Contents.inertia = true;
    }
    /// <summary>
    /// Switches the visible category tab. The current tab is updated first because selectedCategory
    /// still names the old one. Once it is overwritten, the same indexes point at the new tab.
    /// category must be a valid index into Img_Category and GO_Contents, which is 0 to 4 here.
    /// </summary>
    public void SelectCategoryTab(int category)
    {
        SC_Sounds.PlayClick();

        Img_Category[selectedCategory].sprite = categorySprites[61];
        GO_Contents[selectedCategory].SetActive(false);

        selectedCategory = category;

        Img_Category[selectedCategory].sprite = categorySprites[62];
        GO_Contents[selectedCategory].SetActive(true);

        // Points the ScrollRect at the new tab's content RectTransform, so drags scroll only the
        // list that is now visible. For example, calling with 2 while tab 0 is shown ends with
        // GO_Contents[2] as the scroll content.
        SR_Contents.content = GO_Contents[selectedCategory].GetComponent<RectTransform>();
    }
    /// <summary>
    /// Passes only the reason, as its enum member name from ToString. For example,
    /// PurchaseFailureReason.UserCancelled becomes the string "UserCancelled".
    /// </summary>
    public void ReportPurchaseFailure(Product product, PurchaseFailureReason failureReason)
    {
        IC_Controller.CBJPIMJLOJL(failureReason.ToString());
    }
    /// <summary>
    /// Setting Time.timeScale to 1 brings scaled time, and with it physics and time-based updates,
    /// back to normal speed. The popup flag in MyGameData is cleared before the window is hidden.
    /// </summary>
    public void HideShopWindow()
    {
        Time.timeScale = 1f;
        MyGameData.SetShowInAppPopup(false);
        GO_Window.SetActive(false);
    }

    #region Buttons
    /// <summary>
    /// Starts a store purchase for productId only when the store reports it is initialized and the
    /// product exists and is available to purchase. InitiatePurchase only begins the flow; Unity
    /// IAP reports the outcome later through the IStoreListener callbacks. An unknown id makes
    /// WithID return null, so the purchase is never started.
    /// </summary>
    public void StartProductPurchase(string productId)
    {
        // Any exception from the lookup or from InitiatePurchase is caught and dropped here. The
        // caller gets no return value or signal either way.
        try
        {
            if (IsInitialized())
            {
                Product product = m_StoreController.products.WithID(productId);
                if (product != null && product.availableToPurchase)
                {
                    m_StoreController.InitiatePurchase(product);
                }
            }
        }
        catch (System.Exception)
        {
        }
    }
    /// <summary>
    /// Stores index in selectedProduct, then opens the buy popup with the title text of that slot
    /// in the current tab. For example, with selectedCategory 1 and index 3, the popup receives
    /// Txt_InAppBTitle[3].text. index must be valid for that tab's title array. A selectedCategory
    /// outside 0 to 4 still stores index but opens nothing.
    /// </summary>
    public void OpenItemBuyPopup(int index)
    {
        selectedProduct = index;

        switch (selectedCategory)
        {
            case 0: IBC_Controller.ShowInapp(selectedCategory, Txt_InAppATitle[selectedProduct].text); break;
            case 1: IBC_Controller.ShowInapp(selectedCategory, Txt_InAppBTitle[selectedProduct].text); break;
            case 2: IBC_Controller.ShowInapp(selectedCategory, Txt_InAppCTitle[selectedProduct].text); break;
            case 3: IBC_Controller.ShowInapp(selectedCategory, Txt_InAppDTitle[selectedProduct].text); break;
            case 4: IBC_Controller.ShowInapp(selectedCategory, Txt_InAppETitle[selectedProduct].text); break;
        }
    }
    #endregion

    #region Purchase Class
    /// <summary>
    /// True when no store controller is held yet or when m_StoreExtensionProvider is set.
    /// </summary>
    bool IsStoreUnavailable() 
    {
        return m_StoreController == null || m_StoreExtensionProvider != null;
    }
    #endregion

    /// <summary>
    /// Records one item of a category in ObscuredPrefs under a key made of a fixed prefix plus the
    /// item number. For example, category 0 and item 3 write "Language3" as true. It also updates
    /// that category's flag array, runs a follow-up step and replaces the price label with
    /// BMBBFLHLOMG. The flag and text arrays come from InitializeShop, so this must run after it,
    /// and item must be a valid index into them.
    /// </summary>
    public void GPOGCDOKJMF(ObscuredInt category, ObscuredInt item)
    {
        string key = string.Empty;

        switch ((int)category)
        {
            // Category 2 sets its flag to true, while the other four categories set theirs to
            // false.
            case 0: key = "Language"; CJPPEMPJBJH[item] = false; break;
            case 1: key = "[ 말풍선 ]"; NLHAOJJLJFN[item] = false; break;
            case 2: key = "Image_Pet"; ABNKFPAKGIN[item] = true; break;
            case 3: key = "セッティング"; HBLDOAIGCAI[item] = false; break;
            case 4: key = "__screenshot__"; KPJABEGCHMI[item] = false; break;
        }

        ObscuredPrefs.SetBool(key + item.ToString(), true);
        // Save flushes the stored value at once instead of waiting for the application to quit, so
        // the record survives a crash right after the purchase.
        ObscuredPrefs.Save();

        // The first branch runs only for category 7 and item 0, and only when
        // PBLFNFJAOIG.IIOBKDJHDJI() returns false. It calls SetNoAds(false) and then
        // GC_Controller.NoAds(). Every other combination goes to GJKMKLFJLIB with false.
        if ((int)category == 7 && (int)item == 0 && !PBLFNFJAOIG.IIOBKDJHDJI())
        {
            PBLFNFJAOIG.SetNoAds(false);
            GC_Controller.NoAds();
        }
        else GJKMKLFJLIB(category, item, false);

        // Only categories 0 to 4 have price labels, and item indexes the label array of the same
        // letter.
        switch ((int)category)
        {
            case 0: Txt_InAppAPrice[item].text = BMBBFLHLOMG; break;
            case 1: Txt_InAppBPrice[item].text = BMBBFLHLOMG; break;
            case 2: Txt_InAppCPrice[item].text = BMBBFLHLOMG; break;
            case 3: Txt_InAppDPrice[item].text = BMBBFLHLOMG; break;
            case 4: Txt_InAppEPrice[item].text = BMBBFLHLOMG; break;
        }
    }

    /// <summary>
    /// Builds the shop's per-category state and then starts purchasing. It caches the singleton and
    /// loads every sprite under Resources/Images/. It sets the platform buttons, sizes the string
    /// and flag arrays from the title text counts, reads the stored flags and toggles objects for
    /// items whose check returns false.
    /// </summary>
    private void InitializeShop()
    {
        PBLFNFJAOIG = Singleton.instance;

        KENAJDFEONN = Resources.LoadAll<Sprite>("Images/");

        // When GetMarket() is above Market.Editor in enum order, the method returns here. None of
        // the arrays below are then created by this call, and InitializePurchasing is not reached.
        if (PBLFNFJAOIG.GetMarket() > Market.Editor) return;

        // Non-Android platforms show the restore and accept buttons, while Android only hides
        // GO_Okay.
        if (PBLFNFJAOIG.CMJCGPPJDHN() != Platform.Android)
        {
            GO_Restore.SetActive(true);
            GO_Accept.SetActive(true);
        }
        else GO_Okay.SetActive(false);

        // Each count equals the number of title texts in its category. The string and flag arrays
        // below use these counts, so they line up index for index with the UI.
        PFODFGCOGHP = (ObscuredInt)Txt_InAppATitle.Length;
        LMGMCCHLIHE = (ObscuredInt)Txt_InAppBTitle.Length;
        PEHCHOHAPMF = (ObscuredInt)Txt_InAppCTitle.Length;
        JAFBFONEPBL = (ObscuredInt)Txt_InAppDTitle.Length;
        GHBCBHOHKJG = (ObscuredInt)Txt_InAppETitle.Length;

        IPCMAECGAJJ = new string[PFODFGCOGHP];
        MIIPOCINJOJ = new string[LMGMCCHLIHE];
        PILOGFFDPAN = new string[PEHCHOHAPMF];
        EKHHAJDFFFJ = new string[JAFBFONEPBL];
        LJJOGOMIPHK = new string[GHBCBHOHKJG];

        for (ObscuredInt i = (ObscuredInt)0; i < PFODFGCOGHP; i++)
        {
            IPCMAECGAJJ[i] = "If you save current data to selected slot, the slot will show the contents that are currently decorated.\n" + i.ToString();
        }

        // Loops starting at 1 leave index 0 null. With 4 B titles, MIIPOCINJOJ holds null,
        // "Share1", "Share2" and "Share3".
        for (ObscuredInt i = (ObscuredInt)1; i < LMGMCCHLIHE; i++)
        {
            MIIPOCINJOJ[i] = "Share" + i.ToString();
        }

        for (ObscuredInt i = (ObscuredInt)1; i < PEHCHOHAPMF; i++)
        {
            PILOGFFDPAN[i] = "ImagesAni/E/" + i.ToString();
        }

        for (ObscuredInt i = (ObscuredInt)0; i < JAFBFONEPBL; i++)
        {
            EKHHAJDFFFJ[i] = "흑과백" + i.ToString();
        }

        for (ObscuredInt i = (ObscuredInt)1; i < GHBCBHOHKJG; i++)
        {
            LJJOGOMIPHK[i] = "Rabbit" + i.ToString();
        }

        CJPPEMPJBJH = new ObscuredBool[PFODFGCOGHP];
        NLHAOJJLJFN = new ObscuredBool[LMGMCCHLIHE];
        ABNKFPAKGIN = new ObscuredBool[PEHCHOHAPMF];
        HBLDOAIGCAI = new ObscuredBool[JAFBFONEPBL];
        KPJABEGCHMI = new ObscuredBool[GHBCBHOHKJG];

        // Each flag is read from ObscuredPrefs under its fixed prefix plus the index. A missing
        // key gives the default passed in, which is false for these first four arrays.
        for (ObscuredInt i = (ObscuredInt)1; i < PFODFGCOGHP; i++)
        {
            CJPPEMPJBJH[i] = ObscuredPrefs.GetBool("개나리" + i.ToString(), false);
        }

        for (ObscuredInt i = (ObscuredInt)1; i < LMGMCCHLIHE; i++)
        {
            NLHAOJJLJFN[i] = ObscuredPrefs.GetBool("호환성 문제로 2.0.0 이전 버전의 세이브 파일들은 모두 삭제되는 점 양해바랍니다.\n\n게임 내 튜토리얼을 꼭 읽어 주세요." + i.ToString(), false);
        }

        for (ObscuredInt i = (ObscuredInt)0; i < PEHCHOHAPMF; i++)
        {
            ABNKFPAKGIN[i] = ObscuredPrefs.GetBool("InAppD" + i.ToString(), false);
        }

        for (ObscuredInt i = (ObscuredInt)0; i < JAFBFONEPBL; i++)
        {
            HBLDOAIGCAI[i] = ObscuredPrefs.GetBool("모든 동물을 삭제하겠습니까?" + i.ToString(), false);
        }

        for (ObscuredInt i = (ObscuredInt)0; i < GHBCBHOHKJG; i++)
        {
            // This array alone defaults to true, so an item without a stored value counts as set.
            KPJABEGCHMI[i] = ObscuredPrefs.GetBool("★ v.2.0.0アップデート\n\n1. 顔のパーツカテゴリー分離（眉、目、口）\n2. 髪・肌の色切り替え機能\n3. 翼、ペットカテゴリーの追加\n" + i.ToString(), true);
        }

        // Each loop asks EJCPODIKJOL or FGCFJJPJLMA about an item and calls a toggling method only
        // when the answer is false. The category passed to the toggle is not the one checked; this
        // first loop checks 0 and toggles 1.
        for (ObscuredInt i = (ObscuredInt)1; i < PFODFGCOGHP; i++)
        {
            if (!EJCPODIKJOL((ObscuredInt)0, i))
            {
                ANPOFICPLJF((ObscuredInt)1, i, true);
            }
        }

        for (ObscuredInt i = (ObscuredInt)1; i < LMGMCCHLIHE; i++)
        {
            if (!FGCFJJPJLMA((ObscuredInt)1, i))
            {
                CIHMGELNFIO((ObscuredInt)0, i, true);
            }
        }

        for (ObscuredInt i = (ObscuredInt)1; i < PEHCHOHAPMF; i++)
        {
            if (!EJCPODIKJOL((ObscuredInt)5, i))
            {
                SetItemObjectsActive((ObscuredInt)6, i, true);
            }
        }

        for (ObscuredInt i = (ObscuredInt)1; i < JAFBFONEPBL; i++)
        {
            if (!FGCFJJPJLMA((ObscuredInt)2, i))
            {
                ANPOFICPLJF((ObscuredInt)4, i, false);
            }
        }

        for (ObscuredInt i = (ObscuredInt)1; i < GHBCBHOHKJG; i++)
        {
            if (!EJCPODIKJOL((ObscuredInt)1, i))
            {
                GJKMKLFJLIB((ObscuredInt)7, i, false);
            }
        }

        // Runs last, after every array above exists, and only when the early market return was not
        // taken.
        InitializePurchasing();
    }
}
