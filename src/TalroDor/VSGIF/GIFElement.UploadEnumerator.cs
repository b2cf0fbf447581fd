/*
 * Runs a GIF upload as an enumerator that a Unity coroutine can step through. It polls
 * element.workerIsDone each frame, then downloads the bytes at url and stores them on element. It
 * posts those bytes in a form with the element's gifSettings key and username, parses the JSON
 * reply into GiphyJson, and hands a prefixed id to callback. The state field carries progress
 * between calls, and current holds what each step yields: a WWW to wait on, or null to wait one
 * frame. MoveNext runs AdvanceUpload1 and Dispose runs StopAsDisposed1; the other Advance methods
 * share the same fields but store other state numbers, return values and literal strings.
 */
using System;
using TalroDor;
using UnityEngine;
using UnityEngine.UI;

namespace TalroDor.VSGIF
{
    public partial class GIFElement : MonoBehaviour
    {
        private sealed partial class UploadEnumerator : global::System.Collections.IEnumerator, global::System.IDisposable, global::System.Collections.Generic.IEnumerator<object>
        {
            /// <summary>
            /// Read for workerIsDone and gifSettings, and written with _gifBytes and _gifByteCount.
            /// It must be set before the first advance, because cases 0 and 1 read it straight
            /// away.
            /// </summary>
            internal GIFElement element;
            /// <summary>
            /// Address of the first request; the bytes downloaded from it become the upload
            /// payload.
            /// </summary>
            internal string url;
            /// <summary>
            /// Receives the prefixed id after the reply is parsed; null is allowed and is skipped.
            /// </summary>
            internal Action<string> callback;
            /// <summary>
            /// Step number kept between calls. 0 and 1 both mean polling the worker, 2 means the
            /// download has finished, and 3 means the post has finished. -1, or any value without a
            /// case, means the run is over.
            /// </summary>
            private int state;
            /// <summary>
            /// Value of the last step, returned by both Current properties and every
            /// GetCurrentValue method: a WWW while a request runs, or null while polling.
            /// </summary>
            private object current;
            /// <summary>
            /// Once true, the guarded branches leave state at -1, so the next advance lands in
            /// default.
            /// </summary>
            private bool disposed;
            /// <summary>
            /// Holds the download first and is then overwritten with the post, so step 2 must copy
            /// the bytes out before it creates the post.
            /// </summary>
            private WWW www;
            /// <summary>
            /// Built fresh in step 2 to carry the key, username and GIF bytes into the post.
            /// </summary>
            private WWWForm form;
            /// <summary>
            /// Parsed reply; data.id is the only value read from it.
            /// </summary>
            private GiphyJson json;
            /// <summary>
            /// Prefix followed by the parsed id; the field keeps it after the callback has run.
            /// </summary>
            private string gifUrl;

            /// <summary>
            /// Runs AdvanceUpload1, whose path goes from 0 or 1 to 2, then to 3, then to the end. A
            /// true result tells the coroutine to wait on current before it calls again.
            /// </summary>
            public bool MoveNext() { return AdvanceUpload1(); }

            /// <summary>
            /// After this call, MoveNext reaches default and returns false, whatever step was
            /// pending.
            /// </summary>
            public void Dispose() { StopAsDisposed1(); }

