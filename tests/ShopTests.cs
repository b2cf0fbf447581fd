// Shop: open, prices, tabs, the buy popup, an unpaid purchase, restore and close; then the owned and (test-set) paid
// branches: only a paid purchase marks an item owned.
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class ShopTests : Harness
	{
		/// <summary>
		/// Tab n holds the items lettered 'A' + n, so Buy(4, 0) is E0. The counts give 7 + 9 + 8 +
		/// 6 + 13 = 43 price labels.
		/// </summary>
		static readonly (char letter, int count)[] Products = { ('A', 7), ('B', 9), ('C', 8), ('D', 6), ('E', 13) };

		/// <summary>From the start into the game, then the shop.</summary>
		string OpenShop()
		{
			// Returns everything printed on the way, so callers can search it for banner lines.
			return ToGame() + Run("click GameController OnClickInApp", "wait 0.5");
		}

		/// <summary>Taps item i of the tab and confirms in the buy popup; the store answers on a later frame.</summary>
		string Buy(int tab, int i)
		{
			return Run("click GO_WindowInApp OnClickCategory " + tab, "click GO_WindowInApp OnClickInApp " + i,
				"click GO_WindowInAppBuy OnClickBuyInapp", "wait 1");
		}

		[Fact]
		public void ShopOpensListsPricesSwitchesTabsAndAnUnpaidPurchaseFails()
		{
			OpenShop();
			// The open shop pauses the game.
			Assert.Equal(0f, Time.timeScale);
			Assert.True(Find("GO_WindowInApp").activeSelf);
			Assert.Equal("No Ads", Text("Txt_InAppE0Title"));
			Assert.Equal("Restore Purchase", Text("Txt_Restore"));
			foreach ((char letter, int count) in Products)
				for (int i = 0; i < count; i++)
					Assert.Equal("$0.99", Text("Txt_InApp" + letter + i + "Price"));

			var shop = Find("GO_WindowInApp").GetComponent<InAppController>();
			// The tabs are visited out of order, so each switch starts from a different previous
			// tab. Exactly one content and one "ui_62" highlight may be active; a missing sprite
			// counts as not highlighted.
			foreach (int tab in new[] { 2, 4, 0, 3, 1 })
			{
				Run("click GO_WindowInApp OnClickCategory " + tab);
				for (int t = 0; t < 5; t++)
				{
					Assert.Equal(t == tab, shop.GO_Contents[t].activeSelf);
					Assert.Equal(t == tab, shop.Img_Category[t].sprite?.name == "ui_62");
				}
			}
			Run("click GO_WindowInApp OnClickInApp 3", "wait 0.1");
			Assert.True(Find("GO_WindowInAppBuy").activeSelf);
			Assert.Equal("Square : Top\n\nWould you like to buy?", Text("Txt_Inapp"));
			Run("click GO_WindowInAppBuy OnClickClose", "wait 1");
			Assert.False(Find("GO_WindowInAppBuy").activeSelf);
			// Escape closes the buy popup without buying and without an info window.
			Run("click GO_WindowInApp OnClickInApp 3", "key Escape", "wait 1");
			Assert.False(Find("GO_WindowInAppBuy").activeSelf);
			Assert.False(Find("GO_WindowInfo").activeSelf);

			Run("click GO_WindowInApp OnClickInApp 3", "click GO_WindowInAppBuy OnClickBuyInapp", "wait 1");
			Assert.True(Find("GO_WindowInfo").activeSelf);
			Assert.Equal("Failed to purchase.\n\nPaymentDeclined", Text("Txt_Info"));
			// A declined purchase leaves the price and the owned marker unchanged.
			Assert.Equal("$0.99", Text("Txt_InAppB3Price"));
			Assert.False(Find("GO_InAppB3").activeSelf);
			Run("click GO_WindowInfo OnClickClose", "wait 1");

			// Restore is offered to Apple platforms only: on this desktop the click finds nothing and says nothing.
			Run("click GO_WindowInApp OnclickAppleRestoreProduct", "wait 1");
			Assert.False(Find("GO_WindowInfo").activeSelf);
			Run("click GO_WindowInApp OnClickClose", "wait 1");
			Assert.False(Find("GO_WindowInApp").activeSelf);
			Assert.Equal(1f, Time.timeScale);
		}

		[Fact]
		public void AnOwnedItemShowsPurchasedIsUnlockedAndIsNotSoldAgain()
		{
			// Ownership is set before the shop opens, because the labels are read from it on
			// opening.
			ObscuredPrefs.SetBool("InAppC2", true);
			OpenShop();
			Assert.Equal("Purchased", Text("Txt_InAppC2Price"));
			Assert.Equal("$0.99", Text("Txt_InAppC1Price"));
			Assert.True(Find("GO_InAppC2").activeSelf);
			Assert.False(Find("GO_InAppC1").activeSelf);

			Buy(2, 2);
			Assert.Equal("It is already purchased item.", Text("Txt_Info"));
		}

		[Fact]
		public void APaidPurchaseIsRecordedSurvivesARestartAndNoAdsHidesTheBanner()
		{
			// The flag is static, so finally resets it and later tests see declined purchases
			// again.
			StandInStore.PurchasesSucceed = true;
			try
			{
				OpenShop();
				float buttonY = Find("GO_ButtonInapp").transform.localPosition.y;
				Assert.Contains("Banner: hidden", Buy(4, 0));
				Assert.True(Singleton.instance.GetNoAds());
				// Buying No Ads moves the shop button up by 100 in local y.
				Assert.Equal(buttonY + 100, Find("GO_ButtonInapp").transform.localPosition.y);
				Assert.Equal("Purchased", Text("Txt_InAppE0Price"));
				Buy(3, 1);
				Assert.Equal("Purchased", Text("Txt_InAppD1Price"));
				Assert.True(Find("GO_InAppD1").activeSelf);
				Assert.False(Find("GO_WindowInfo").activeSelf);
			}
			finally
			{
				StandInStore.PurchasesSucceed = false;
			}

			// The restart shows that the purchases persist through saved prefs, not just in
			// memory.
			Restart();
			string printed = OpenShop();
			Assert.DoesNotContain("Banner: shown", printed);
			Assert.Equal("Purchased", Text("Txt_InAppE0Price"));
			Assert.Equal("Purchased", Text("Txt_InAppD1Price"));
			Assert.Equal("$0.99", Text("Txt_InAppD2Price"));
			Assert.True(Find("GO_InAppD1").activeSelf);
			Buy(3, 1);
			Assert.Equal("It is already purchased item.", Text("Txt_Info"));
		}
	}
}
