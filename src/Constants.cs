// Constant classes the scripts compare with Singleton's ObscuredInt values (static classes of const int).
// Languages as Singleton.fInit and SettingController save them: English 0, Japanese 1, Korean 2.
// Markets as Singleton.GetMarket reports them: One Store 1, App Store 2 (GameController OnClickOtherGames opens the
// App Store for 2, and the callers skip the Android plugin there; Singleton calls it SAMSUNG_MARKET).

public static class Language
{
	public const int US = 0, JP = 1, KR = 2;
}

public static class AndroidMarket
{
	public const int GOOGLE_MARKET = 0, SAMSUNG_MARKET = 2;
}

public static class Market
{
	// The highest market the shop is set up for (InAppController.AwakeAndPrices Awake stops above 2).
	public const int Editor = 2;
}

// Market 2, the App Store one: pictures and movies go to an album there, not to a folder (InfoController).
public static class MarketType
{
	public const int GooglePlay = 0, AppStore = 2;
}

// The market value the shop copies compare with to pick the restore or the okay button (InAppController.AwakeAndPrices Awake: 2).
public static class Platform
{
	public const int Android = 2;
}

// The multi-item kinds InfoController.DeleteAllItems(0..4) names: EtcFront, EtcBack, Pet, SpeechBubble, Font.
public static class ITEM_TYPE
{
	public const int ETC = 0, WING = 1, ANIMAL = 2, TALK = 3, WORD = 4;
}
