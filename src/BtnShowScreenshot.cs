/*
 * Opens the shared screenshot through VSSHARE when the sibling Button is clicked, and each frame
 * enables that button only while a screenshot exists and sharing is closed.
 */
using UnityEngine;
using UnityEngine.UI;
using TalroDor.SharingSystem;
public class BtnShowScreenshot : MonoBehaviour
{
    /// <summary>
    /// If the handler is also wired in the Inspector, it runs twice per click.
    /// </summary>
    public bool AddButtonListenerFromCode = true;
    private Button btn;
    public void OnClickedButton()
    {
        if (VSSHARE.DOOpenScreenshotButton())
        {
            Debug.Log("succefully opened screenshot because one screenshot is available");
        }
        else
        {
            Debug.LogWarning("We can't open screenshot if no screenshot is available");
        }
    }
    private void Update()
    {
        // Relies on the Button cached in Awake, so the GameObject must have one.
        btn.interactable = VSSHARE.HasScreenshot && VSSHARE.GetButtonShareState() == ButtonShareState.isClosed;
    }
    private void Awake()
    {
        btn = GetComponent<Button>();
        if (AddButtonListenerFromCode)
        {
            GetComponent<Button>().onClick.AddListener(OnClickedButton);
        }
    }
}
