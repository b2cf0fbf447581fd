using System;
using TalroDor;
using UnityEngine;
using UnityEngine.UI;

namespace TalroDor.VSGIF
{
    public partial class GIFElement : MonoBehaviour
    {
        private sealed partial class CLCJKIDCKNC : global::System.Collections.IEnumerator, global::System.IDisposable, global::System.Collections.Generic.IEnumerator<object>
        {
            internal GIFElement IEIOADOKEAF;
            internal string HIHFFBLCJKN;
            internal Action<string> FOLNHLDMGJM;
            private int KHMOKANECAI;
            private object NBKPLILPONE;
            private bool ICBBBFBLADE;
            private WWW KNKDHJGBIJP;
            private WWWForm DBMMPNBOPAH;
            private GiphyJson LPLPJMMHBGK;
            private string CIPKDPFHDOH;

            public bool MoveNext() { return AdvanceUpload1(); }

            public void Dispose() { StopAsDisposed1(); }

            /// <summary>
            /// Moves the upload one step per call. States 0 and 1 wait for encoding, state 2 posts
            /// the downloaded GIF and state 3 reads the reply. The return value tells the caller
            /// whether to keep stepping.
            /// </summary>
            public bool AdvanceUpload1()
            {
                // Reading the state as uint turns -1, and any other negative value, into
                // 4294967295 or another large number past the case labels. All of them fall into
                // default with a single check.
                uint previousState = (uint)KHMOKANECAI;
                // The state is parked at -1 before any work is done. If a step throws, for example
                // on a bad request or a malformed reply, the next call lands in default instead of
                // repeating that step.
                KHMOKANECAI = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        // Encoding finishes elsewhere and sets workerIsDone. The download must not
                        // start before then, or it would fetch a result that is not complete yet.
                        if (IEIOADOKEAF.workerIsDone)
                        {
                            // Yielding the WWW makes Unity resume this stepper only after the
                            // request has finished. State 2 can then read error and bytes without
                            // polling.
                            KNKDHJGBIJP = new global::UnityEngine.WWW(HIHFFBLCJKN);
                            NBKPLILPONE = KNKDHJGBIJP;
                            // While ICBBBFBLADE is set, the state stays at -1, so the following
                            // call ends the stepper instead of going on.
                            if (!ICBBBFBLADE)
                            {
                                KHMOKANECAI = 2;
                            }
                            return true;
                        }
                        // A null yield makes Unity call back on the next frame, so workerIsDone is
                        // checked once per frame. Example: encoding that takes 90 frames costs 90
                        // passes through this branch.
                        NBKPLILPONE = null;
                        if (!ICBBBFBLADE)
                        {
                            // States 0 and 1 share one branch, so the first pass and every later
                            // poll behave the same way.
                            KHMOKANECAI = 1;
                        }
                        return true;
                    case 2:
                        // Any download error ends the stepper here. Nothing is posted and the
                        // callback does not run.
                        if (!string.IsNullOrEmpty(KNKDHJGBIJP.error))
                        {
                            return false;
                        }
                        // The bytes are stored on IEIOADOKEAF before the post. The element
                        // therefore keeps the GIF even if the upload or the parse fails later.
                        IEIOADOKEAF._gifBytes = KNKDHJGBIJP.bytes;
                        // An array length is never negative, so the uint cast keeps the value
                        // unchanged. Example: a 1,572,864-byte GIF gives 1572864u.
                        IEIOADOKEAF._gifByteCount = (uint)IEIOADOKEAF._gifBytes.Length;
                        // A new form is built on each pass, so fields from an earlier upload do
                        // not carry into this request.
                        DBMMPNBOPAH = new global::UnityEngine.WWWForm();
                        // Key and user name are read from gifSettings at this point, not when the
                        // stepper was created. Settings changed while encoding was running are
                        // therefore picked up.
                        DBMMPNBOPAH.AddField("{0} :: This tween's TO target should be a RectTransform, a Vector3 of (0,0,0) will be used instead", IEIOADOKEAF.gifSettings.giphyKey);
                        DBMMPNBOPAH.AddField("Cherry Blossom", IEIOADOKEAF.gifSettings.username);
                        // Adding binary data makes WWWForm send the request as multipart form data
                        // rather than URL-encoded fields.
                        DBMMPNBOPAH.AddBinaryData("저장된 데이터가 없습니다.", IEIOADOKEAF._gifBytes, "/Android", "Thank you for enjoying 'Pastel Girl'.\n\nWe can make more fun game if you write review the game.");
                        // Passing a form makes this request a POST. Its reply is read in state 3
                        // after Unity resumes on completion.
                        KNKDHJGBIJP = new global::UnityEngine.WWW("미러 버튼을 켜고 아이템을 선택하면 좌, 우 반전된 상태로 표시됩니다.", DBMMPNBOPAH);
                        NBKPLILPONE = KNKDHJGBIJP;
                        if (!ICBBBFBLADE)
                        {
                            KHMOKANECAI = 3;
                        }
                        return true;
                    case 3:
                        // JsonUtility throws on a body that is not JSON. Because the state is
                        // already -1, a later call will not retry the parse.
                        LPLPJMMHBGK = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(KNKDHJGBIJP.text);
                        // The id is appended to a fixed prefix. Example: an id of "abc123" gives
                        // "B0000abc123".
                        CIPKDPFHDOH = "B0000" + LPLPJMMHBGK.data.id;
                        // The callback is optional. Without one, the prefixed id is kept only in
                        // CIPKDPFHDOH.
                        if (FOLNHLDMGJM != null)
                        {
                            FOLNHLDMGJM(CIPKDPFHDOH);
                        }
                        // State 3 is the last step. Setting -1 again makes any further call fall
                        // into default.
                        KHMOKANECAI = -1;
                        return false;
                    default:
                        // This covers -1 after a stop, after a finished upload or after a thrown
                        // step, and any state without a case label here.
                        return false;
                }
            }

