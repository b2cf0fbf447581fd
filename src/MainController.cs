using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The 02.Main menu: opens the notice window while Singleton.GetNotice() is true, the review
/// window from its button, and the loading scene from the start button.
/// </summary>
public class MainController : MonoBehaviour
{
	private Singleton singleton;

	public SoundsController SC_Sounds;

	public GameObject GO_WindowNotice;
	public GameObject GO_WindowReview;

	private void OnDestroy()
	{
		this.singleton = null;
		this.SC_Sounds = null;
		this.GO_WindowNotice = null;
		this.GO_WindowReview = null;
	}

	private void Start()
	{
		this.singleton = Singleton.instance;

		// The intro's music goes on; coming back from the game, Exit has stopped it.
		if (!this.singleton.IsPlayMusic())
		{
			this.singleton.PlayMusic();
		}

		if (this.singleton.GetNotice())
		{
			this.singleton.SetShowNoticePopup(true);
			this.GO_WindowNotice.SetActive(true);
		}
	}

	public void OnClickReview()
	{
		this.SC_Sounds.PlayClick();
		this.singleton.SetShowReviewPopup(true);
		this.GO_WindowReview.SetActive(true);
	}

	public void OnClickStart()
	{
		this.SC_Sounds.PlayClick();
		SceneManager.LoadScene("03.Loading");
	}
}
