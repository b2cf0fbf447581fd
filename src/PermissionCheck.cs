using UnityEngine;

public class PermissionCheck : MonoBehaviour {
	Singleton mSingleton;

	public GameController GC_Controller;
	AndroidJavaClass ajc;
	AndroidJavaObject jo;
	AndroidJavaObject PluginInstance;

	// Use this for initialization
	void Start () {
		
		mSingleton = Singleton.instance;

		// In the editor and on market 2 (the App Store one) the plugin is never created, so
		// PluginInstance stays null and CheckPermission and SendShare must not be called there.
		if(Application.isEditor||mSingleton.GetMarket() == MarketType.AppStore) {
			return;
		}

		AndroidJNI.AttachCurrentThread();
		ajc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		jo = ajc.GetStatic<AndroidJavaObject>("currentActivity");
		PluginInstance = new AndroidJavaObject("com.syveria.plugin.PermissionCheck", jo); //fully qualified plugin class name
		
	}

	public void CheckPermission(int ValueCode)
	{
		PluginInstance.Call("CheckWriteExternalStorage", ValueCode); //first argument is the name of the method we want to call
	}	

	/// <summary>
	/// The reply payload is ignored here and in the other callbacks; only the reply's arrival
	/// triggers processing.
	/// </summary>
	public void CallbackPicture(string jsonString)
	{
        GC_Controller.ProcessPicture();
	}

	public void SendShare(string FilePath, string ShareMessage)
	{
		PluginInstance.Call("SendShare", FilePath, ShareMessage);  //first argument is the name of the method we want to call
	}

	public void CallbackShare(string jsonString)
	{
        GC_Controller.ProcessShare();
	}

	public void CallbackMoive(string jsonString)
	{
        GC_Controller.ProcessMovie();
	}

	void OnDestroy(){
        mSingleton = null;
        GC_Controller = null;
    }
}
