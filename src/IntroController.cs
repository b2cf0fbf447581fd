/*
 * Starts the shared music and hides the loading label on start; the callback then shows the label
 * and loads scene 02.Main asynchronously.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class IntroController : MonoBehaviour
{
	private Singleton singleton;

	public GameObject GO_LoadingText;

	private void OnDestroy()
	{
		this.singleton = null;
		this.GO_LoadingText = null;
	}

	private void Start()
	{
		this.singleton = Singleton.instance;
		this.singleton.PlayMusic();
		if (this.GO_LoadingText.activeSelf)
		{
			this.GO_LoadingText.SetActive(false);
		}
	}

	public void CallbackShowLoading()
	{
		// The coroutine is started by name, so renaming ProcessShowLoading breaks this call
		// without a compile error.
		base.StartCoroutine("ProcessShowLoading");
	}

	private IEnumerator ProcessShowLoading()
	{
		this.GO_LoadingText.SetActive(true);
		yield return SceneManager.LoadSceneAsync("02.Main");
		yield break;
	}
}
