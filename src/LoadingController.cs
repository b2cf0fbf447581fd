/*
 * Loads the "04.Game" scene in the background, filling a slider with progress and letting the
 * scene activate once loading reports ready.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;

public class LoadingController : MonoBehaviour
{
	Singleton singleton;

	public Slider Sli_Loading;

	void OnDestroy ()
	{
		singleton = null;

		Sli_Loading = null;
	}

	// Use this for initialization
	void Start ()
	{
		singleton = Singleton.instance;

		StartCoroutine (Load ());
	}

	IEnumerator Load ()
	{
		// Change Scene
		float progress = 0;
		AsyncOperation async = SceneManager.LoadSceneAsync ("04.Game");
		async.allowSceneActivation = false;
		while (!async.isDone) {
			// Unity stops at 0.9 until activation is allowed, so dividing by 0.9 rescales to 0–1;
			// 0.45 shows as 0.5.
			progress = Mathf.Clamp01 (async.progress / 0.9f);

			Sli_Loading.value = progress;

			if (async.progress == 0.9f) {
				Sli_Loading.value = 1f;

				async.allowSceneActivation = true;
			}
			yield return null;
		}
	}
}