            /// <summary>
            /// Returns the object from the last yield: the running WWW while a request is in
            /// flight, or null while waiting for encoding.
            /// </summary>
            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue1()
            {
                return NBKPLILPONE;
            }

            /// <summary>
            /// Rewinding is not supported. Uploading again needs a new stepper.
            /// </summary>
            public void ResetUnsupported1()
            {
                throw new global::System.NotSupportedException();
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue2()
            {
                return NBKPLILPONE;
            }

            /// <summary>
            /// Unity reads this after each true return to decide what to wait on before the next
            /// step.
            /// </summary>
            [global::System.Diagnostics.DebuggerHiddenAttribute]
            object global::System.Collections.IEnumerator.Current => NBKPLILPONE;

            /// <summary>
            /// Each case does the same work as in AdvanceUpload1. The states it moves to, the form
            /// field names and the id prefix are its own.
            /// </summary>
            public bool AdvanceUpload2()
            {
                uint previousState = (uint)KHMOKANECAI;
                // The same rule applies as in the first stepper: the state is parked at -1 first,
                // so a throwing step is not repeated.
                KHMOKANECAI = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        if (IEIOADOKEAF.workerIsDone)
                        {
                            KNKDHJGBIJP = new global::UnityEngine.WWW(HIHFFBLCJKN);
                            NBKPLILPONE = KNKDHJGBIJP;
                            if (!ICBBBFBLADE)
                            {
                                KHMOKANECAI = 4;
                            }
                            return true;
                        }
                        // A null yield waits one frame before the next check of workerIsDone.
                        NBKPLILPONE = null;
                        if (!ICBBBFBLADE)
                        {
                            KHMOKANECAI = 0;
                        }
                        return true;
                    case 2:
                        if (!string.IsNullOrEmpty(KNKDHJGBIJP.error))
                        {
                            return false;
                        }
                        // The GIF bytes and their length are saved before the post, so they
                        // survive a failed upload.
                        IEIOADOKEAF._gifBytes = KNKDHJGBIJP.bytes;
                        IEIOADOKEAF._gifByteCount = (uint)IEIOADOKEAF._gifBytes.Length;
                        DBMMPNBOPAH = new global::UnityEngine.WWWForm();
                        DBMMPNBOPAH.AddField("선택된 하단 슬롯에 저장하면 현재 코디된 내용을 볼 수 있습니다.\n\n단, 드래그 & 드롭으로 움직인 아이템들은 기본 위치로 변경되어져서 보여줍니다.", IEIOADOKEAF.gifSettings.giphyKey);
                        DBMMPNBOPAH.AddField("ImagesAni/E/", IEIOADOKEAF.gifSettings.username);
                        DBMMPNBOPAH.AddBinaryData("none", IEIOADOKEAF._gifBytes, "Prefab/Image_EtcBack", "Gifアニは次のアルバムに保存されました。\n\nPastelGirl");
                        KNKDHJGBIJP = new global::UnityEngine.WWW("Font", DBMMPNBOPAH);
                        NBKPLILPONE = KNKDHJGBIJP;
                        if (!ICBBBFBLADE)
                        {
                            KHMOKANECAI = 5;
                        }
                        return true;
                    case 3:
                        // A body that is not JSON throws here, and the stepper does not retry the
                        // parse.
                        LPLPJMMHBGK = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(KNKDHJGBIJP.text);
                        // Example: an id of "abc123" gives "0abc123".
                        CIPKDPFHDOH = "0" + LPLPJMMHBGK.data.id;
                        if (FOLNHLDMGJM != null)
                        {
                            FOLNHLDMGJM(CIPKDPFHDOH);
                        }
                        KHMOKANECAI = -1;
                        return false;
                    default:
                        return false;
                }
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue3()
            {
                return NBKPLILPONE;
            }

            /// <summary>
            /// Each case repeats the AdvanceUpload1 work with its own states, form field names and
            /// id prefix.
            /// </summary>
            public bool AdvanceUpload3()
            {
                uint previousState = (uint)KHMOKANECAI;
                // The state is parked at -1 before the switch, as in the other steppers.
                KHMOKANECAI = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        if (IEIOADOKEAF.workerIsDone)
                        {
                            KNKDHJGBIJP = new global::UnityEngine.WWW(HIHFFBLCJKN);
                            NBKPLILPONE = KNKDHJGBIJP;
                            if (!ICBBBFBLADE)
                            {
                                KHMOKANECAI = 4;
                            }
                            return false;
                        }
                        NBKPLILPONE = null;
                        if (!ICBBBFBLADE)
                        {
                            KHMOKANECAI = 1;
                        }
                        return false;
                    case 2:
                        if (!string.IsNullOrEmpty(KNKDHJGBIJP.error))
                        {
                            return false;
                        }
                        // The bytes are kept on IEIOADOKEAF whether or not the later post
                        // succeeds.
                        IEIOADOKEAF._gifBytes = KNKDHJGBIJP.bytes;
                        IEIOADOKEAF._gifByteCount = (uint)IEIOADOKEAF._gifBytes.Length;
                        DBMMPNBOPAH = new global::UnityEngine.WWWForm();
                        DBMMPNBOPAH.AddField("none", IEIOADOKEAF.gifSettings.giphyKey);
                        DBMMPNBOPAH.AddField("黒と白", IEIOADOKEAF.gifSettings.username);
                        DBMMPNBOPAH.AddBinaryData("If you click these buttons, you can add animating clothes or items.", IEIOADOKEAF._gifBytes, "Stream is null.", "桜");
                        KNKDHJGBIJP = new global::UnityEngine.WWW("/Android", DBMMPNBOPAH);
                        NBKPLILPONE = KNKDHJGBIJP;
                        if (!ICBBBFBLADE)
                        {
                            KHMOKANECAI = 8;
                        }
                        return false;
                    case 3:
                        // Malformed JSON throws here, after the state is already -1.
                        LPLPJMMHBGK = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(KNKDHJGBIJP.text);
                        CIPKDPFHDOH = "Animation - " + LPLPJMMHBGK.data.id;
                        // The callback runs only when one is set.
                        if (FOLNHLDMGJM != null)
                        {
                            FOLNHLDMGJM(CIPKDPFHDOH);
                        }
                        KHMOKANECAI = -1;
                        return false;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Sets ICBBBFBLADE and parks the state at -1, so the next advance falls into default
            /// and the guarded branches do not pick a new state.
            /// </summary>
            public void StopAsDisposed1()
            {
                ICBBBFBLADE = true;
                KHMOKANECAI = -1;
            }

            public void StopAsDisposed2()
            {
                ICBBBFBLADE = true;
                KHMOKANECAI = -1;
            }

            /// <summary>
            /// Each case repeats the AdvanceUpload1 work with its own states, form field names and
            /// id prefix.
            /// </summary>
            public bool AdvanceUpload4()
            {
                uint previousState = (uint)KHMOKANECAI;
                // The state is parked at -1 first, so a step that throws is not re-entered.
                KHMOKANECAI = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        if (IEIOADOKEAF.workerIsDone)
                        {
                            KNKDHJGBIJP = new global::UnityEngine.WWW(HIHFFBLCJKN);
                            NBKPLILPONE = KNKDHJGBIJP;
                            if (!ICBBBFBLADE)
                            {
                                KHMOKANECAI = 1;
                            }
                            return true;
                        }
                        NBKPLILPONE = null;
                        if (!ICBBBFBLADE)
                        {
                            KHMOKANECAI = 1;
                        }
                        return true;
                    case 2:
                        if (!string.IsNullOrEmpty(KNKDHJGBIJP.error))
                        {
                            return true;
                        }
                        // The downloaded bytes are kept on IEIOADOKEAF before the form is built.
                        IEIOADOKEAF._gifBytes = KNKDHJGBIJP.bytes;
                        IEIOADOKEAF._gifByteCount = (uint)IEIOADOKEAF._gifBytes.Length;
                        DBMMPNBOPAH = new global::UnityEngine.WWWForm();
                        DBMMPNBOPAH.AddField("/", IEIOADOKEAF.gifSettings.giphyKey);
                        DBMMPNBOPAH.AddField("none", IEIOADOKEAF.gifSettings.username);
                        // The bytes go in as a file part with its own field and file names.
                        DBMMPNBOPAH.AddBinaryData("Butterfly", IEIOADOKEAF._gifBytes, "A", ".gif");
                        KNKDHJGBIJP = new global::UnityEngine.WWW("바람", DBMMPNBOPAH);
                        NBKPLILPONE = KNKDHJGBIJP;
                        if (!ICBBBFBLADE)
                        {
                            KHMOKANECAI = 0;
                        }
                        return true;
                    case 3:
                        // Malformed JSON throws here. The stepper has already left state 3 and
                        // will not parse again.
                        LPLPJMMHBGK = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(KNKDHJGBIJP.text);
                        CIPKDPFHDOH = "他のゲーム" + LPLPJMMHBGK.data.id;
                        if (FOLNHLDMGJM != null)
                        {
                            FOLNHLDMGJM(CIPKDPFHDOH);
                        }
                        KHMOKANECAI = -1;
                        return true;
                    default:
                        return true;
                }
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue4()
            {
                return NBKPLILPONE;
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue5()
            {
                return NBKPLILPONE;
            }

            /// <summary>
            /// Each case repeats the AdvanceUpload1 work with its own states, form field names and
            /// id prefix.
            /// </summary>
            public bool AdvanceUpload5()
            {
                uint previousState = (uint)KHMOKANECAI;
                // The state is parked at -1 before any step runs.
                KHMOKANECAI = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        if (IEIOADOKEAF.workerIsDone)
                        {
                            KNKDHJGBIJP = new global::UnityEngine.WWW(HIHFFBLCJKN);
                            NBKPLILPONE = KNKDHJGBIJP;
                            if (!ICBBBFBLADE)
                            {
                                KHMOKANECAI = 6;
                            }
                            return false;
                        }
                        NBKPLILPONE = null;
                        if (!ICBBBFBLADE)
                        {
                            KHMOKANECAI = 0;
                        }
                        return false;
                    case 2:
                        if (!string.IsNullOrEmpty(KNKDHJGBIJP.error))
                        {
                            return true;
                        }
                        // The GIF is stored on IEIOADOKEAF ahead of the upload.
                        IEIOADOKEAF._gifBytes = KNKDHJGBIJP.bytes;
                        IEIOADOKEAF._gifByteCount = (uint)IEIOADOKEAF._gifBytes.Length;
                        DBMMPNBOPAH = new global::UnityEngine.WWWForm();
                        DBMMPNBOPAH.AddField("Images/", IEIOADOKEAF.gifSettings.giphyKey);
                        DBMMPNBOPAH.AddField("黒と白", IEIOADOKEAF.gifSettings.username);
                        DBMMPNBOPAH.AddBinaryData("모든 글자를 삭제하겠습니까?", IEIOADOKEAF._gifBytes, "ミラーボタンをオンにしてアイテムを選択すると、左右反転されて表示されます。", "/Android");
                        KNKDHJGBIJP = new global::UnityEngine.WWW("parse", DBMMPNBOPAH);
                        NBKPLILPONE = KNKDHJGBIJP;
                        if (!ICBBBFBLADE)
                        {
                            KHMOKANECAI = 7;
                        }
                        return false;
                    case 3:
                        // Malformed JSON throws here, with the state already at -1.
                        LPLPJMMHBGK = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(KNKDHJGBIJP.text);
                        CIPKDPFHDOH = "/PastelGirl/Pictures" + LPLPJMMHBGK.data.id;
                        if (FOLNHLDMGJM != null)
                        {
                            FOLNHLDMGJM(CIPKDPFHDOH);
                        }
                        KHMOKANECAI = -1;
                        return true;
                    default:
                        return true;
                }
            }

            public void StopAsDisposed3()
            {
                ICBBBFBLADE = true;
                KHMOKANECAI = -1;
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue6()
            {
                return NBKPLILPONE;
            }

            public void ResetUnsupported2()
            {
                throw new global::System.NotSupportedException();
            }

            /// <summary>
            /// IEnumerator.Reset is not supported. Unity never calls it when running a coroutine,
            /// and a second upload needs a new stepper.
            /// </summary>
            [global::System.Diagnostics.DebuggerHiddenAttribute]
            public void Reset()
            {
                throw new global::System.NotSupportedException();
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue7()
            {
                return NBKPLILPONE;
            }

            /// <summary>
            /// Clears ICBBBFBLADE, unlike the StopAsDisposed methods, but still parks the state at
            /// -1. The next advance therefore ends the stepper.
            /// </summary>
            public void StopWithoutDispose1()
            {
                ICBBBFBLADE = false;
                KHMOKANECAI = -1;
            }

            public void StopAsDisposed4()
            {
                ICBBBFBLADE = true;
                KHMOKANECAI = -1;
            }

            public void ResetUnsupported3()
            {
                throw new global::System.NotSupportedException();
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue8()
            {
                return NBKPLILPONE;
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue9()
            {
                return NBKPLILPONE;
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue10()
            {
                return NBKPLILPONE;
            }

            public void StopAsDisposed5()
            {
                ICBBBFBLADE = true;
                KHMOKANECAI = -1;
            }

            /// <summary>
            /// The generic Current returns the same object as the non-generic one, so either view
            /// sees the WWW or null from the last step.
            /// </summary>
            [global::System.Diagnostics.DebuggerHiddenAttribute]
            object global::System.Collections.Generic.IEnumerator<object>.Current => NBKPLILPONE;

            /// <summary>
            /// Each case repeats the AdvanceUpload1 work with its own states, form field names and
            /// id prefix.
            /// </summary>
            public bool AdvanceUpload6()
            {
                uint previousState = (uint)KHMOKANECAI;
                // The state is parked at -1 first, so a throwing step ends the stepper.
                KHMOKANECAI = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        if (IEIOADOKEAF.workerIsDone)
                        {
                            KNKDHJGBIJP = new global::UnityEngine.WWW(HIHFFBLCJKN);
                            NBKPLILPONE = KNKDHJGBIJP;
                            if (!ICBBBFBLADE)
                            {
                                KHMOKANECAI = 7;
                            }
                            return true;
                        }
                        NBKPLILPONE = null;
                        if (!ICBBBFBLADE)
                        {
                            KHMOKANECAI = 0;
                        }
                        return true;
                    case 2:
                        if (!string.IsNullOrEmpty(KNKDHJGBIJP.error))
                        {
                            return false;
                        }
                        // The bytes and their length are kept on IEIOADOKEAF even if the post
                        // fails later.
                        IEIOADOKEAF._gifBytes = KNKDHJGBIJP.bytes;
                        IEIOADOKEAF._gifByteCount = (uint)IEIOADOKEAF._gifBytes.Length;
                        DBMMPNBOPAH = new global::UnityEngine.WWWForm();
                        DBMMPNBOPAH.AddField("BtnShare - OnClicked", IEIOADOKEAF.gifSettings.giphyKey);
                        DBMMPNBOPAH.AddField("appDataPath = ", IEIOADOKEAF.gifSettings.username);
                        DBMMPNBOPAH.AddBinaryData("When you click eyebrow, eye, mouth, jacket category, the skin color button will be available.", IEIOADOKEAF._gifBytes, "setAction", "四角");
                        KNKDHJGBIJP = new global::UnityEngine.WWW("0", DBMMPNBOPAH);
                        NBKPLILPONE = KNKDHJGBIJP;
                        if (!ICBBBFBLADE)
                        {
                            KHMOKANECAI = 6;
                        }
                        return true;
                    case 3:
                        // A body that is not JSON throws here and is not parsed again.
                        LPLPJMMHBGK = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(KNKDHJGBIJP.text);
                        CIPKDPFHDOH = "[ Place multiple items ]" + LPLPJMMHBGK.data.id;
                        if (FOLNHLDMGJM != null)
                        {
                            FOLNHLDMGJM(CIPKDPFHDOH);
                        }
                        KHMOKANECAI = -1;
                        return false;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Each case repeats the AdvanceUpload1 work with its own states, form field names and
            /// id prefix.
            /// </summary>
            public bool AdvanceUpload7()
            {
                uint previousState = (uint)KHMOKANECAI;
                // The state is parked at -1 before the switch, as in every stepper here.
                KHMOKANECAI = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        if (IEIOADOKEAF.workerIsDone)
                        {
                            KNKDHJGBIJP = new global::UnityEngine.WWW(HIHFFBLCJKN);
                            NBKPLILPONE = KNKDHJGBIJP;
                            if (!ICBBBFBLADE)
                            {
                                KHMOKANECAI = 2;
                            }
                            return false;
                        }
                        NBKPLILPONE = null;
                        if (!ICBBBFBLADE)
                        {
                            KHMOKANECAI = 0;
                        }
                        return false;
                    case 2:
                        if (!string.IsNullOrEmpty(KNKDHJGBIJP.error))
                        {
                            return false;
                        }
                        // The downloaded bytes are saved before the upload starts.
                        IEIOADOKEAF._gifBytes = KNKDHJGBIJP.bytes;
                        IEIOADOKEAF._gifByteCount = (uint)IEIOADOKEAF._gifBytes.Length;
                        DBMMPNBOPAH = new global::UnityEngine.WWWForm();
                        DBMMPNBOPAH.AddField("#パステルガール", IEIOADOKEAF.gifSettings.giphyKey);
                        DBMMPNBOPAH.AddField("Gifアニは次のアルバムに保存されました。\n\nPastelGirl", IEIOADOKEAF.gifSettings.username);
                        DBMMPNBOPAH.AddBinaryData("ImagesAni/E/", IEIOADOKEAF._gifBytes, "개나리", "개나리");
                        KNKDHJGBIJP = new global::UnityEngine.WWW("토끼", DBMMPNBOPAH);
                        NBKPLILPONE = KNKDHJGBIJP;
                        if (!ICBBBFBLADE)
                        {
                            KHMOKANECAI = 0;
                        }
                        return false;
                    case 3:
                        // Malformed JSON throws here, after the state is already -1.
                        LPLPJMMHBGK = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(KNKDHJGBIJP.text);
                        CIPKDPFHDOH = "Making a movie Gif file...\n\nPlease wait a minute." + LPLPJMMHBGK.data.id;
                        if (FOLNHLDMGJM != null)
                        {
                            FOLNHLDMGJM(CIPKDPFHDOH);
                        }
                        KHMOKANECAI = -1;
                        return false;
                    default:
                        return false;
                }
            }

            public void StopWithoutDispose2()
            {
                ICBBBFBLADE = false;
                KHMOKANECAI = -1;
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue11()
            {
                return NBKPLILPONE;
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue12()
            {
                return NBKPLILPONE;
            }

            public void StopAsDisposed6()
            {
                ICBBBFBLADE = true;
                KHMOKANECAI = -1;
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue13()
            {
                return NBKPLILPONE;
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue14()
            {
                return NBKPLILPONE;
            }

            /// <summary>
            /// Each case repeats the AdvanceUpload1 work with its own states, form field names and
            /// id prefix.
            /// </summary>
            public bool AdvanceUpload8()
            {
                uint previousState = (uint)KHMOKANECAI;
                // The state is parked at -1 before any step runs.
                KHMOKANECAI = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        if (IEIOADOKEAF.workerIsDone)
                        {
                            KNKDHJGBIJP = new global::UnityEngine.WWW(HIHFFBLCJKN);
                            NBKPLILPONE = KNKDHJGBIJP;
                            if (!ICBBBFBLADE)
                            {
                                KHMOKANECAI = 2;
                            }
                            return true;
                        }
                        NBKPLILPONE = null;
                        if (!ICBBBFBLADE)
                        {
                            KHMOKANECAI = 0;
                        }
                        return true;
                    case 2:
                        if (!string.IsNullOrEmpty(KNKDHJGBIJP.error))
                        {
                            return false;
                        }
                        // The GIF bytes are stored before posting, so a failed upload leaves them
                        // in place.
                        IEIOADOKEAF._gifBytes = KNKDHJGBIJP.bytes;
                        IEIOADOKEAF._gifByteCount = (uint)IEIOADOKEAF._gifBytes.Length;
                        DBMMPNBOPAH = new global::UnityEngine.WWWForm();
                        DBMMPNBOPAH.AddField("[ Delete ]", IEIOADOKEAF.gifSettings.giphyKey);
                        DBMMPNBOPAH.AddField("Prefab/Image_Pet", IEIOADOKEAF.gifSettings.username);
                        DBMMPNBOPAH.AddBinaryData("talrodor", IEIOADOKEAF._gifBytes, "error = ", "InAppB");
                        KNKDHJGBIJP = new global::UnityEngine.WWW("Failed to purchase.\n\n", DBMMPNBOPAH);
                        NBKPLILPONE = KNKDHJGBIJP;
                        if (!ICBBBFBLADE)
                        {
                            KHMOKANECAI = 5;
                        }
                        return true;
                    case 3:
                        // A body that is not JSON throws here and is not retried.
                        LPLPJMMHBGK = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(KNKDHJGBIJP.text);
                        CIPKDPFHDOH = "吹き出しをドラック＆ドロップして動かすことが出来ます。" + LPLPJMMHBGK.data.id;
                        if (FOLNHLDMGJM != null)
                        {
                            FOLNHLDMGJM(CIPKDPFHDOH);
                        }
                        KHMOKANECAI = -1;
                        return false;
                    default:
                        return false;
                }
            }

            /// <summary>
            /// Each case repeats the AdvanceUpload1 work with its own states, form field names and
            /// id prefix.
            /// </summary>
            public bool AdvanceUpload9()
            {
                uint previousState = (uint)KHMOKANECAI;
                // The state is parked at -1 first, so a throwing step is not repeated.
                KHMOKANECAI = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        if (IEIOADOKEAF.workerIsDone)
                        {
                            KNKDHJGBIJP = new global::UnityEngine.WWW(HIHFFBLCJKN);
                            NBKPLILPONE = KNKDHJGBIJP;
                            if (!ICBBBFBLADE)
                            {
                                KHMOKANECAI = 3;
                            }
                            return false;
                        }
                        NBKPLILPONE = null;
                        if (!ICBBBFBLADE)
                        {
                            KHMOKANECAI = 0;
                        }
                        return false;
                    case 2:
                        if (!string.IsNullOrEmpty(KNKDHJGBIJP.error))
                        {
                            return false;
                        }
                        // The bytes and their length are kept on IEIOADOKEAF before the form is
                        // sent.
                        IEIOADOKEAF._gifBytes = KNKDHJGBIJP.bytes;
                        IEIOADOKEAF._gifByteCount = (uint)IEIOADOKEAF._gifBytes.Length;
                        DBMMPNBOPAH = new global::UnityEngine.WWWForm();
                        DBMMPNBOPAH.AddField("OnShareGIFEvent", IEIOADOKEAF.gifSettings.giphyKey);
                        DBMMPNBOPAH.AddField("talrodor", IEIOADOKEAF.gifSettings.username);
                        DBMMPNBOPAH.AddBinaryData("ウインド", IEIOADOKEAF._gifBytes, "Music/Game", "Black and White");
                        KNKDHJGBIJP = new global::UnityEngine.WWW("Tutorial/T6", DBMMPNBOPAH);
                        NBKPLILPONE = KNKDHJGBIJP;
                        if (!ICBBBFBLADE)
                        {
                            KHMOKANECAI = 6;
                        }
                        return false;
                    case 3:
                        // Malformed JSON throws here, with the state already at -1.
                        LPLPJMMHBGK = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(KNKDHJGBIJP.text);
                        // Example: an id of "abc123" gives "Shareabc123".
                        CIPKDPFHDOH = "Share" + LPLPJMMHBGK.data.id;
                        if (FOLNHLDMGJM != null)
                        {
                            FOLNHLDMGJM(CIPKDPFHDOH);
                        }
                        KHMOKANECAI = -1;
                        return false;
                    default:
                        return false;
                }
            }

            public void ResetUnsupported4()
            {
                throw new global::System.NotSupportedException();
            }

            public void StopAsDisposed7()
            {
                ICBBBFBLADE = true;
                KHMOKANECAI = -1;
            }

            public void StopWithoutDispose3()
            {
                ICBBBFBLADE = false;
                KHMOKANECAI = -1;
            }

            public void StopAsDisposed8()
            {
                ICBBBFBLADE = true;
                KHMOKANECAI = -1;
            }

            public void ResetUnsupported5()
            {
                throw new global::System.NotSupportedException();
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue15()
            {
                return NBKPLILPONE;
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue16()
            {
                return NBKPLILPONE;
            }

            public void StopAsDisposed9()
            {
                ICBBBFBLADE = true;
                KHMOKANECAI = -1;
            }

            [global::System.Runtime.CompilerServices.SpecialName]
            private object GetCurrentValue17()
            {
                return NBKPLILPONE;
            }

            public void StopWithoutDispose4()
            {
                ICBBBFBLADE = false;
                KHMOKANECAI = -1;
            }

            /// <summary>
            /// Each case repeats the AdvanceUpload1 work with its own states, form field names and
            /// id prefix.
            /// </summary>
            public bool AdvanceUpload10()
            {
                uint previousState = (uint)KHMOKANECAI;
                // The state is parked at -1 before the switch.
                KHMOKANECAI = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        if (IEIOADOKEAF.workerIsDone)
                        {
                            KNKDHJGBIJP = new global::UnityEngine.WWW(HIHFFBLCJKN);
                            NBKPLILPONE = KNKDHJGBIJP;
                            if (!ICBBBFBLADE)
                            {
                                KHMOKANECAI = 4;
                            }
                            return false;
                        }
                        NBKPLILPONE = null;
                        if (!ICBBBFBLADE)
                        {
                            KHMOKANECAI = 1;
                        }
                        return false;
                    case 2:
                        if (!string.IsNullOrEmpty(KNKDHJGBIJP.error))
                        {
                            return true;
                        }
                        // The GIF bytes are saved ahead of the upload.
                        IEIOADOKEAF._gifBytes = KNKDHJGBIJP.bytes;
                        IEIOADOKEAF._gifByteCount = (uint)IEIOADOKEAF._gifBytes.Length;
                        DBMMPNBOPAH = new global::UnityEngine.WWWForm();
                        DBMMPNBOPAH.AddField("#파스텔걸", IEIOADOKEAF.gifSettings.giphyKey);
                        DBMMPNBOPAH.AddField("구매내역 복구", IEIOADOKEAF.gifSettings.username);
                        DBMMPNBOPAH.AddBinaryData("Image_EtcFront", IEIOADOKEAF._gifBytes, "onestore://common/search/syveria", "0B");
                        KNKDHJGBIJP = new global::UnityEngine.WWW("If you save current data to selected slot, the slot will show the contents that are currently decorated.\n", DBMMPNBOPAH);
                        NBKPLILPONE = KNKDHJGBIJP;
                        if (!ICBBBFBLADE)
                        {
                            KHMOKANECAI = 0;
                        }
                        return false;
                    case 3:
                        // A body that is not JSON throws here and is not parsed again.
                        LPLPJMMHBGK = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(KNKDHJGBIJP.text);
                        CIPKDPFHDOH = "Attempting to pause recording during the pre-processing step. The recorder is automatically paused when pre-processing." + LPLPJMMHBGK.data.id;
                        if (FOLNHLDMGJM != null)
                        {
                            FOLNHLDMGJM(CIPKDPFHDOH);
                        }
                        KHMOKANECAI = -1;
                        return true;
                    default:
                        return true;
                }
            }

            public void ResetUnsupported6()
            {
                throw new global::System.NotSupportedException();
            }

            public void ResetUnsupported7()
            {
                throw new global::System.NotSupportedException();
            }

            /// <summary>
            /// Each case repeats the AdvanceUpload1 work with its own states, form field names and
            /// id prefix.
            /// </summary>
            public bool AdvanceUpload11()
            {
                uint previousState = (uint)KHMOKANECAI;
                // The state is parked at -1 first, so a throwing step ends the stepper.
                KHMOKANECAI = -1;
                switch (previousState)
                {
                    case 0:
                    case 1:
                        if (IEIOADOKEAF.workerIsDone)
                        {
                            KNKDHJGBIJP = new global::UnityEngine.WWW(HIHFFBLCJKN);
                            NBKPLILPONE = KNKDHJGBIJP;
                            if (!ICBBBFBLADE)
                            {
                                KHMOKANECAI = 6;
                            }
                            return false;
                        }
                        NBKPLILPONE = null;
                        if (!ICBBBFBLADE)
                        {
                            KHMOKANECAI = 1;
                        }
                        return false;
                    case 2:
                        if (!string.IsNullOrEmpty(KNKDHJGBIJP.error))
                        {
                            return false;
                        }
                        // The downloaded bytes are stored before posting and stay even if the post
                        // fails.
                        IEIOADOKEAF._gifBytes = KNKDHJGBIJP.bytes;
                        IEIOADOKEAF._gifByteCount = (uint)IEIOADOKEAF._gifBytes.Length;
                        DBMMPNBOPAH = new global::UnityEngine.WWWForm();
                        DBMMPNBOPAH.AddField(" : Etc\n\nWould you like to buy?", IEIOADOKEAF.gifSettings.giphyKey);
                        DBMMPNBOPAH.AddField("error = ", IEIOADOKEAF.gifSettings.username);
                        DBMMPNBOPAH.AddBinaryData("REC", IEIOADOKEAF._gifBytes, "원하는 갯수만큼 아이템 버튼을 누르면 특정 위치에 생성됩니다.\n이 후, 드래그 & 드롭으로 배치하세요.", "Image_Font");
                        KNKDHJGBIJP = new global::UnityEngine.WWW("Image_Pet", DBMMPNBOPAH);
                        NBKPLILPONE = KNKDHJGBIJP;
                        if (!ICBBBFBLADE)
                        {
                            KHMOKANECAI = 5;
                        }
                        return false;
                    case 3:
                        // Malformed JSON throws here, after the state has already been set to -1.
                        LPLPJMMHBGK = global::UnityEngine.JsonUtility.FromJson<TalroDor.VSGIF.GiphyJson>(KNKDHJGBIJP.text);
                        CIPKDPFHDOH = "Language" + LPLPJMMHBGK.data.id;
                        // The callback is optional. Without one, the prefixed id is kept only in
                        // CIPKDPFHDOH.
                        if (FOLNHLDMGJM != null)
                        {
                            FOLNHLDMGJM(CIPKDPFHDOH);
                        }
                        KHMOKANECAI = -1;
                        return false;
                    default:
                        return false;
                }
            }

            public void ResetUnsupported8()
            {
                throw new global::System.NotSupportedException();
            }
        }
    }
}
