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
			internal GIFElement element;
			internal string url;
			internal ShareNetwork network;
			private int state;
			private object current;

			public object Current { get { return current; } }

			/// <summary>One step: yields the upload of the GIF at url, whose link goes to OpenShareLink for the network.</summary>
			public bool MoveNext()
			{
				if (state++ > 0)
					return false;
				ShareLinkOpener share = new ShareLinkOpener { routine = this, network = network };
				current = element.UploadGifFromUrl(url, share.OpenShareLink);
				return true;
			}

			public void Dispose() { state = 2; }

			public void Reset() { throw new NotSupportedException(); }

			private sealed partial class ShareLinkOpener
			{
				internal ShareEnumerator routine;
				internal ShareNetwork network;

				/// <summary>
				/// Picks a prefix by network and appends the raw url. Apple and Native also append
				/// a fixed string and the escaped shareTextBeforeUrl. EditorMode gets prefix and
				/// url only. Every other value leaves the address empty.
				/// </summary>
				internal void GNEPMFIFIMF(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "治療" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.Apple)
					{
						if (network != ShareNetwork.Native)
						{
							if (network == ShareNetwork.EditorMode)
							{
								string text3 = "SaveData";
								text = text3 + url;
							}
						}
						else
						{
							string text3 = "Image_EtcBack";
							text = text3 + url + "파스텔 걸을 즐겨 주셔서 감사합니다.\n\n게임 리뷰를 해 주시면 더욱 재미있는 게임을 만들 수 있습니다." + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "0.63";
						text = text3 + url + "ウサギ" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Native gets prefix and url only. Whatsapp also gets a fixed string and the
				/// escaped shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void CONJBDMKJAD(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "蝶" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.Native)
					{
						if (network == ShareNetwork.Whatsapp)
						{
							string text3 = "none";
							text = text3 + url + "黒と白" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "黒と白";
						text = text3 + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Apple gets prefix and url only. Facebook and Whatsapp also append the escaped
				/// shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void HHNGHJDGBOC(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "none" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.Apple)
					{
						if (network != ShareNetwork.Facebook)
						{
							if (network == ShareNetwork.Whatsapp)
							{
								string text3 = "[ キャプチャー保存/Gifアニ保存 ]";
								text = text3 + url + "좌, 우로 스크롤하여 더 많은 카테고리들을 볼 수 있습니다." + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							string text3 = "none";
							text = text3 + url + "Images/X/" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "02.Main";
						text = text3 + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Facebook gets prefix and url only. Twitter also appends the escaped
				/// shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void CFIFHCCBEJG(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "none" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.Facebook)
					{
						if (network == ShareNetwork.Twitter)
						{
							string text3 = "yyyyMMddHHmmss";
							text = text3 + url + "위, 아래로 스크롤하여 더 많은 아이템들을 볼 수 있습니다." + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "none";
						text = text3 + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Apple gets prefix and url only. Native and EditorMode also append the escaped
				/// shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void JKPGJLHGEMO(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "Images/" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.Apple)
					{
						if (network != ShareNetwork.Native)
						{
							if (network == ShareNetwork.EditorMode)
							{
								string text3 = "셋팅";
								text = text3 + url + "&text=" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							string text3 = "0";
							text = text3 + url + "If you select an item with the mirror button on, it will be displayed in left and right reversed state." + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "empty";
						text = text3 + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// EditorMode gets prefix and url only. Native and Apple also append the escaped
				/// shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void KJCMBJBAONN(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "キャプチャー保存ファイルはjpg、Gifアニはgifで次のフォルダーに保存されます。\n\n1.キャプチャー保存: PastelGirl/Pictures\n2.Gifアニ保存: PastelGirl/Movies" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.EditorMode)
					{
						if (network != ShareNetwork.Native)
						{
							if (network == ShareNetwork.Apple)
							{
								string text3 = "Drag clothes and items you want to delete to the recycle bin area and then drop there.";
								text = text3 + url + "E0000O" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							string text3 = "화면 저장 파일은 jpg, 동영상 저장 파일은 gif 로 다음 폴더에 저장됩니다.\n\n1. 화면 저장 : PastelGirl/Pictures\n2. 동영상 저장 : PastelGirl/Movies";
							text = text3 + url + "currentActivity" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "However, the following categories are not supported by drag and drop.\n\n※ Expressions, face decorating, bang, back hair, necklace, earrings";
						text = text3 + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Apple gets prefix and url only. Native and Facebook also append the escaped
				/// shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void IPNKCHMELAF(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "Horn" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.Apple)
					{
						if (network != ShareNetwork.Native)
						{
							if (network == ShareNetwork.Facebook)
							{
								string text3 = "셔츠, 목걸이, 신발 카테고리 선택 시 레이어 버튼이 활성화 됩니다.\n\n예) 신발을 바지 위 혹은 바지 밑으로 배치하는 게 가능합니다.";
								text = text3 + url + "Share" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							string text3 = "Any unsaved data will be deleted.\nDo you want to initialize?";
							text = text3 + url + "[ ミラー／レイヤー機能 ]" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "ウインド";
						text = text3 + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Native gets prefix and url only. Facebook also appends the escaped
				/// shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void JGJCBFABKOA(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "바다 1" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.Native)
					{
						if (network == ShareNetwork.Facebook)
						{
							string text3 = "Restoring in-app purchased is complete.";
							text = text3 + url + "メニュー → フルスクリーンをタッチすると、画面の下段にキャプチャー保存とGifアニ保存ボタンが活性化されます。" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "Cooking";
						text = text3 + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Android gets prefix and url only. Native and Facebook also append the escaped
				/// shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void FGJNOMEPBGM(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + " : Face\n\nWould you like to buy?" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.Android)
					{
						if (network != ShareNetwork.Native)
						{
							if (network == ShareNetwork.Facebook)
							{
								string text3 = "DataRefresh";
								text = text3 + url + "SoundVolume" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							string text3 = "NEIMBHEIBDI";
							text = text3 + url + "SaveData" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "Tutorial/T8";
						text = text3 + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Builds the share address for the network held in network and opens it. The
				/// escaped text shareTextBeforeUrl is added only for Twitter and Facebook. The url
				/// is appended exactly as passed in, so it must already be valid inside a query
				/// value. A raw '&amp;' or '#' in it would cut the parameter short.
				/// </summary>
				internal void OpenShareLink(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + " " + url;
					ShareNetwork network = this.network;
					// Checked in order: Whatsapp, then Facebook, then Twitter. Any other network
					// value reaches OpenURL with the address still string.Empty.
					if (network != ShareNetwork.Whatsapp)
					{
						if (network != ShareNetwork.Facebook)
						{
							if (network == ShareNetwork.Twitter)
							{
								// Twitter gets two query parameters: url carries the link and text
								// carries the preset share text.
								string text3 = "https://twitter.com/intent/tweet?url=";
								text = text3 + url + "&text=" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							// Facebook gets the preset text through the quote parameter rather
							// than text.
							string text3 = "https://www.facebook.com/sharer/sharer.php?u=";
							text = text3 + url + "&quote=" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						// WhatsApp gets one text parameter holding only the url. The preset share
						// text is not part of this address.
						string text3 = "whatsapp://send?text=";
						text = text3 + url;
					}
					// OpenURL hands the address to the platform and returns nothing, so this
					// method cannot tell whether a browser or app opened it.
					Application.OpenURL(text);
				}

				/// <summary>
				/// AppStory gets prefix and url only. Native and Whatsapp also append the escaped
				/// shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void ENGDCMBJNLC(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "7 / 10" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.AppStory)
					{
						if (network != ShareNetwork.Native)
						{
							if (network == ShareNetwork.Whatsapp)
							{
								string text3 = "服、アイテムなどをドラッグ＆ドロップで自由に飾れます。";
								text = text3 + url + "Making a movie Gif file...\n\nPlease wait a minute." + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							string text3 = "F2";
							text = text3 + url + "username" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "音楽";
						text = text3 + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// EditorMode gets prefix and url only. Native and Twitter also append the escaped
				/// shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void PIJACOHDNII(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "SaveData" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.EditorMode)
					{
						if (network != ShareNetwork.Native)
						{
							if (network == ShareNetwork.Twitter)
							{
								string text3 = "벚꽃";
								text = text3 + url + "Failed to purchase.\n\n" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							string text3 = "ウサギ";
							text = text3 + url + "F2" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "I";
						text = text3 + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Facebook gets prefix and url only. Native and Apple also append the escaped
				/// shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void JNBOBHLEDEE(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "동물" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.Facebook)
					{
						if (network != ShareNetwork.Native)
						{
							if (network == ShareNetwork.Apple)
							{
								string text3 = "empty";
								text = text3 + url + "Cooking" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							string text3 = "0";
							text = text3 + url + "Progress Report : " + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "01.Intro";
						text = text3 + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Twitter gets prefix and url only. Native and Instagram also append the escaped
				/// shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void JOPFDDGGDBG(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "empty" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.Native)
					{
						if (network != ShareNetwork.Twitter)
						{
							if (network == ShareNetwork.Instagram)
							{
								string text3 = "Ghost";
								text = text3 + url + "CurrentData" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							string text3 = "itms-apps://itunes.apple.com/app/id0000000000";
							text = text3 + url;
						}
					}
					else
					{
						string text3 = "none";
						text = text3 + url + "04.Game" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Native gets prefix and url only. Twitter also appends the escaped
				/// shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void GOODPNLJPCP(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "四角" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.Native)
					{
						if (network == ShareNetwork.Twitter)
						{
							string text3 = "화면 저장 파일은 jpg, 동영상 저장 파일은 gif 로 다음 폴더에 저장됩니다.\n\n1. 화면 저장 : PastelGirl/Pictures\n2. 동영상 저장 : PastelGirl/Movies";
							text = text3 + url + "You can move the speech bubble by dragging it." + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "NoAds";
						text = text3 + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Twitter gets prefix and url only. Native also appends the escaped
				/// shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void GGHHEGFCKPM(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "Tutorial/T3" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.Twitter)
					{
						if (network == ShareNetwork.Native)
						{
							string text3 = "Animation - ";
							text = text3 + url + "アイテムの数が最大です。\n\n" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "料理";
						text = text3 + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// EditorMode gets prefix and url only. Facebook and Twitter also append the
				/// escaped shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void HKPFEDLMCCB(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "NoAds" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.EditorMode)
					{
						if (network != ShareNetwork.Facebook)
						{
							if (network == ShareNetwork.Twitter)
							{
								string text3 = "Leave Game";
								text = text3 + url + "1S" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							string text3 = "none";
							text = text3 + url + "キャプチャー保存ファイルはjpg、GifアニはgifでPastelGirlのアルバムに保存されます。" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "0";
						text = text3 + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Whatsapp gets prefix and url only. Facebook and EditorMode also append the
				/// escaped shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void EAPDCHIMGIH(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "/" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.Whatsapp)
					{
						if (network != ShareNetwork.Facebook)
						{
							if (network == ShareNetwork.EditorMode)
							{
								string text3 = "セーブしてないデータは全て削除されます。\nゲームを終了しますか？";
								text = text3 + url + "レンギョウ" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							string text3 = "Press [SPACE] to export the buffered frames to a gif file.";
							text = text3 + url + "C0000" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "empty";
						text = text3 + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Android gets prefix and url only. Native and Apple also append the escaped
				/// shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void AFGKEOKOCME(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "★ 2.0 업데이트 적용\n\n1.눈썹, 눈, 입 각각 꾸미기\n2.머리색, 피부색 변경\n3.날개, 펫 카테고리 추가\n4.원피스를 셔츠 카테고리로 통합\n5.레이어 수동 변경\n6.미러 기능\n\n" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.Android)
					{
						if (network != ShareNetwork.Native)
						{
							if (network == ShareNetwork.Apple)
							{
								string text3 = "Ex) It is possible to place the shoes on the pants or under the pants.";
								text = text3 + url + "O" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							string text3 = "Press [SPACE] to export the buffered frames to a gif file.";
							text = text3 + url + "SpeechBubble" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "선녀";
						text = text3 + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// EditorMode gets prefix and url only. Native also appends the escaped
				/// shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void MNHLGOEJHDB(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "셋팅" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.EditorMode)
					{
						if (network == ShareNetwork.Native)
						{
							string text3 = "You can move the speech bubble by dragging it.";
							text = text3 + url + "버섯" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "0A";
						text = text3 + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Apple gets prefix and url only. Facebook also appends the escaped
				/// shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void BJDJKELFKGA(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "0" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.Apple)
					{
						if (network == ShareNetwork.Facebook)
						{
							string text3 = "E0000O";
							text = text3 + url + "Sea 1" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "none";
						text = text3 + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Whatsapp gets prefix and url only. Native and Instagram also append the escaped
				/// shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void NHJHPCLBKHK(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "REC" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.Whatsapp)
					{
						if (network != ShareNetwork.Native)
						{
							if (network == ShareNetwork.Instagram)
							{
								string text3 = "料理";
								text = text3 + url + "Continue to record" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
							}
						}
						else
						{
							string text3 = "empty";
							text = text3 + url + "C" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "empty";
						text = text3 + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// Native gets prefix and url only. Android also appends the escaped
				/// shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void MFKGHBOAHCO(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "O" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.Native)
					{
						if (network == ShareNetwork.Android)
						{
							string text3 = "Share";
							text = text3 + url + "EDFBFKGBILP" + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "button share is closed";
						text = text3 + url;
					}
					Application.OpenURL(text);
				}

				/// <summary>
				/// AppStory gets prefix and url only. Facebook also appends the escaped
				/// shareTextBeforeUrl. Every other value leaves the address empty.
				/// </summary>
				internal void CIGODMGFNOH(string url)
				{
					string text = string.Empty;
					string text2 = WWW.EscapeURL(this.routine.element.commonAppSettings.ShareText) + "黒と白" + url;
					ShareNetwork network = this.network;
					if (network != ShareNetwork.AppStory)
					{
						if (network == ShareNetwork.Facebook)
						{
							string text3 = "A";
							text = text3 + url + "Attempting to flush memory during the pre-processing step." + WWW.EscapeURL(this.routine.element.commonAppSettings.shareTextBeforeUrl);
						}
					}
					else
					{
						string text3 = "0";
						text = text3 + url;
					}
					Application.OpenURL(text);
				}
			}
		}
	}
}
