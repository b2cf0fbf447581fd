/*
 * A one-shot coroutine body that shares a GIF. On its first MoveNext it builds a ShareLinkOpener
 * holding itself and the chosen network. It then yields whatever element.UploadGifFromUrl returns
 * for url, passing the opener's OpenShareLink as the callback. OpenShareLink reads
 * element.commonAppSettings through the opener's back-reference, builds a share address and hands
 * it to Application.OpenURL. The fields element, url and network must be set before the first
 * MoveNext, because nothing here checks them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace TalroDor.VSGIF
{
	public partial class GIFElement : MonoBehaviour
	{
		private sealed partial class ShareEnumerator : IEnumerator, IDisposable, IEnumerator<object>
		{
			/// <summary>
			/// Owning component, reached later by the opener for commonAppSettings and used here to
			/// start the upload; a null value fails on the first MoveNext.
			/// </summary>
			internal GIFElement element;
			/// <summary>
			/// Source passed straight to UploadGifFromUrl. It is distinct from the url string the
			/// opener's handlers receive.
			/// </summary>
			internal string url;
			/// <summary>
			/// Copied into the opener at MoveNext, so changing it afterwards does not affect a
			/// share already started.
			/// </summary>
			internal ShareNetwork network;
			/// <summary>
			/// Step counter: 0 before the first step, 1 after it, 2 after Dispose; any value above
			/// 0 ends the enumeration.
			/// </summary>
			private int state;
			/// <summary>
			/// Holds the upload call's return value after the single step; it is null before the
			/// first MoveNext.
			/// </summary>
			private object current;

			public object Current { get { return current; } }

			/// <summary>One step: yields the upload of the GIF at url, whose link goes to OpenShareLink for the network.</summary>
			public bool MoveNext()
			{
				// Post-increment compares the old value: state 0 gives 0 > 0, false, so the body
				// runs once and state becomes 1. A second call sees 1 > 0 and returns false. After
				// Dispose, 2 > 0 also returns false.
				if (state++ > 0)
					return false;
				// The opener keeps a reference back to this enumerator, so its handlers can reach
				// routine.element.commonAppSettings when the callback fires.
				ShareLinkOpener share = new ShareLinkOpener { routine = this, network = network };
				// The bound method OpenShareLink is the only handler this enumerator hands to the
				// upload; the opener's other methods are not wired here.
				current = element.UploadGifFromUrl(url, share.OpenShareLink);
				return true;
			}

			/// <summary>
			/// Setting 2 rather than 1 still satisfies state++ &gt; 0, so a MoveNext after Dispose
			/// yields nothing and never starts an upload.
			/// </summary>
			public void Dispose() { state = 2; }

			/// <summary>
			/// Restarting is refused; the upload can only be started by a fresh enumerator.
			/// </summary>
			public void Reset() { throw new NotSupportedException(); }

			private sealed partial class ShareLinkOpener
			{
				/// <summary>
				/// Back-reference used only to read element.commonAppSettings.shareTextBeforeUrl
				/// inside the handlers.
				/// </summary>
				internal ShareEnumerator routine;
				/// <summary>
				/// Fixed at construction and compared in every handler to choose which address
				/// format to build.
				/// </summary>
				internal ShareNetwork network;

				/// <summary>
				/// Each handler in this class follows one pattern: it compares network against two
				/// or three values and picks a constant prefix. Some branches append only url
				/// ("short form"). Others append url, a constant suffix and the escaped
				/// shareTextBeforeUrl ("full form"). Here Apple and Native take the full form and
				/// EditorMode the short form.
				/// </summary>
				internal void GNEPMFIFIMF(string url)
				{
					string text = string.Empty;
					// Other networks keep text as string.Empty, and that value still reaches
					// Application.OpenURL below.
					if (network != ShareNetwork.Apple)
					{
						if (network != ShareNetwork.Native)
						{
							if (network == ShareNetwork.EditorMode)
							{
								text = "SaveData" + url;
							}
						}
						else
						{
							text = "Image_EtcBack" + url + "파스텔 걸을 즐겨 주셔서 감사합니다.\n\n게임 리뷰를 해 주시면 더욱 재미있는 게임을 만들 수 있습니다." + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "0.63" + url + "ウサギ" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Native takes the short form; Whatsapp takes the full form.
				/// </summary>
				internal void CONJBDMKJAD(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.Native)
					{
						if (network == ShareNetwork.Whatsapp)
						{
							text = "none" + url + "黒と白" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "黒と白" + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Apple takes the short form; Facebook and Whatsapp take the full form.
				/// </summary>
				internal void HHNGHJDGBOC(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.Apple)
					{
						if (network != ShareNetwork.Facebook)
						{
							if (network == ShareNetwork.Whatsapp)
							{
								text = "[ キャプチャー保存/Gifアニ保存 ]" + url + "좌, 우로 스크롤하여 더 많은 카테고리들을 볼 수 있습니다." + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							text = "none" + url + "Images/X/" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "02.Main" + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Facebook takes the short form; Twitter takes the full form.
				/// </summary>
				internal void CFIFHCCBEJG(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.Facebook)
					{
						if (network == ShareNetwork.Twitter)
						{
							text = "yyyyMMddHHmmss" + url + "위, 아래로 스크롤하여 더 많은 아이템들을 볼 수 있습니다." + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "none" + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Apple takes the short form; Native and EditorMode take the full form.
				/// </summary>
				internal void JKPGJLHGEMO(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.Apple)
					{
						if (network != ShareNetwork.Native)
						{
							if (network == ShareNetwork.EditorMode)
							{
								text = "셋팅" + url + "&text=" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							text = "0" + url + "If you select an item with the mirror button on, it will be displayed in left and right reversed state." + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "empty" + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// EditorMode takes the short form; Native and Apple take the full form.
				/// </summary>
				internal void KJCMBJBAONN(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.EditorMode)
					{
						if (network != ShareNetwork.Native)
						{
							if (network == ShareNetwork.Apple)
							{
								text = "Drag clothes and items you want to delete to the recycle bin area and then drop there." + url + "E0000O" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							text = "화면 저장 파일은 jpg, 동영상 저장 파일은 gif 로 다음 폴더에 저장됩니다.\n\n1. 화면 저장 : PastelGirl/Pictures\n2. 동영상 저장 : PastelGirl/Movies" + url + "currentActivity" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "However, the following categories are not supported by drag and drop.\n\n※ Expressions, face decorating, bang, back hair, necklace, earrings" + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Apple takes the short form; Native and Facebook take the full form.
				/// </summary>
				internal void IPNKCHMELAF(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.Apple)
					{
						if (network != ShareNetwork.Native)
						{
							if (network == ShareNetwork.Facebook)
							{
								text = "셔츠, 목걸이, 신발 카테고리 선택 시 레이어 버튼이 활성화 됩니다.\n\n예) 신발을 바지 위 혹은 바지 밑으로 배치하는 게 가능합니다." + url + "Share" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							text = "Any unsaved data will be deleted.\nDo you want to initialize?" + url + "[ ミラー／レイヤー機能 ]" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "ウインド" + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Native takes the short form; Facebook takes the full form.
				/// </summary>
				internal void JGJCBFABKOA(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.Native)
					{
						if (network == ShareNetwork.Facebook)
						{
							text = "Restoring in-app purchased is complete." + url + "メニュー → フルスクリーンをタッチすると、画面の下段にキャプチャー保存とGifアニ保存ボタンが活性化されます。" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "Cooking" + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Android takes the short form; Native and Facebook take the full form.
				/// </summary>
				internal void FGJNOMEPBGM(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.Android)
					{
						if (network != ShareNetwork.Native)
						{
							if (network == ShareNetwork.Facebook)
							{
								text = "DataRefresh" + url + "SoundVolume" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							text = "NEIMBHEIBDI" + url + "SaveData" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "Tutorial/T8" + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Builds the share address for the network it holds and opens it. The
				/// escaped text shareTextBeforeUrl is added only for Twitter and Facebook. The url
				/// is appended exactly as passed in, so it must already be valid inside a query
				/// value. A raw '&amp;' or '#' in it would cut the parameter short.
				/// </summary>
				internal void OpenShareLink(string url)
				{
					// Any other network, such as Native, Apple or Instagram, matches no branch and
					// leaves text as string.Empty.
					string text = string.Empty;
					if (network != ShareNetwork.Whatsapp)
					{
						if (network != ShareNetwork.Facebook)
						{
							if (network == ShareNetwork.Twitter)
							{
								text = "https://twitter.com/intent/tweet?url=" + url + "&text=" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							// Same layout as Twitter, except the settings text goes in the quote
							// parameter instead of text.
							text = "https://www.facebook.com/sharer/sharer.php?u=" + url + "&quote=" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						// WhatsApp gets no settings text: the whole message is url alone, placed
						// raw in the text parameter.
						text = "whatsapp://send?text=" + url;
					}
					// The share address is opened as soon as the callback runs; nothing is
					// returned to the caller or the enumerator.
					Application.OpenURL(text);
				}

				/// <summary>
				/// AppStory takes the short form; Native and Whatsapp take the full form.
				/// </summary>
				internal void ENGDCMBJNLC(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.AppStory)
					{
						if (network != ShareNetwork.Native)
						{
							if (network == ShareNetwork.Whatsapp)
							{
								text = "服、アイテムなどをドラッグ＆ドロップで自由に飾れます。" + url + "Making a movie Gif file...\n\nPlease wait a minute." + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							text = "F2" + url + "username" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "音楽" + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// EditorMode takes the short form; Native and Twitter take the full form.
				/// </summary>
				internal void PIJACOHDNII(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.EditorMode)
					{
						if (network != ShareNetwork.Native)
						{
							if (network == ShareNetwork.Twitter)
							{
								text = "벚꽃" + url + "Failed to purchase.\n\n" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							text = "ウサギ" + url + "F2" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "I" + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Facebook takes the short form; Native and Apple take the full form.
				/// </summary>
				internal void JNBOBHLEDEE(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.Facebook)
					{
						if (network != ShareNetwork.Native)
						{
							if (network == ShareNetwork.Apple)
							{
								text = "empty" + url + "Cooking" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							text = "0" + url + "Progress Report : " + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "01.Intro" + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Native and Instagram take the full form; Twitter takes the short form.
				/// </summary>
				internal void JOPFDDGGDBG(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.Native)
					{
						if (network != ShareNetwork.Twitter)
						{
							if (network == ShareNetwork.Instagram)
							{
								text = "Ghost" + url + "CurrentData" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							text = "itms-apps://itunes.apple.com/app/id0000000000" + url;
						}
					}
					else
					{
						text = "none" + url + "04.Game" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Native takes the short form; Twitter takes the full form.
				/// </summary>
				internal void GOODPNLJPCP(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.Native)
					{
						if (network == ShareNetwork.Twitter)
						{
							text = "화면 저장 파일은 jpg, 동영상 저장 파일은 gif 로 다음 폴더에 저장됩니다.\n\n1. 화면 저장 : PastelGirl/Pictures\n2. 동영상 저장 : PastelGirl/Movies" + url + "You can move the speech bubble by dragging it." + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "NoAds" + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Twitter takes the short form; Native takes the full form.
				/// </summary>
				internal void GGHHEGFCKPM(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.Twitter)
					{
						if (network == ShareNetwork.Native)
						{
							text = "Animation - " + url + "アイテムの数が最大です。\n\n" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "料理" + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// EditorMode takes the short form; Facebook and Twitter take the full form.
				/// </summary>
				internal void HKPFEDLMCCB(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.EditorMode)
					{
						if (network != ShareNetwork.Facebook)
						{
							if (network == ShareNetwork.Twitter)
							{
								text = "Leave Game" + url + "1S" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							text = "none" + url + "キャプチャー保存ファイルはjpg、GifアニはgifでPastelGirlのアルバムに保存されます。" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "0" + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Whatsapp takes the short form; Facebook and EditorMode take the full form.
				/// </summary>
				internal void EAPDCHIMGIH(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.Whatsapp)
					{
						if (network != ShareNetwork.Facebook)
						{
							if (network == ShareNetwork.EditorMode)
							{
								text = "セーブしてないデータは全て削除されます。\nゲームを終了しますか？" + url + "レンギョウ" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							text = "Press [SPACE] to export the buffered frames to a gif file." + url + "C0000" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "empty" + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Android takes the short form; Native and Apple take the full form.
				/// </summary>
				internal void AFGKEOKOCME(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.Android)
					{
						if (network != ShareNetwork.Native)
						{
							if (network == ShareNetwork.Apple)
							{
								text = "Ex) It is possible to place the shoes on the pants or under the pants." + url + "O" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							text = "Press [SPACE] to export the buffered frames to a gif file." + url + "SpeechBubble" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "선녀" + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// EditorMode takes the short form; Native takes the full form.
				/// </summary>
				internal void MNHLGOEJHDB(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.EditorMode)
					{
						if (network == ShareNetwork.Native)
						{
							text = "You can move the speech bubble by dragging it." + url + "버섯" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "0A" + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Apple takes the short form; Facebook takes the full form.
				/// </summary>
				internal void BJDJKELFKGA(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.Apple)
					{
						if (network == ShareNetwork.Facebook)
						{
							text = "E0000O" + url + "Sea 1" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "none" + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Whatsapp takes the short form; Native and Instagram take the full form with
				/// different constants.
				/// </summary>
				internal void NHJHPCLBKHK(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.Whatsapp)
					{
						if (network != ShareNetwork.Native)
						{
							if (network == ShareNetwork.Instagram)
							{
								text = "料理" + url + "Continue to record" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							text = "empty" + url + "C" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "empty" + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Native takes the short form; Android takes the full form.
				/// </summary>
				internal void MFKGHBOAHCO(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.Native)
					{
						if (network == ShareNetwork.Android)
						{
							text = "Share" + url + "EDFBFKGBILP" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "button share is closed" + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// AppStory takes the short form; Facebook takes the full form. As in every
				/// handler, an unmatched network keeps text as string.Empty before the OpenURL
				/// call.
				/// </summary>
				internal void CIGODMGFNOH(string url)
				{
					string text = string.Empty;
					if (network != ShareNetwork.AppStory)
					{
						if (network == ShareNetwork.Facebook)
						{
							text = "A" + url + "Attempting to flush memory during the pre-processing step." + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						text = "0" + url;
					}
					Application.OpenURL(text);
				}
			}
		}
	}
}
