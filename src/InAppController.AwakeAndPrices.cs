/*
 * Sets up the in-app store and keeps its screen in step with it. Awake checks the market value,
 * builds product ids and owned flags for five categories, syncs achievements and only then starts
 * purchasing. Prices and tab switching are handled by the public methods. Purchase flags are read
 * before the achievement loops, and InitializePurchasing runs last.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public partial class InAppController : MonoBehaviour, IStoreListener
{
	void Awake() 
	{
		Singleton = Singleton.instance;
		Sprites = Resources.LoadAll<Sprite>("UI/UI");

		// For market values above 2, Awake returns here, so no arrays are built and purchasing is
		// never initialized.
		if((int)Singleton.GetMarket() > 2)
			return;

		// Market 2 keeps Restore and Accept and hides Okay; every other value up to 2 does the
		// reverse.
		if((int)Singleton.GetMarket() != 2)
		{
			GO_Restore.SetActive(false);
			GO_Accept.SetActive(false);
		}
		else
			GO_Okay.SetActive(false);

		// Each category's item count comes from the length of its title label array, so adding a
		// title label adds a product id and a saved flag.
		Length_Apparels = Txt_InAppATitle.Length;
		Length_Wings = Txt_InAppBTitle.Length;
		Length_Pets = Txt_InAppCTitle.Length;
		Length_Background = Txt_InAppDTitle.Length;
		Length_Misc = Txt_InAppETitle.Length;

		string_Apparels = new string[Length_Apparels];
		string_Wings = new string[Length_Wings];
		string_Pets = new string[Length_Pets];
		string_Background = new string[Length_Background];
		string_Misc = new string[Length_Misc];

		for(int i=0; i<Length_Apparels; i++)
		{
			// Letters a to e follow category indices 0 to 4 and prefs keys InAppA to InAppE;
			// apparel item 2 gets "syveria.pastel.a2".
			string_Apparels[i] = "syveria.pastel.a" + i;
		}

		for(int i=0; i<Length_Wings; i++)
		{
			string_Wings[i] = "syveria.pastel.b" + i;
		}

		for(int i=0; i<Length_Pets; i++)
		{
			string_Pets[i] = "syveria.pastel.c" + i;
		}

		for(int i=0; i<Length_Background; i++)
		{
			string_Background[i] = "syveria.pastel.d" + i;
		}

		for(int i=0; i<Length_Misc; i++)
		{
			string_Misc[i] = "syveria.pastel.e" + i;
		}

		// Flags come from ObscuredPrefs keys such as "InAppB3" for wing item 3 and default to
		// false when no key exists.
		Bool_Apparels = new ObscuredBool[Length_Apparels];
		Bool_Wings = new ObscuredBool[Length_Wings];
		Bool_Pets = new ObscuredBool[Length_Pets];
		Bool_Background = new ObscuredBool[Length_Background];
		Bool_Misc = new ObscuredBool[Length_Misc];

		for(int i=0; i<Length_Apparels; i++)
		{
			Bool_Apparels[i] = ObscuredPrefs.GetBool("InAppA" + i, false);
		}

		for(int i=0; i<Length_Wings; i++)
		{
			Bool_Wings[i] = ObscuredPrefs.GetBool("InAppB" + i, false);
		}

		for(int i=0; i<Length_Pets; i++)
		{
			Bool_Pets[i] = ObscuredPrefs.GetBool("InAppC" + i, false);
		}

		for(int i=0; i<Length_Background; i++)
		{
			Bool_Background[i] = ObscuredPrefs.GetBool("InAppD" + i, false);
		}

		for(int i=0; i<Length_Misc; i++)
		{
			Bool_Misc[i] = ObscuredPrefs.GetBool("InAppE" + i, false);
		}

		for(int i=0; i<Length_Apparels; i++)
		{
			// SetAchievements(category, i, false) runs only when GameCenter_SetAchievements
			// returns false for that item; categories 0 to 4 follow the order above.
			if(!GameCenter_SetAchievements(0, i))
			{
				SetAchievements(0, i, false);
			}
		}

		for(int i=0; i<Length_Wings; i++)
		{
			if(!GameCenter_SetAchievements(1, i))
			{
				SetAchievements(1, i, false);
			}
		}

		for(int i=0; i<Length_Pets; i++)
		{
			if(!GameCenter_SetAchievements(2, i))
			{
				SetAchievements(2, i, false);
			}
		}

		for(int i=0; i<Length_Background; i++)
		{
			if(!GameCenter_SetAchievements(3, i))
			{
				SetAchievements(3, i, false);
			}
		}

		for(int i=0; i<Length_Misc; i++)
		{
			if(!GameCenter_SetAchievements(4, i))
			{
				SetAchievements(4, i, false);
			}
		}

		InitializePurchasing();
	}

	/// <summary>
	/// Does nothing when the store is not initialized, the id is unknown or the product is
	/// unavailable, and any exception is caught here, so the caller gets no result either way.
	/// </summary>
	public void BuyProductByID(string productId)
	{
		try
		{
			if(IsInitialized())
			{
				Product product = m_StoreController.products.WithID(productId);

				if(product != null && product.availableToPurchase)
				{
					m_StoreController.InitiatePurchase(product);
				}
				else
				{ }
			}
			else
			{ }
		}
		catch (Exception)
		{}
	}

	/// <summary>
	/// Uses the InAppXCount and productIdsX fields rather than the arrays built in Awake. The
	/// WithID result is used directly, so every id must exist in the initialized store controller.
	/// </summary>
	public void UpdatePurchase()
	{
		for(int i=0; i<InAppACount; i++)
		{
			if(!IsPurchased(0, i))
				Txt_InAppAPrice[i].text = m_StoreController.products.WithID(productIdsA[i]).metadata.localizedPriceString + "";
			else
				Txt_InAppAPrice[i].text = PurchasedText;
		}

		for(int i=0; i<InAppBCount; i++)
		{
			if(!IsPurchased(1, i))
				Txt_InAppBPrice[i].text = m_StoreController.products.WithID(productIdsB[i]).metadata.localizedPriceString + "";
			else
				Txt_InAppBPrice[i].text = PurchasedText;
		}

		for(int i=0; i<InAppCCount; i++)
		{
			if(!IsPurchased(2, i))
				Txt_InAppCPrice[i].text = m_StoreController.products.WithID(productIdsC[i]).metadata.localizedPriceString + "";
			else
				Txt_InAppCPrice[i].text = PurchasedText;
		}

		for(int i=0; i<InAppDCount; i++)
		{
			if(!IsPurchased(3, i))
				Txt_InAppDPrice[i].text = m_StoreController.products.WithID(productIdsD[i]).metadata.localizedPriceString + "";
			else
				Txt_InAppDPrice[i].text = PurchasedText;
		}

		for(int i=0; i<InAppECount; i++)
		{
			if(!IsPurchased(4, i))
				Txt_InAppEPrice[i].text = m_StoreController.products.WithID(productIdsE[i]).metadata.localizedPriceString + "";
			else
				Txt_InAppEPrice[i].text = PurchasedText;
		}
	}

	public void ButtonIndex(int index)
	{
		SC_Sounds.PlayClick();

		// The previous tab is reset before selectedCategory changes; index must be valid for both
		// Img_Category and GO_Contents.
		Img_Category[selectedCategory].sprite = categorySprites[35];
		GO_Contents[selectedCategory].SetActive(false);

		selectedCategory = index;
		// Sprite 35 marks the tab being left and sprite 13 marks the chosen one.
		Img_Category[selectedCategory].sprite = categorySprites[13];
		GO_Contents[selectedCategory].SetActive(true);
		// Points the scroll rect at the newly shown panel, so scrolling moves that category's
		// contents.
		SR_Contents.content = GO_Contents[selectedCategory].GetComponent<RectTransform>();
	}
}
