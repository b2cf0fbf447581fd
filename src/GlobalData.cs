// The static face of Singleton.instance that InAppController.LanguageAndBuying.cs reads and writes.
public static class GlobalData
{
	/// <summary>
	/// Each accessor goes through Singleton.instance on every call, so no value is cached in this
	/// class.
	/// </summary>
	public static int GetLanguage() { return Singleton.instance.GetLanguage(); }
	public static bool GetShowInAppPopup() { return Singleton.instance.GetShowInAppPopup(); }
	public static bool GetShowInAppBuyPopup() { return Singleton.instance.GetShowInAppBuyPopup(); }
	public static bool GetShowInfoPopup() { return Singleton.instance.GetShowInfoPopup(); }
	public static void SetShowInAppPopup(bool value) { Singleton.instance.SetShowInAppPopup(value); }
	public static bool GetNoAds() { return Singleton.instance.GetNoAds(); }
	public static void SetNoAds(bool value) { Singleton.instance.SetNoAds(value); }
}
