using CodeStage.AntiCheat.ObscuredTypes;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Security;

#if UNITY_IOS
using UnityEngine.iOS;
#endif

using System;

public partial class InAppController : MonoBehaviour, IStoreListener
{
    private string PurchasedText = string.Empty;
    private ObscuredInt InAppACount = 0;
    private ObscuredInt InAppBCount = 0;
    private ObscuredInt InAppCCount = 0;
    private ObscuredInt InAppDCount = 0;
    private ObscuredInt InAppECount = 0;

    void UpdateLanguage()
    {
        if (GlobalData.GetLanguage() == Language.KR)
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
        else if (GlobalData.GetLanguage() == Language.JP)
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

        if (GlobalData.GetLanguage() == Language.KR)
        {
            PurchasedText = "구매완료";
            Txt_Restore.text = "구매내역 복구";
        }
        else if (GlobalData.GetLanguage() == Language.JP)
        {
            PurchasedText = "購入完了";
            Txt_Restore.text = "購入履歴の回復";
        }
        else
        {
            PurchasedText = "Purchased";
            Txt_Restore.text = "Restore Purchase";
        }

        for (int i = 0; i < InAppACount; ++i)
        {
            if (IsPurchased(0, i))
            {
                Txt_InAppAPrice[i].text = PurchasedText;
            }
        }

        for (int i = 0; i < InAppBCount; ++i)
        {
            if (IsPurchased(1, i))
            {
                Txt_InAppBPrice[i].text = PurchasedText;
            }
        }

        for (int i = 0; i < InAppCCount; ++i)
        {
            if (IsPurchased(2, i))
            {
                Txt_InAppCPrice[i].text = PurchasedText;
            }
        }

        for (int i = 0; i < InAppDCount; ++i)
        {
            if (IsPurchased(3, i))
            {
                Txt_InAppDPrice[i].text = PurchasedText;
            }
        }

        for (int i = 0; i < InAppECount; ++i)
        {
            if (IsPurchased(4, i))
            {
                Txt_InAppEPrice[i].text = PurchasedText;
            }
        }
    }

    public void HideInappPopup()
    {
        SC_Sounds.PlayClick();

        GO_Window.transform.DOScale(Vector3.zero, 0.4f).SetEase(Ease.InBack).SetUpdate(true);

        GO_Window.GetComponent<Image>().DOFade(0f, 0.4f).SetEase(Ease.Linear).OnComplete(CallbackShowOff).SetUpdate(true);
    }

    public void UpdatePanel()
    {
        switch (SelectedCategory)
        {
            case 0:
                if (IsItemPurchased(SelectedCategory, SelectedIndex) == true)
                {
                    IC_Controller.ShowAlreadyPurchased();
                }
                else
                {
                    StartPurchase(ProductIDsA[SelectedIndex]);
                }
                break;
            case 1:
                if (IsPurchased(SelectedCategory, SelectedIndex) == true)
                {
                    IC_Controller.ShowPurchasedNotice();
                }
                else
                {
                    StartPurchase(ProductIDsB[SelectedIndex]);
                }
                break;
            case 2:
                if (IsItemPurchased(SelectedCategory, SelectedIndex) == true)
                {
                    IC_Controller.ShowOwnedMessage();
                }
                else
                {
                    StartPurchase(ProductIDsC[SelectedIndex]);
                }
                break;
            case 3:
                if (IsItemPurchased(SelectedCategory, SelectedIndex) == true)
                {
                    IC_Controller.ShowOwnedMessage();
                }
                else
                {
                    PurchaseProductID(ProductIDsD[SelectedIndex]);
                }
                break;
            case 4:
                if (IsItemPurchased(SelectedCategory, SelectedIndex) == true)
                {
                    IC_Controller.ShowAlreadyPurchased();
                }
                else
                {
                    BuyProductID(ProductIDsE[SelectedIndex]);
                }
                break;
        }
    }

