// Constant classes the scripts compare with Singleton's ObscuredInt values (static classes of const int).
// Languages as Singleton.fInit and SettingController save them: English 0, Japanese 1, Korean 2.
// Markets as Singleton.GetMarket reports them: Google 0 (the one fInit sets), One Store 1, Samsung 2.

public static class Language
{
	public const int US = 0, JP = 1, KR = 2;
	public const int JAPANESE = 1, KOREAN = 2;
	public const int Japan = 1, Russia = 3, China = 4;
}

public static class LANGUAGE
{
	public const int JAPANESE = 1, KOREAN = 2, KOREA = 2;
}

public static class LanguageType
{
	public const int Japanese = 1, Korean = 2;
}

public static class AndroidMarket
{
	public const int GOOGLE_MARKET = 0, SAMSUNG_MARKET = 2;
}

public static class Market
{
	public const int Google = 0;
}

public static class MarketType
{
	public const int GooglePlay = 0, AppStore = 3;
}