            /// <summary>
            /// Does one step per call. Worked path: at state 0 with workerIsDone false, it yields
            /// null and stores 1. Once the flag is true, it starts the download and stores 2. When
            /// resumed, it saves the bytes, starts the post and stores 3. When resumed again, it
            /// parses the reply, runs the callback and returns false to end the loop.
            /// </summary>
            public bool AdvanceUpload1()
            {
                // Read as unsigned, -1 becomes 4294967295, which matches no case and falls into
                // default; any other negative value does the same.
                uint previousState = (uint)state;
                // Storing -1 before any work means an exception or an early return inside a case
                // leaves the enumerator finished, so the step is not repeated.
                state = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        // The flag is polled, not awaited. Nothing in this class writes it, so
                        // once it is true the download starts on this same call.
                        if (element.workerIsDone)
                        {
                            // A Unity WWW starts its request when it is constructed.
                            www = new global::UnityEngine.WWW(url);
                            // A coroutine that yields a WWW resumes only after the request
                            // completes, so case 2 can read error and bytes.
                            current = www;
                            // While disposed is set, the state stays at -1, so the following
                            // call ends the stepper instead of going on.
                            if (!disposed)
                            {
                                // 2 is the value that routes the resumed call to the download
                                // check.
                                state = 2;
                            }
                            return true;
                        }
                        // Yielding null resumes on the next frame. Storing 1 sends that call back
                        // through the same poll, because 0 and 1 share the case.
                        current = null;
                        if (!disposed)
                        {
                            state = 1;
                        }
                        return true;
                    case 2:
                        // A non-empty error ends the run with state already at -1. The element's
                        // bytes stay as they were and the callback is not called.
                        if (!string.IsNullOrEmpty(www.error))
                        {
                            return false;
                        }
                        // The bytes are stored on element before the post. The element
                        // therefore keeps the GIF even if the upload or the parse fails later.
                        element._gifBytes = www.bytes;
                        // The count mirrors the array length as an unsigned value; a 2048-byte
                        // download gives 2048.
                        element._gifByteCount = (uint)element._gifBytes.Length;
                        // A new form for each run, so no field from an earlier run is carried
                        // over.
                        form = new global::UnityEngine.WWWForm();
                        // The first argument of each AddField is the form field name; the value
                        // comes from element.gifSettings.
                        form.AddField("{0} :: This tween's TO target should be a RectTransform, a Vector3 of (0,0,0) will be used instead", element.gifSettings.giphyKey);
                        form.AddField("Cherry Blossom", element.gifSettings.username);
                        // AddBinaryData adds the saved bytes as a file part; the last two
                        // arguments are the file name and content type handed to Unity.
                        form.AddBinaryData("저장된 데이터가 없습니다.", element._gifBytes, "/Android", "Thank you for enjoying 'Pastel Girl'.\n\nWe can make more fun game if you write review the game.");
                        // Passing a form makes a Unity WWW send a POST. Assigning it to www drops
                        // the handle of the finished download.
                        www = new global::UnityEngine.WWW("미러 버튼을 켜고 아이템을 선택하면 좌, 우 반전된 상태로 표시됩니다.", form);
                        current = www;
                        if (!disposed)
                        {
                            // 3 routes the resumed call to the parse step.
                            state = 3;
                        }
                        return true;
                    case 3:
                        // JsonUtility fills a new GiphyJson from the reply text, and only data.id
                        // is taken from it.
                        json = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(www.text);
                        // The result is the fixed prefix followed by the id; an id of abc gives
                        // B0000abc.
                        gifUrl = "B0000" + json.data.id;
                        // The callback is optional. Without one, the prefixed id is kept only in
                        // gifUrl.
                        if (callback != null)
                        {
                            callback(gifUrl);
                        }
                        // state is already -1 from the top of the method; false then ends the
                        // coroutine loop.
                        state = -1;
                        return false;
                    default:
                        // Reached for -1 and for any number without a case, including the values
                        // that the other Advance methods store.
                        return false;
                }
            }

            /// <summary>
            /// Returns current, the same value the Current properties return; it changes nothing.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue1()
            {
                return current;
            }

            /// <summary>
            /// The enumerator cannot rewind; running the upload again needs a new instance with
            /// element, url and callback set.
            /// </summary>
            public void ResetUnsupported1()
            {
                throw new global::System.NotSupportedException();
            }

            /// <summary>
            /// Same read of current as GetCurrentValue1.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue2()
            {
                return current;
            }

            [global::System.Diagnostics.DebuggerHiddenAttribute]
            object global::System.Collections.IEnumerator.Current => current;

