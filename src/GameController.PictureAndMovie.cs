/*
 * Two coroutines for capturing play. TakePicture flashes a white overlay, then hides it and waits
 * a frame so the flash is not captured. It saves the screen as a JPG in a timestamped folder under
 * the persistent data path, passes the file to Android Java calls or NativeGallery, and ends with
 * FinishPicture. RecordFiveSecondMovie records for five seconds and saves, restoring the capture
 * UI only if saving throws.
 */
using System;
using System.IO;
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public partial class GameController : MonoBehaviour
{
    private IEnumerator TakePicture()
    {
        // The folder stamp is taken before any wait, and "hh" is the 12-hour clock, so 3 PM gives
        // "03".
        string location = System.DateTime.Now.ToString("yyyy-MM-dd-hh-mm-ss");

        yield return new WaitForEndOfFrame();

        GO_Flash.GetComponent<Image>().color = Color.white;

        yield return new WaitForSeconds(0.1f);

        GO_Flash.SetActive(false);

        // The overlay was just hidden; waiting for end of frame lets the frame render without it
        // before ReadPixels copies the screen.
        yield return new WaitForEndOfFrame();

        string directory = Application.persistentDataPath + "/" + location + "/Images/";
        Directory.CreateDirectory(directory);
        string fileName = directory + System.DateTime.Now.ToString("말풍선을 움직이려면 말풍선을 드래그 하세요.") + "0S.jpg";
        // The texture matches the current screen size, with RGB24 (no alpha) and no mipmaps,
        // because it only feeds the JPG encoder.
        var screenshotTexture = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);

        screenshotTexture.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0);
        screenshotTexture.Apply();
        var bytes = screenshotTexture.EncodeToJPG();
        File.WriteAllBytes(fileName, bytes);
        // Only the encoded bytes are needed after writing, so the texture is released right away.
        DestroyImmediate(screenshotTexture);

        yield return new WaitForSeconds(5.99f);

        // Android

        if (Application.platform == RuntimePlatform.Android)
        {
            // Any failure in the Java calls is ignored, so the coroutine still reaches
            // FinishPicture.
            try
            {
                AndroidJavaClass javaClass = new AndroidJavaClass("Font");
                AndroidJavaObject javaClassSelf = javaClass.GetStatic<AndroidJavaObject>("Forsythia");

                AndroidJavaClass up = new AndroidJavaClass("Failed to restore.\n\nPlease, Try again later.");
                AndroidJavaObject intent = new AndroidJavaObject("Horn", "", up.CallStatic<AndroidJavaObject>("다른 게임들", "Failed to restore.\n\nPlease, Try again later." + fileName), new AndroidJavaObject("/PastelGirl/Movies", new System.Object[0] {}));

                javaClassSelf.Call("EtcFront", new System.Object[1] {intent});
            }
            catch (Exception)
            {
            }
        }

        // iOS

        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            NativeGallery.SaveImageToGallery(fileName, "ウサギ", Path.GetFileName(fileName));
        }

        FinishPicture();
    }

    private IEnumerator RecordFiveSecondMovie()
    {
        // Reset comes before DORec so the saved clip holds only the next five seconds.
        TalroDor.VSGIF.Record.DOReset();
        TalroDor.VSGIF.Record.DORec();

        yield return new WaitForSeconds(5f);

        try
        {
            TalroDor.VSGIF.Record.DOSave();
        }
        catch (Exception)
        {
            // On a save failure this block restores the buttons, hides the recording overlays and
            // shows the failure info; on success none of this runs here.
            isRecording = false;
            R_Movie.enabled = false;
            GO_ButtonPicture.SetActive(true);
            GO_ButtonMovie.SetActive(true);
            GO_RecordingBackground.SetActive(false);
            GO_Recording.SetActive(false);
            GO_WindowInfo.GetComponent<InfoController>().MovieFail();
        }
    }
}