    public void PurchaseProductID(string productId)
    {
        try
        {
            if (IsInitialized() == true)
            {
                Product product = m_StoreController.products.WithID(productId);
                if (product != null && product.availableToPurchase)
                {
                    m_StoreController.InitiatePurchase(product);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    void SetInApp(string ProductName)
    {
        ProductName = ProductName.Replace("syveria.pastel.", string.Empty);
        int numberIndex = 0;
        int.TryParse(ProductName.Substring(1, (ProductName.Length - 1)), out numberIndex);

        int ProductNum = 0;
        if (ProductName.Substring(0, 1) == "a")
        {
            ProductNum = 0;
        }
        else if (ProductName.Substring(0, 1) == "b")
        {
            ProductNum = 1;
        }
        else if (ProductName.Substring(0, 1) == "c")
        {
            ProductNum = 2;
        }
        else if (ProductName.Substring(0, 1) == "d")
        {
            ProductNum = 3;
        }
        else if (ProductName.Substring(0, 1) == "e")
        {
            ProductNum = 4;
        }

        SetInApp(ProductNum, numberIndex);
    }

    ObscuredBool IsPurchased(ObscuredInt category, ObscuredInt index)
    {
        if (category == 1)
        {
            return PurchasedB[(int)index];
        }
        else if (category == 2)
        {
            return PurchasedC[(int)index];
        }
        else if (category == 3)
        {
            return PurchasedD[(int)index];
        }
        else if (category == 4)
        {
            return PurchasedE[(int)index];
        }

        return PurchasedA[(int)index];
    }

    void ResetPanel()
    {
        GO_Panel.SetActive(false);

        UpdateLanguage();

        SR_Contents.inertia = true;
    }

    void CloseInapp()
    {
        GO_Panel.SetActive(false);
    }

    public void ShowBuyPopup(int index)
    {
        selectedProduct = index;
        switch (selectedCategory)
        {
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

    void CheckBackKey()
    {
        if (GlobalData.GetShowInAppPopup() &&
            !GlobalData.GetShowInAppBuyPopup() &&
            !GlobalData.GetShowInfoPopup())
        {
            if (Input.GetKeyDown(KeyCode.LeftBracket))
            {
                OnClickClose();
            }
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Get a reference to the Purchasing system
        m_StoreController = controller;

        // Get a reference to the Apple-specific Purchasing Extensions subsystem
        m_StoreExtensionProvider = extensions;

        UpdatePurchase();
    }

    public void HandlePurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        IC_Controller.ShowPurchaseFailed(failureReason.ToString());
    }

    public void HideWindow()
    {
        Time.timeScale = 1f;
        GlobalData.SetShowInAppPopup(false);

        GO_Window.SetActive(false);
    }

    bool IsStoreMissing()
    {
        return (m_StoreController == null || m_StoreExtensionProvider != null);
    }

    public void OnClickClose()
    {
        SC_Sounds.PlayClick();

        GO_Window.transform.DOScale(Vector3.zero, 0.4f).SetEase(Ease.InBack).SetUpdate(true);

        GO_Window.GetComponent<Image>().DOFade(0f, 0.4f).SetEase(Ease.Linear).OnComplete(CallbackShowOff).SetUpdate(true);
    }

    public void SetupStoreProducts()
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized())
        {
            // ... we are done here.
            return;
        }

        // Create a builder, first passing in a suite of Unity provided stores.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        // Add a product to sell / restore by way of its identifier, associating the general identifier
        // with its store-specific identifiers.
        for (int i = 0; i < InAppACount; ++i)
        {
            builder.AddProduct(productIdsA[i], ProductType.Consumable);
        }

        for (int i = 0; i < InAppBCount; ++i)
        {
            builder.AddProduct(productIdsB[i], ProductType.NonConsumable);
        }

        for (int i = 0; i < InAppCCount; ++i)
        {
            builder.AddProduct(productIdsC[i], ProductType.Consumable);
        }

        for (int i = 1; i < InAppDCount; ++i)
        {
            builder.AddProduct(productIdsD[i], ProductType.Consumable);
        }

        for (int i = 0; i < InAppECount; i++)
        {
            builder.AddProduct(productIdsE[i], ProductType.NonConsumable);
        }

        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
        // and this class' instance. Expect a response either in IStoreListener.OnInitialized or in IStoreListener.OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }

    public void HandleInitializeFailed(InitializationFailureReason error)
    {
    }

    bool IsStoreNotReady()
    {
        return (m_StoreController == null || m_StoreExtensionProvider == null);
    }

    ObscuredBool IsItemPurchased(ObscuredInt category, ObscuredInt index)
    {
        if (category == 1)
        {
            return PurchasedB[(int)index];
        }
        else if (category == 2)
        {
            return PurchasedC[(int)index];
        }
        else if (category == 3)
        {
            return PurchasedD[(int)index];
        }
        else if (category == 4)
        {
            return PurchasedE[(int)index];
        }

        return PurchasedA[(int)index];
    }

    public void CallbackShowOff()
    {
        Time.timeScale = 1f;
        GlobalData.SetShowInAppPopup(false);

        GO_Window.SetActive(false);
    }

    public void InitiateProductPurchase(string productId)
    {
        try
        {
            if (IsInitialized() == true)
            {
                Product product = m_StoreController.products.WithID(productId);
                if (product != null && product.availableToPurchase)
                {
                    m_StoreController.InitiatePurchase(product);
                }
            }
        }
        catch (Exception)
        {
        }
    }

    bool CheckStoreState()
    {
        return (m_StoreController == null || m_StoreExtensionProvider != null);
    }

    public void UnlockInApp(ObscuredInt category, ObscuredInt itemIndex)
    {
        string prefix = string.Empty;

        if ((int)category == 0)
        {
            prefix = "0";
            PurchasedA[(int)itemIndex] = false;
        }
        else if ((int)category == 1)
        {
            prefix = "★ v.2.0.0アップデート\n\n1. 顔のパーツカテゴリー分離（眉、目、口）\n2. 髪・肌の色切り替え機能\n3. 翼、ペットカテゴリーの追加\n";
            PurchasedB[(int)itemIndex] = false;
        }
        else if ((int)category == 2)
        {
            prefix = "アプリ内での購入を復元しました。";
            PurchasedC[(int)itemIndex] = true;
        }
        else if ((int)category == 3)
        {
            prefix = "Failed to make a movie file.\n\nPlease try again later.";
            PurchasedD[(int)itemIndex] = false;
        }
        else if ((int)category == 4)
        {
            prefix = "互換性の問題のためv.2.0.0前のセーブ・ロードの保存ファイルは削除されます。ご了承ください。\n\nゲーム内のチュートリアルをお読みください。";
            PurchasedE[(int)itemIndex] = false;
        }

        ObscuredPrefs.SetBool(prefix + itemIndex.ToString(), true);
        ObscuredPrefs.Save();

        if ((int)category == 8 && (int)itemIndex == 0 && !GlobalData.GetNoAds())
        {
            GlobalData.SetNoAds(true);
            GC_Controller.NoAds();
        }
        else
        {
            GetInAppProduct(category, itemIndex, true);
        }

        if ((int)category == 0)
        {
            Txt_InAppAPrice[(int)itemIndex].text = PurchasedText;
        }
        else if ((int)category == 1)
        {
            Txt_InAppBPrice[(int)itemIndex].text = PurchasedText;
        }
        else if ((int)category == 2)
        {
            Txt_InAppCPrice[(int)itemIndex].text = PurchasedText;
        }
        else if ((int)category == 3)
        {
            Txt_InAppDPrice[(int)itemIndex].text = PurchasedText;
        }
        else if ((int)category == 4)
        {
            Txt_InAppEPrice[(int)itemIndex].text = PurchasedText;
        }
    }

    public PurchaseProcessingResult CheckReceipt(PurchaseEventArgs args)
    {
        bool validPurchase = false;
        var validator = new CrossPlatformValidator(
            GooglePlayTangle.Data(),
            AppleTangle.Data(),
            Application.identifier
        );

        try
        {
            var result = validator.Validate(args.purchasedProduct.receipt);
        }
        catch (IAPSecurityException)
        {
            validPurchase = false;
        }

        if (validPurchase == true)
        {
            SetInApp(args.purchasedProduct.definition.id.ToString());
        }

        return PurchaseProcessingResult.Complete;
    }

    public void BuyProduct()
    {
        switch (SelectedCategory)
        {
            case 0:
                if (IsPurchased(SelectedCategory, SelectedIndex) == true)
                {
                    IC_Controller.InappPurchased();
                }
                else
                {
                    BuyProductID(ProductIDsA[SelectedIndex]);
                }
                break;
            case 1:
                if (IsPurchased(SelectedCategory, SelectedIndex) == true)
                {
                    IC_Controller.InappPurchased();
                }
                else
                {
                    BuyProductID(ProductIDsB[SelectedIndex]);
                }
                break;
            case 2:
                if (IsPurchased(SelectedCategory, SelectedIndex) == true)
                {
                    IC_Controller.InappPurchased();
                }
                else
                {
                    BuyProductID(ProductIDsC[SelectedIndex]);
                }
                break;
            case 3:
                if (IsPurchased(SelectedCategory, SelectedIndex) == true)
                {
                    IC_Controller.InappPurchased();
                }
                else
                {
                    BuyProductID(ProductIDsD[SelectedIndex]);
                }
                break;
            case 4:
                if (IsPurchased(SelectedCategory, SelectedIndex) == true)
                {
                    IC_Controller.InappPurchased();
                }
                else
                {
                    BuyProductID(ProductIDsE[SelectedIndex]);
                }
                break;
        }
    }

    public void EnableInertia()
    {
        SR_Contents.inertia = true;
    }

    public void ConfigureProducts()
    {
        if (IsInitialized() == true)
        {
            return;
        }

        // Create a builder, first passing in a suite of Unity provided stores.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        // Add a product to sell / restore by way of its identifier, associating the general identifier
        // with its store-specific identifiers.
        for (int i = 0; i < InAppACount; ++i)
        {
            builder.AddProduct(productIdsA[i], ProductType.NonConsumable);
        }

        for (int i = 0; i < InAppBCount; ++i)
        {
            builder.AddProduct(productIdsB[i], ProductType.Consumable);
        }

        for (int i = 1; i < InAppCCount; ++i)
        {
            builder.AddProduct(productIdsC[i], ProductType.NonConsumable);
        }

        for (int i = 0; i < InAppDCount; ++i)
        {
            builder.AddProduct(productIdsD[i], ProductType.NonConsumable);
        }

        for (int i = 1; i < InAppECount; i++) // 0 번은 넣지 알아야 한다
        {
            builder.AddProduct(productIdsE[i], ProductType.NonConsumable);
        }

        // Kick off the remainder of the set-up with an asynchrounous call, passing the configuration 
        // and this class' instance. Expect a response either in IStoreListener.OnInitialized or in IStoreListener.OnInitializeFailed.
        UnityPurchasing.Initialize(this, builder);
    }

    public void ShowWindow()
    {
        Time.timeScale = 0f;
        GlobalData.SetShowInAppPopup(true);

        GO_Window.SetActive(true);
    }

    public void DisableInertia()
    {
        SR_Contents.inertia = false;
    }
}