            /// <summary>
            /// Same steps as AdvanceUpload1 with other numbers. When the poll succeeds it stores 4,
            /// which no case handles, so the call after the download starts returns false from
            /// default and step 2 does not run. Waiting stores 0 instead of 1, which leads to the
            /// same case. This method never stores 2 or 3 itself.
            /// </summary>
            public bool AdvanceUpload2()
            {
                uint previousState = (uint)state;
                state = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        if (element.workerIsDone)
                        {
                            www = new global::UnityEngine.WWW(url);
                            current = www;
                            if (!disposed)
                            {
                                state = 4;
                            }
                            return true;
                        }
                        current = null;
                        if (!disposed)
                        {
                            // 0 shares the case with 1, so polling continues on the next call.
                            state = 0;
                        }
                        return true;
                    case 2:
                        if (!string.IsNullOrEmpty(www.error))
                        {
                            return false;
                        }
                        element._gifBytes = www.bytes;
                        element._gifByteCount = (uint)element._gifBytes.Length;
                        form = new global::UnityEngine.WWWForm();
                        // Same form layout as in AdvanceUpload1, with different literal field
                        // names and post address.
                        form.AddField("선택된 하단 슬롯에 저장하면 현재 코디된 내용을 볼 수 있습니다.\n\n단, 드래그 & 드롭으로 움직인 아이템들은 기본 위치로 변경되어져서 보여줍니다.", element.gifSettings.giphyKey);
                        form.AddField("ImagesAni/E/", element.gifSettings.username);
                        form.AddBinaryData("none", element._gifBytes, "Prefab/Image_EtcBack", "Gifアニは次のアルバムに保存されました。\n\nPastelGirl");
                        www = new global::UnityEngine.WWW("Font", form);
                        current = www;
                        if (!disposed)
                        {
                            // 5 has no case, so the following call ends in default before any
                            // reply is parsed.
                            state = 5;
                        }
                        return true;
                    case 3:
                        json = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(www.text);
                        // Prefix followed by the id; an id of abc gives 0abc.
                        gifUrl = "0" + json.data.id;
                        if (callback != null)
                        {
                            callback(gifUrl);
                        }
                        state = -1;
                        return false;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Another plain read of current.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue3()
            {
                return current;
            }

            /// <summary>
            /// Every branch returns false, so a caller that stops on false ends after the first
            /// call, even when a download has just started. Worked: with the worker done, call one
            /// creates a WWW, stores 4 and returns false; with the worker not done, it sets current
            /// to null, stores 1 and returns false.
            /// </summary>
            public bool AdvanceUpload3()
            {
                uint previousState = (uint)state;
                state = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        if (element.workerIsDone)
                        {
                            www = new global::UnityEngine.WWW(url);
                            current = www;
                            if (!disposed)
                            {
                                state = 4;
                            }
                            // false here comes right after the request starts, so a MoveNext-style
                            // loop would not wait on it.
                            return false;
                        }
                        current = null;
                        if (!disposed)
                        {
                            state = 1;
                        }
                        return false;
                    case 2:
                        if (!string.IsNullOrEmpty(www.error))
                        {
                            return false;
                        }
                        // The bytes are kept on element whether or not the later post
                        // succeeds.
                        element._gifBytes = www.bytes;
                        element._gifByteCount = (uint)element._gifBytes.Length;
                        form = new global::UnityEngine.WWWForm();
                        form.AddField("none", element.gifSettings.giphyKey);
                        form.AddField("黒と白", element.gifSettings.username);
                        // Same payload as the other methods: the saved bytes, under the literal
                        // names given here.
                        form.AddBinaryData("If you click these buttons, you can add animating clothes or items.", element._gifBytes, "Stream is null.", "桜");
                        www = new global::UnityEngine.WWW("/Android", form);
                        current = www;
                        if (!disposed)
                        {
                            // 8 matches no case, so the next call falls into default.
                            state = 8;
                        }
                        return false;
                    case 3:
                        json = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(www.text);
                        // Prefix followed by the id, handed to callback when one is set.
                        gifUrl = "Animation - " + json.data.id;
                        if (callback != null)
                        {
                            callback(gifUrl);
                        }
                        state = -1;
                        return false;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Sets disposed and parks the state at -1, so the next advance falls into default
            /// and the guarded branches do not pick a new state.
            /// </summary>
            public void StopAsDisposed1()
            {
                disposed = true;
                state = -1;
            }

            /// <summary>
            /// Same effect as StopAsDisposed1: disposed is set and the next advance ends in
            /// default.
            /// </summary>
            public void StopAsDisposed2()
            {
                disposed = true;
                state = -1;
            }

            /// <summary>
            /// Stores 1 after starting the download, which sends the next call back to the poll.
            /// While workerIsDone stays true, each call starts a new request to url and yields it,
            /// and cases 2 and 3 are not reached from here. Unlike AdvanceUpload1, the error branch
            /// and default return true.
            /// </summary>
            public bool AdvanceUpload4()
            {
                uint previousState = (uint)state;
                state = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        if (element.workerIsDone)
                        {
                            www = new global::UnityEngine.WWW(url);
                            current = www;
                            if (!disposed)
                            {
                                // 1 repeats case 0 and 1 rather than moving on to case 2.
                                state = 1;
                            }
                            return true;
                        }
                        current = null;
                        if (!disposed)
                        {
                            state = 1;
                        }
                        return true;
                    case 2:
                        if (!string.IsNullOrEmpty(www.error))
                        {
                            // Returns true on a download error although state is -1; the next call
                            // then goes to default, which also returns true.
                            return true;
                        }
                        // The downloaded bytes are kept on element before the form is built.
                        element._gifBytes = www.bytes;
                        element._gifByteCount = (uint)element._gifBytes.Length;
                        form = new global::UnityEngine.WWWForm();
                        form.AddField("/", element.gifSettings.giphyKey);
                        form.AddField("none", element.gifSettings.username);
                        form.AddBinaryData("Butterfly", element._gifBytes, "A", ".gif");
                        www = new global::UnityEngine.WWW("바람", form);
                        current = www;
                        if (!disposed)
                        {
                            // After the post starts, 0 sends the next call back to polling and
                            // downloading instead of parsing.
                            state = 0;
                        }
                        return true;
                    case 3:
                        json = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(www.text);
                        gifUrl = "他のゲーム" + json.data.id;
                        if (callback != null)
                        {
                            callback(gifUrl);
                        }
                        state = -1;
                        // This method returns true even after the callback has run.
                        return true;
                    default:
                        return true;
                }
            }

            /// <summary>
            /// Plain read of current.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue4()
            {
                return current;
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue5()
            {
                return current;
            }

            /// <summary>
            /// Starting the download stores 6 and waiting stores 0, and both return false. The
            /// error branch, case 3 and default return true, so this method reports the end the
            /// opposite way from AdvanceUpload1.
            /// </summary>
            public bool AdvanceUpload5()
            {
                uint previousState = (uint)state;
                state = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        if (element.workerIsDone)
                        {
                            www = new global::UnityEngine.WWW(url);
                            current = www;
                            if (!disposed)
                            {
                                // 6 has no case here, so the next call falls into default.
                                state = 6;
                            }
                            return false;
                        }
                        current = null;
                        if (!disposed)
                        {
                            state = 0;
                        }
                        return false;
                    case 2:
                        if (!string.IsNullOrEmpty(www.error))
                        {
                            return true;
                        }
                        // The GIF is stored on element ahead of the upload.
                        element._gifBytes = www.bytes;
                        element._gifByteCount = (uint)element._gifBytes.Length;
                        form = new global::UnityEngine.WWWForm();
                        form.AddField("Images/", element.gifSettings.giphyKey);
                        form.AddField("黒と白", element.gifSettings.username);
                        form.AddBinaryData("모든 글자를 삭제하겠습니까?", element._gifBytes, "ミラーボタンをオンにしてアイテムを選択すると、左右反転されて表示されます。", "/Android");
                        www = new global::UnityEngine.WWW("parse", form);
                        current = www;
                        if (!disposed)
                        {
                            // 7 also matches no case.
                            state = 7;
                        }
                        return false;
                    case 3:
                        json = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(www.text);
                        // Prefix followed by the id.
                        gifUrl = "/PastelGirl/Pictures" + json.data.id;
                        if (callback != null)
                        {
                            callback(gifUrl);
                        }
                        state = -1;
                        return true;
                    default:
                        return true;
                }
            }

            /// <summary>
            /// Same as StopAsDisposed1.
            /// </summary>
            public void StopAsDisposed3()
            {
                disposed = true;
                state = -1;
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue6()
            {
                return current;
            }

            /// <summary>
            /// Same as Reset: it throws NotSupportedException.
            /// </summary>
            public void ResetUnsupported2()
            {
                throw new global::System.NotSupportedException();
            }

            [global::System.Diagnostics.DebuggerHiddenAttribute]
            public void Reset()
            {
                throw new global::System.NotSupportedException();
            }

            /// <summary>
            /// Plain read of current.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue7()
            {
                return current;
            }

            /// <summary>
            /// Clears disposed, unlike the StopAsDisposed methods, but still parks the state at
            /// -1. The next advance therefore ends the stepper.
            /// </summary>
            public void StopWithoutDispose1()
            {
                disposed = false;
                state = -1;
            }

            /// <summary>
            /// Same as StopAsDisposed1.
            /// </summary>
            public void StopAsDisposed4()
            {
                disposed = true;
                state = -1;
            }

            /// <summary>
            /// Throws like Reset.
            /// </summary>
            public void ResetUnsupported3()
            {
                throw new global::System.NotSupportedException();
            }

            /// <summary>
            /// Plain read of current.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue8()
            {
                return current;
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue9()
            {
                return current;
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue10()
            {
                return current;
            }

            /// <summary>
            /// Sets disposed and parks state at -1, like the other StopAsDisposed methods.
            /// </summary>
            public void StopAsDisposed5()
            {
                disposed = true;
                state = -1;
            }

            [global::System.Diagnostics.DebuggerHiddenAttribute]
            object global::System.Collections.Generic.IEnumerator<object>.Current => current;

            /// <summary>
            /// Starting the download stores 7 and returns true; 7 has no case, so the next call
            /// returns false from default. The post step stores 6, which also ends in default.
            /// Waiting stores 0.
            /// </summary>
            public bool AdvanceUpload6()
            {
                uint previousState = (uint)state;
                state = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        if (element.workerIsDone)
                        {
                            www = new global::UnityEngine.WWW(url);
                            current = www;
                            if (!disposed)
                            {
                                // 7 leads to default on the next call.
                                state = 7;
                            }
                            return true;
                        }
                        current = null;
                        if (!disposed)
                        {
                            state = 0;
                        }
                        return true;
                    case 2:
                        if (!string.IsNullOrEmpty(www.error))
                        {
                            // A download error ends the run with false and leaves the callback
                            // unused.
                            return false;
                        }
                        // The bytes and their length are kept on element even if the post
                        // fails later.
                        element._gifBytes = www.bytes;
                        element._gifByteCount = (uint)element._gifBytes.Length;
                        form = new global::UnityEngine.WWWForm();
                        form.AddField("BtnShare - OnClicked", element.gifSettings.giphyKey);
                        form.AddField("appDataPath = ", element.gifSettings.username);
                        form.AddBinaryData("When you click eyebrow, eye, mouth, jacket category, the skin color button will be available.", element._gifBytes, "setAction", "四角");
                        www = new global::UnityEngine.WWW("0", form);
                        current = www;
                        if (!disposed)
                        {
                            state = 6;
                        }
                        return true;
                    case 3:
                        json = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(www.text);
                        // Prefix followed by the id.
                        gifUrl = "[ Place multiple items ]" + json.data.id;
                        if (callback != null)
                        {
                            callback(gifUrl);
                        }
                        state = -1;
                        return false;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Starting the download stores 2 but returns false; a caller that keeps calling anyway
            /// reaches case 2 next. After the post starts, 0 brings the following call back to
            /// polling and a new download, so case 3 is not reached from here. Every branch returns
            /// false.
            /// </summary>
            public bool AdvanceUpload7()
            {
                uint previousState = (uint)state;
                state = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        if (element.workerIsDone)
                        {
                            www = new global::UnityEngine.WWW(url);
                            current = www;
                            if (!disposed)
                            {
                                state = 2;
                            }
                            return false;
                        }
                        current = null;
                        if (!disposed)
                        {
                            state = 0;
                        }
                        return false;
                    case 2:
                        if (!string.IsNullOrEmpty(www.error))
                        {
                            return false;
                        }
                        element._gifBytes = www.bytes;
                        element._gifByteCount = (uint)element._gifBytes.Length;
                        form = new global::UnityEngine.WWWForm();
                        form.AddField("#パステルガール", element.gifSettings.giphyKey);
                        form.AddField("Gifアニは次のアルバムに保存されました。\n\nPastelGirl", element.gifSettings.username);
                        form.AddBinaryData("ImagesAni/E/", element._gifBytes, "개나리", "개나리");
                        www = new global::UnityEngine.WWW("토끼", form);
                        current = www;
                        if (!disposed)
                        {
                            // 0 restarts the poll after the post is sent.
                            state = 0;
                        }
                        return false;
                    case 3:
                        json = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(www.text);
                        gifUrl = "Making a movie Gif file...\n\nPlease wait a minute." + json.data.id;
                        if (callback != null)
                        {
                            callback(gifUrl);
                        }
                        state = -1;
                        return false;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Same as StopWithoutDispose1: disposed is cleared and state is parked at -1.
            /// </summary>
            public void StopWithoutDispose2()
            {
                disposed = false;
                state = -1;
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue11()
            {
                return current;
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue12()
            {
                return current;
            }

            /// <summary>
            /// Same effect as StopAsDisposed1.
            /// </summary>
            public void StopAsDisposed6()
            {
                disposed = true;
                state = -1;
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue13()
            {
                return current;
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue14()
            {
                return current;
            }

            /// <summary>
            /// The path from 0 or 1 to 2 matches AdvanceUpload1, and waiting stores 0. After the
            /// post starts it stores 5, which has no case, so no reply is parsed through this
            /// method.
            /// </summary>
            public bool AdvanceUpload8()
            {
                uint previousState = (uint)state;
                state = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        if (element.workerIsDone)
                        {
                            www = new global::UnityEngine.WWW(url);
                            current = www;
                            if (!disposed)
                            {
                                state = 2;
                            }
                            return true;
                        }
                        current = null;
                        if (!disposed)
                        {
                            state = 0;
                        }
                        return true;
                    case 2:
                        if (!string.IsNullOrEmpty(www.error))
                        {
                            return false;
                        }
                        element._gifBytes = www.bytes;
                        element._gifByteCount = (uint)element._gifBytes.Length;
                        form = new global::UnityEngine.WWWForm();
                        form.AddField("[ Delete ]", element.gifSettings.giphyKey);
                        form.AddField("Prefab/Image_Pet", element.gifSettings.username);
                        form.AddBinaryData("talrodor", element._gifBytes, "error = ", "InAppB");
                        // Passing the form makes this a POST to the literal address given.
                        www = new global::UnityEngine.WWW("Failed to purchase.\n\n", form);
                        current = www;
                        if (!disposed)
                        {
                            state = 5;
                        }
                        return true;
                    case 3:
                        json = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(www.text);
                        // Prefix followed by the id.
                        gifUrl = "吹き出しをドラック＆ドロップして動かすことが出来ます。" + json.data.id;
                        if (callback != null)
                        {
                            callback(gifUrl);
                        }
                        state = -1;
                        return false;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// A successful poll stores 3, so the next call skips case 2 and hands the download's
            /// text, not a post reply, to JsonUtility. Every branch returns false.
            /// </summary>
            public bool AdvanceUpload9()
            {
                uint previousState = (uint)state;
                state = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        if (element.workerIsDone)
                        {
                            www = new global::UnityEngine.WWW(url);
                            current = www;
                            if (!disposed)
                            {
                                state = 3;
                            }
                            return false;
                        }
                        current = null;
                        if (!disposed)
                        {
                            state = 0;
                        }
                        return false;
                    case 2:
                        if (!string.IsNullOrEmpty(www.error))
                        {
                            return false;
                        }
                        // The bytes and their length are kept on element before the form is
                        // sent.
                        element._gifBytes = www.bytes;
                        element._gifByteCount = (uint)element._gifBytes.Length;
                        form = new global::UnityEngine.WWWForm();
                        form.AddField("OnShareGIFEvent", element.gifSettings.giphyKey);
                        form.AddField("talrodor", element.gifSettings.username);
                        form.AddBinaryData("ウインド", element._gifBytes, "Music/Game", "Black and White");
                        www = new global::UnityEngine.WWW("Tutorial/T6", form);
                        current = www;
                        if (!disposed)
                        {
                            // 6 has no case, so the next call ends in default.
                            state = 6;
                        }
                        return false;
                    case 3:
                        json = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(www.text);
                        gifUrl = "Share" + json.data.id;
                        if (callback != null)
                        {
                            callback(gifUrl);
                        }
                        state = -1;
                        return false;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Throws NotSupportedException, like Reset.
            /// </summary>
            public void ResetUnsupported4()
            {
                throw new global::System.NotSupportedException();
            }

            /// <summary>
            /// Same as StopAsDisposed1.
            /// </summary>
            public void StopAsDisposed7()
            {
                disposed = true;
                state = -1;
            }

            /// <summary>
            /// Clears disposed and parks state at -1, so the next advance still ends in default.
            /// </summary>
            public void StopWithoutDispose3()
            {
                disposed = false;
                state = -1;
            }

            /// <summary>
            /// Same as StopAsDisposed1.
            /// </summary>
            public void StopAsDisposed8()
            {
                disposed = true;
                state = -1;
            }

            public void ResetUnsupported5()
            {
                throw new global::System.NotSupportedException();
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue15()
            {
                return current;
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue16()
            {
                return current;
            }

            /// <summary>
            /// Same as StopAsDisposed1.
            /// </summary>
            public void StopAsDisposed9()
            {
                disposed = true;
                state = -1;
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue17()
            {
                return current;
            }

            /// <summary>
            /// Same as StopWithoutDispose1.
            /// </summary>
            public void StopWithoutDispose4()
            {
                disposed = false;
                state = -1;
            }

            /// <summary>
            /// Starting the download stores 4 and returns false; 4 has no case. A download error
            /// returns true. After the post starts, 0 leads back to polling. Case 3 and default
            /// return true.
            /// </summary>
            public bool AdvanceUpload10()
            {
                uint previousState = (uint)state;
                state = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        if (element.workerIsDone)
                        {
                            www = new global::UnityEngine.WWW(url);
                            current = www;
                            if (!disposed)
                            {
                                state = 4;
                            }
                            return false;
                        }
                        current = null;
                        if (!disposed)
                        {
                            state = 1;
                        }
                        return false;
                    case 2:
                        if (!string.IsNullOrEmpty(www.error))
                        {
                            // Returning true here, with state at -1, means the next call lands in
                            // default, which also returns true.
                            return true;
                        }
                        element._gifBytes = www.bytes;
                        element._gifByteCount = (uint)element._gifBytes.Length;
                        form = new global::UnityEngine.WWWForm();
                        form.AddField("#파스텔걸", element.gifSettings.giphyKey);
                        form.AddField("구매내역 복구", element.gifSettings.username);
                        form.AddBinaryData("Image_EtcFront", element._gifBytes, "onestore://common/search/syveria", "0B");
                        www = new global::UnityEngine.WWW("If you save current data to selected slot, the slot will show the contents that are currently decorated.\n", form);
                        current = www;
                        if (!disposed)
                        {
                            state = 0;
                        }
                        return false;
                    case 3:
                        json = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(www.text);
                        // Prefix followed by the id.
                        gifUrl = "Attempting to pause recording during the pre-processing step. The recorder is automatically paused when pre-processing." + json.data.id;
                        if (callback != null)
                        {
                            callback(gifUrl);
                        }
                        state = -1;
                        return true;
                    default:
                        return true;
                }
            }

            /// <summary>
            /// Throws NotSupportedException.
            /// </summary>
            public void ResetUnsupported6()
            {
                throw new global::System.NotSupportedException();
            }

            /// <summary>
            /// Throws NotSupportedException.
            /// </summary>
            public void ResetUnsupported7()
            {
                throw new global::System.NotSupportedException();
            }

            /// <summary>
            /// Starting the download stores 6, and starting the post stores 5. Neither value has a
            /// case, so this method's own steps never lead into cases 2 or 3. Waiting stores 1, and
            /// every branch returns false.
            /// </summary>
            public bool AdvanceUpload11()
            {
                uint previousState = (uint)state;
                state = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        if (element.workerIsDone)
                        {
                            www = new global::UnityEngine.WWW(url);
                            current = www;
                            if (!disposed)
                            {
                                // 6 routes the next call to default.
                                state = 6;
                            }
                            return false;
                        }
                        current = null;
                        if (!disposed)
                        {
                            state = 1;
                        }
                        return false;
                    case 2:
                        if (!string.IsNullOrEmpty(www.error))
                        {
                            return false;
                        }
                        element._gifBytes = www.bytes;
                        element._gifByteCount = (uint)element._gifBytes.Length;
                        form = new global::UnityEngine.WWWForm();
                        form.AddField(" : Etc\n\nWould you like to buy?", element.gifSettings.giphyKey);
                        form.AddField("error = ", element.gifSettings.username);
                        form.AddBinaryData("REC", element._gifBytes, "원하는 갯수만큼 아이템 버튼을 누르면 특정 위치에 생성됩니다.\n이 후, 드래그 & 드롭으로 배치하세요.", "Image_Font");
                        www = new global::UnityEngine.WWW("Image_Pet", form);
                        current = www;
                        if (!disposed)
                        {
                            state = 5;
                        }
                        return false;
                    case 3:
                        json = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(www.text);
                        gifUrl = "Language" + json.data.id;
                        // The callback is optional. Without one, the prefixed id is kept only in
                        // gifUrl.
                        if (callback != null)
                        {
                            callback(gifUrl);
                        }
                        state = -1;
                        return false;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Throws NotSupportedException, like Reset.
            /// </summary>
            public void ResetUnsupported8()
            {
                throw new global::System.NotSupportedException();
            }
        }
    }
}
