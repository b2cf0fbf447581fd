/*
 * Posts GIF bytes to Giphy's upload endpoint as a multipart form and, on success, passes a
 * giphy.com page link built from the returned id to an optional callback. UploadGifFromUrl waits
 * for workerIsDone, downloads the bytes, stores them and their count in shared fields, then
 * uploads. UploadGifBytes uploads bytes it is given. Both are iterators, so they only make
 * progress when run as Unity coroutines.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TalroDor.VSGIF
{
    public partial class GIFElement : MonoBehaviour
    {
        private IEnumerator UploadGifFromUrl(string url, Action<string> callback)
        {
            // Polls once per frame until the flag is set; if it is already true, the download
            // starts in the same frame.
            while (!workerIsDone)
            {
                yield return null;
            }

            WWW www = new WWW(url);
            yield return www;

            if (!string.IsNullOrEmpty(www.error))
            {
                yield break;
            }

            _gifBytes = www.bytes;
            // Both fields are overwritten on every call, so they hold the last downloaded GIF.
            _gifByteCount = (uint)_gifBytes.Length;

            WWWForm form = new WWWForm();
            form.AddField("api_key", gifSettings.giphyKey);
            form.AddField("username", gifSettings.username);
            form.AddBinaryData("file", _gifBytes, "gif", "image/gif");

            www = new WWW("https://upload.giphy.com/v1/gifs", form);
            yield return www;

            if (!string.IsNullOrEmpty(www.error))
            {
                // A failed upload ends the coroutine here too; there is no link to hand on.
                yield break;
            }

            GiphyJson json = JsonUtility.FromJson<GiphyJson>(www.text);
            string gifUrl = "https://giphy.com/gifs/" + json.data.id;
            if (callback != null)
            {
                callback(gifUrl);
            }
        }

        private IEnumerator UploadGifBytes(byte[] bytes, Action<string> callback)
        {
            WWWForm form = new WWWForm();
            form.AddField("api_key", gifSettings.giphyKey);
            // Unlike the URL path, this sends a fixed username rather than gifSettings.username.
            form.AddField("username", "talrodor");
            form.AddBinaryData("file", bytes, "gif", "image/gif");

            WWW www = new WWW("https://upload.giphy.com/v1/gifs", form);
            yield return www;

            print("check url = " + CheckWWW(www));
            print("url = " + www.text);
            print("error = " + www.error);
            print("url = " + www.url);
            print("url = " + www.ToString());

            // A true result from CheckWWW ends the coroutine before parsing, so the callback is
            // not invoked.
            if (CheckWWW(www))
            {
                yield break;
            }

            // Builds the link in the same way as the URL-based upload.
            GiphyJson json = JsonUtility.FromJson<GiphyJson>(www.text);
            string gifUrl = "https://giphy.com/gifs/" + json.data.id;
            if (callback != null)
            {
                callback(gifUrl);
            }
        }
    }
}
