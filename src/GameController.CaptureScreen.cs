using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.Purchasing;
using UnityEngine.SocialPlatforms;
using UnityEngine.EventSystems;
using System.IO;
using UnityEngine.UI.Extensions;
#if UNITY_EDITOR
using CielaSpike;
#endif
using DG.Tweening;
using TalroDor.SharingSystem;


public partial class GameController : MonoBehaviour
{
    private IEnumerator CaptureScreen()
    {
        if (bIsScreenCapture)
        {
            yield return new WaitForSeconds(0.1f);

            TalroDor.SharingSystem.VSSHARE.OnScreenshotTaken += OnScreenshotTaken;

            TalroDor.SharingSystem.VSSHARE.DOTakeScreenShot();
        }

        GO_ButtonFullScreenCancel.SetActive(true);
    }


    IEnumerator Flash(string screenShotPath)
    {
        GO_Flash.GetComponent<Image>().color = Color.white;
        yield return new WaitForSeconds(0.05f);
        GO_Flash.SetActive(false);
        yield return new WaitForEndOfFrame();

        string timeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");

        string fileName = screenShotPath + "/" + timeStamp + ".jpg";

        Texture2D screenImage = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, true);
        screenImage.ReadPixels(new Rect(0, 0, Screen.width, Screen.height), 0, 0, true);
        screenImage.Apply();
        byte[] imageBytes = screenImage.EncodeToJPG();
        File.WriteAllBytes(fileName, imageBytes);

        DestroyImmediate(screenImage);

        yield return new WaitForSeconds(1f);

        if (Application.platform == RuntimePlatform.Android)
        {
            try
            {
                AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");

                AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
                AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + fileName.ToString());

                AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent", "android.intent.action.MEDIA_SCANNER_SCAN_FILE", uriObject);
                jo.Call("sendBroadcast", intentObject);
            }
            catch (Exception)
            {
            }
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            NativeGallery.SaveImageToGallery(fileName, "PastelGirl", Path.GetFileName(fileName));
        }

        FinishPicture();
    }
}
