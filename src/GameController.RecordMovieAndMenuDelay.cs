/*
 * Two coroutines: one records for five seconds through Record and saves the clip, undoing the
 * recording UI and reporting a failure if the save throws; the other waits briefly, collapses the
 * menu, and then starts save/load.
 */
using UnityEngine;
using UnityEngine.UI;
using TalroDor.VSGIF;
using System.Collections;

public partial class GameController : MonoBehaviour
{
    private IEnumerator RecordMovie()
    {
        Record.DOReset();
        Record.DORec();
        // The save is attempted only after five seconds of recording.
        yield return new WaitForSeconds(5);
        try
        {
            Record.DOSave();
        }
        catch (System.Exception)
        {
            // Only when the save fails does this method restore the picture and movie buttons and
            // hide the recording overlays.
            isRecording = false;
            R_Movie.enabled = false;
            GO_ButtonPicture.SetActive(true);
            GO_ButtonMovie.SetActive(true);
            GO_RecordingBackground.SetActive(false);
            GO_Recording.SetActive(false);
            GO_WindowInfo.GetComponent<InfoController>().MovieFail();
        }
    }

    private IEnumerator InitMenuAfterDelay()
    {
        yield return new WaitForSeconds(0.2f);
        menuToggleState = 1;
        GO_ButtonToggle.GetComponent<Image>().sprite = buttonSprites[84];
        GO_ButtonDelete.SetActive(false);
        GO_ButtonMenu.SetActive(false);
        GO_WindowColor.SetActive(false);
        GO_ButtonColor.SetActive(false);
        GO_ButtonLayer.SetActive(false);
        GO_ButtonToggle.SetActive(false);
        GO_ButtonMirror.SetActive(false);
        GO_ButtonInapp.SetActive(false);
        GO_MenuCategory.SetActive(false);
        GO_MenuClothes.SetActive(false);
        // Save/load setup runs only after every menu element above is hidden.
        SL_Controller.InitSaveLoad();
    }
}
