// Dressing up: wearing parts, multi items, drag and trash, delete, colours, mirror, layers and background,
// from the start through the host's commands.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class DressUpTests : Harness
	{
		/// <summary>Clicks on the game's controller: "OnClickCategory 7" ...</summary>
		void Game(params string[] clicks)
		{
			Run(clicks.Select(c => "click GameController " + c).ToArray());
		}

		static string Sprite(string name)
		{
			GameObject go = Find(name);
			return go.activeInHierarchy ? go.GetComponent<Image>().sprite?.name ?? "none" : "hidden";
		}

		static string Animator(string name)
		{
			return Find(name).GetComponent<Animator>().runtimeAnimatorController?.name ?? "none";
		}

		static Color Tint(string name)
		{
			return Find(name).GetComponent<Image>().color;
		}

		static Color Html(string code)
		{
			ColorUtility.TryParseHtmlString(code, out Color color);
			return color;
		}

		static string Info()
		{
			return Find("GO_WindowInfo").activeSelf ? Find("Txt_Info").GetComponent<Text>().text : "closed";
		}

		/// <summary>SoundsController's sources in its order: click, bar, camera, delete, warning.</summary>
		internal static AudioSource Sound(int index)
		{
			return Find("SC_Sounds").GetComponents<AudioSource>()[index];
		}

		static string[] Children(string container)
		{
			Transform t = Find(container).transform;
			return Enumerable.Range(0, t.childCount).Select(t.GetChild).Where(c => c.gameObject.activeSelf).Select(c => c.gameObject.name).ToArray();
		}

		static int Order(string part)
		{
			return Find(part).transform.GetSiblingIndex();
		}

		// The category chosen by OnClickCategory (currentCategory) is the one OnClickPal and SetObjectPosition read
		// (currentCategory, currentCategory): the shirt's entry lands on the shirt.
		[Fact]
		public void WornPartsShowTheirCatalogueArtSizeAndPlace()
		{
			ToGame();
			Game("OnClickCategory 7", "OnClickPal 1");
			Assert.Equal("H0010", Sprite("GO_Shirt"));
			Assert.Equal(new Vector2(280, 250), ((RectTransform)Find("GO_Shirt").transform).sizeDelta);
			Assert.Equal(new Vector3(0, -40, 4), Find("GO_Shirt").transform.localPosition);
			Assert.Equal(new Vector2(240, 210), Find("GO_Shirt").GetComponent<BoxCollider2D>().size);

			// Hair: an animated front hair, uncoloured; a back hair worn after its colour was picked gets its base, line and
			// accessory art with the colour pair.
			Game("OnClickCategory 4", "OnClickPal 2");
			Assert.Equal("E0021O", Animator("GO_HairFrontBase"));
			Assert.Equal(Color.white, Tint("GO_HairFrontBase"));
			Assert.Equal("hidden", Sprite("GO_HairFrontLine"));
			Game("OnClickCategory 5", "OnClickColorItem 2", "OnClickPal 0");
			Assert.Equal(new[] { "F0000B", "F0000L", "F0000A" }, new[] { Sprite("GO_HairBackBase"), Sprite("GO_HairBackLine"), Sprite("GO_HairBackAcc") });
			Assert.Equal(Html("#F5D36B"), Tint("GO_HairBackBase"));
			Assert.Equal(Html("#A8802A"), Tint("GO_HairBackLine"));

			// Pose: 'H' takes a line and the skin tint, 'O' is plain.
			Game("OnClickCategory 10", "OnClickPal 1");
			Assert.Equal("K0010H", Sprite("GO_PoseBase"));
			Assert.Equal("K0010C", Sprite("GO_PoseLine"));
			Assert.Equal(Html("#FFE8DC"), Tint("GO_PoseBase"));
			Game("OnClickPal 0");
			Assert.Equal("K0000O", Sprite("GO_PoseBase"));
			Assert.Equal(Color.white, Tint("GO_PoseBase"));
			Assert.Equal("hidden", Sprite("GO_PoseLine"));

			// Face adornment: 'D' just above the body, any other just under the socks.
			Game("OnClickCategory 11", "OnClickPal 0", "OnClickCategory 3", "OnClickPal 1");
			Assert.Equal("D0010N", Sprite("GO_FaceAdorment"));
			Assert.Equal(Order("GO_Socks") - 1, Order("GO_FaceAdorment"));
			Game("OnClickPal 0");
			Assert.Equal(Order("GO_Body") + 1, Order("GO_FaceAdorment"));

			// A palette tap in the background category wears nothing.
			Game("OnClickCategory 23", "OnClickPal 1");
			Assert.Equal("H0010", Sprite("GO_Shirt"));
			Assert.Equal("D0000D", Sprite("GO_FaceAdorment"));
		}

		[Fact]
		public void MultiItemsGoUnderTheirContainersNamedUniquelyAndABubbleTakesText()
		{
			ToGame();
			foreach ((int category, string kind) in new[] { (18, "EtcFront"), (19, "EtcBack"), (20, "Pet"), (21, "SpeechBubble"), (22, "Font") })
			{
				Game("OnClickCategory " + category, "OnClickMultiItems 0", "OnClickMultiItems 2");
				Assert.Equal(new[] { "Image_" + kind + "0", "Image_" + kind + "1" }, Children("GO_" + kind));
			}
			Assert.Equal("S0000", Sprite("Image_EtcFront0"));
			Assert.Equal("S0021", Animator("Image_EtcFront1"));
			Assert.Equal(new Vector2(160, 160), ((RectTransform)Find("Image_EtcFront0").transform).sizeDelta);
			Assert.Equal(2, Find("GameController").GetComponent<GameController>().GetPetList().Count);

			// The bubble is entry 2n, its text field entry 2n+1 (size, place, text colour).
			Assert.Equal("V0021", Sprite("Image_SpeechBubble1"));
			Assert.Equal(new Vector2(240, 120), ((RectTransform)Find("Image_SpeechBubble1").transform.Find("InputField")).sizeDelta);
			Run("type Image_SpeechBubble1 Hello there");
			Text text = Find("Image_SpeechBubble1").GetComponentInChildren<Text>();
			Assert.Equal("Hello there", text.text);
			Assert.Equal(Html("#333333"), text.color);
			Assert.Equal("", Find("Image_SpeechBubble0").GetComponentInChildren<Text>().text);
		}

		// The trash's flag (Trash → DeleteIcon, set as isOverTrash) is the one DragEnd reads (isOverTrash).
		[Fact]
		public void ADraggedItemMovesAndDroppedOnTheTrashIsRemoved()
		{
			ToGame();
			Game("OnClickCategory 18", "OnClickMultiItems 0");
			Run("drag Image_EtcFront0 200 700");
			Vector3 moved = Find("Image_EtcFront0").transform.localPosition;
			Assert.True(moved.x < 120 && moved.y < 100, moved.ToString());
			Assert.NotEqual(Html("#DC3232C8"), Tint("GO_TrashArea"));   // never over the trash
			Assert.False(Find("GO_TrashArea").activeSelf);
			Assert.True(Find("GO_MenuCategory").activeSelf);

			// The trash lies under the category menu, also after the clothes menu is hidden and shown again.
			Game("OnClickMultiItems 1", "OnClickToggleMenu");
			Run("wait 1", "click GameController OnClickToggleMenu", "wait 1", "drag Image_EtcFront1 360 350");
			Assert.Equal(new[] { "Image_EtcFront0" }, Children("GO_EtcFront"));
			Assert.Equal(moved, Find("Image_EtcFront0").transform.localPosition);
			Assert.Equal(Html("#DC3232C8"), Tint("GO_TrashArea"));      // turned red while the item was over it
			Assert.True(Sound(3).isPlaying);                               // the delete sound
			Assert.False(Find("GO_TrashArea").activeSelf);
			Assert.Single(Find("GameController").GetComponent<GameController>().GetListEtcFront());
		}

		[Fact]
		public void ColourPalettesTintTheSkinAndTheHair()
		{
			ToGame();
			Game("OnClickColor");
			Assert.True(Find("GO_WindowColor").activeSelf);
			Assert.True(Find("GO_CategoryColorSkin").activeSelf);
			Game("OnClickCategory 10", "OnClickPal 1", "OnClickColorItem 2");
			Assert.Equal(Html("#A8744F"), Tint("GO_Body"));
			Assert.Equal(Html("#A8744F"), Tint("GO_PoseBase"));

			// Hair colours are pairs (base, line) of Data Z, one index a hair slot; 0 gives the hair's own colours back.
			Game("OnClickCategory 4");
			Assert.True(Find("GO_CategoryColorHair").activeSelf);
			Assert.False(Find("GO_CategoryColorSkin").activeSelf);
			Game("OnClickColorItem 3");
			Assert.Equal(("E0000B", "E0000L"), (Sprite("GO_HairFrontBase"), Sprite("GO_HairFrontLine")));
			Assert.Equal((Html("#E86FA0"), Html("#9C2F5C")), (Tint("GO_HairFrontBase"), Tint("GO_HairFrontLine")));
			// A colour picked for a back hair not worn yet is kept for it; the front hair keeps its own.
			Game("OnClickCategory 5", "OnClickColorItem 1", "OnClickPal 1");
			Assert.Equal((Html("#6B3E26"), Html("#3B1F10")), (Tint("GO_HairBackBase"), Tint("GO_HairBackLine")));
			Game("OnClickCategory 4", "OnClickPal 1");
			Assert.Equal((Html("#E86FA0"), Html("#9C2F5C")), (Tint("GO_HairFrontBase"), Tint("GO_HairFrontLine")));
			Game("OnClickColorItem 0");
			Assert.Equal("E0010S", Sprite("GO_HairFrontBase"));
			Assert.Equal(Color.white, Tint("GO_HairFrontBase"));
			Assert.Equal("hidden", Sprite("GO_HairFrontLine"));

			Game("OnClickColor");
			Assert.False(Find("GO_WindowColor").activeSelf);
		}

		// The mode OnClickMirror sets (isMirror) is the one SetObjectPosition reads (isMirror).
		[Fact]
		public void MirrorModePlacesPartsFlipped()
		{
			ToGame();
			Game("OnClickMirror", "OnClickCategory 15", "OnClickPal 0", "OnClickCategory 17", "OnClickPal 1");
			Assert.Equal("ui_90", Sprite("GO_ButtonMirror"));
			Assert.Equal(new Vector3(120, -60, 6), Find("GO_AccBag").transform.localPosition);
			Assert.Equal(-1f, Find("GO_AccBag").transform.localScale.x);
			Assert.Equal(-1f, Find("GO_AccGlass").transform.localScale.x);

			Game("OnClickMirror", "OnClickCategory 16", "OnClickPal 0", "OnClickCategory 15", "OnClickPal 1");
			Assert.Equal("ui_91", Sprite("GO_ButtonMirror"));
			Assert.Equal(1f, Find("GO_AccHairband").transform.localScale.x);
			Assert.Equal(new Vector3(-120, -60, 6), Find("GO_AccBag").transform.localPosition);
			Assert.Equal(1f, Find("GO_AccBag").transform.localScale.x);
			Assert.Equal(-1f, Find("GO_AccGlass").transform.localScale.x);   // placed before: stays as it was
		}

		[Fact]
		public void LayerButtonReordersShirtShoesAndNecklace()
		{
			ToGame();
			foreach (int category in new[] { 11, 7, 12, 8, 10, 13, 15 })
				Game("OnClickCategory " + category, "OnClickPal 0");
			// At the start: shoes, pants, shirt over the socks; necklace just under the bag, the pose under it.
			Assert.Equal(new[] { "GO_Socks", "GO_Shoes", "GO_Pants", "GO_Shirt", "GO_PoseBase", "GO_AccNecklace", "GO_AccBag" },
				Children("GO_Character").Where(n => new[] { "GO_Socks", "GO_Shoes", "GO_Pants", "GO_Shirt", "GO_PoseBase", "GO_AccNecklace", "GO_AccBag" }.Contains(n)));
			Assert.False(Find("GO_ButtonLayer").activeSelf);                 // no layer button for the bag

			Game("OnClickCategory 7");
			Assert.Equal("ui_89", Sprite("GO_ButtonLayer"));
			Game("OnClickLayer");
			Assert.Equal("ui_88", Sprite("GO_ButtonLayer"));
			Game("OnClickCategory 12");
			Assert.Equal("ui_88", Sprite("GO_ButtonLayer"));
			Game("OnClickLayer");
			Assert.Equal("ui_89", Sprite("GO_ButtonLayer"));
			Game("OnClickCategory 13", "OnClickLayer");
			Assert.Equal("ui_88", Sprite("GO_ButtonLayer"));
			Assert.Equal(new[] { "GO_Socks", "GO_Shirt", "GO_Pants", "GO_Shoes", "GO_AccNecklace", "GO_PoseBase", "GO_AccBag" },
				Children("GO_Character").Where(n => new[] { "GO_Socks", "GO_Shoes", "GO_Pants", "GO_Shirt", "GO_PoseBase", "GO_AccNecklace", "GO_AccBag" }.Contains(n)));
			Assert.Equal(4f, Find("GO_Shoes").transform.localPosition.z);

			// Wearing another shirt keeps the chosen order.
			Game("OnClickCategory 7", "OnClickPal 1");
			Assert.Equal(Order("GO_Socks") + 1, Order("GO_Shirt"));
		}

		[Fact]
		public void BackgroundTakesAColourOrASprite()
		{
			ToGame();
			Game("OnClickCategory 23", "OnClickBackground 1");
			Assert.Equal("none", Sprite("GO_Background"));
			Assert.Equal(Html("#D8F0FF"), Tint("GO_Background"));
			Game("OnClickBackground 2");
			Assert.Equal("X0020", Sprite("GO_Background"));
			Assert.Equal(Color.white, Tint("GO_Background"));
			Assert.Equal(2, Find("GameController").GetComponent<GameController>().GetBackgroundIndex());

			// The background cannot be deleted.
			Game("OnClickDelete");
			Assert.Equal("Bangs, expressions and background can not be removed.", Info());
			Assert.Equal("X0020", Sprite("GO_Background"));
		}

		// Delete's three branches: a part of 3 or 5-17 is hidden (only it), 18-22 ask first and remove only their kind,
		// 0, 1, 2 and 4 refuse.
		[Fact]
		public void DeleteHidesOnlyItsPartAsksForItemsAndRefusesFaceAndBangs()
		{
			ToGame();
			string[] parts = { null, null, null, "GO_FaceAdorment", null, "GO_HairBackBase", "GO_HairAddBase", "GO_Shirt", "GO_Pants", "GO_Pants",
				"GO_PoseBase", "GO_Socks", "GO_Shoes", "GO_AccNecklace", "GO_AccEarring", "GO_AccBag", "GO_AccHairband", "GO_AccGlass" };
			for (int category = 3; category < 18; category++)
				if (parts[category] != null)
					Game("OnClickCategory " + category, "OnClickPal 0");
			for (int category = 3; category < 18; category++)
				if (parts[category] != null)
				{
					Game("OnClickCategory " + category, "OnClickDelete");
					Assert.Equal("hidden", Sprite(parts[category]));
					string next = parts.Skip(category + 1).FirstOrDefault(p => p != null && p != parts[category]);
					if (next != null)
						Assert.NotEqual("hidden", Sprite(next));
				}

			string[] kinds = { "EtcFront", "EtcBack", "Pet", "SpeechBubble", "Font" };
			string[] asks = { "etc items", "wing items", "animals", "speech bubbles", "letters" };
			for (int k = 0; k < 5; k++)
				Game("OnClickCategory " + (18 + k), "OnClickMultiItems 0");
			for (int k = 0; k < 5; k++)
			{
				Game("OnClickCategory " + (18 + k), "OnClickDelete");
				Assert.Contains(asks[k], Info());
				Run("click GO_WindowInfo OnClickClose", "wait 1");             // cancelled: kept
				Assert.Single(Children("GO_" + kinds[k]));
				Game("OnClickDelete");
				Run("click GO_WindowInfo OnClickDeleteAllItems", "wait 1");
				for (int other = 0; other < 5; other++)
					Assert.Equal(other <= k ? 0 : 1, Children("GO_" + kinds[other]).Length);
			}
			Assert.Empty(Find("GameController").GetComponent<GameController>().GetPetList());

			foreach ((int category, string part) in new[] { (0, "GO_Eyebrow"), (1, "GO_Eye"), (2, "GO_Mouth"), (4, "GO_HairFrontBase") })
			{
				Game("OnClickCategory " + category, "OnClickDelete");
				Assert.Equal("Bangs, expressions and background can not be removed.", Info());
				Assert.True(Sound(4).isPlaying);                           // the warning sound
				Run("click GO_WindowInfo OnClickClose", "wait 1");
				Assert.NotEqual("hidden", Sprite(part));
			}
			Assert.Equal(1f, Time.timeScale);
		}

		// Mirror: parts and etc-back items and bubbles are placed at -x; etc-front items, pets and fonts keep their x;
		// all are flipped.
		[Fact]
		public void MirrorKeepsTheXOfEtcFrontPetsAndFonts()
		{
			ToGame();
			Game("OnClickMirror");
			var x = new System.Collections.Generic.Dictionary<string, float>();
			foreach ((int category, string kind) in new[] { (18, "EtcFront"), (19, "EtcBack"), (20, "Pet"), (21, "SpeechBubble"), (22, "Font") })
			{
				Game("OnClickCategory " + category, "OnClickMultiItems 0");
				Transform item = Find("Image_" + kind + "0").transform;
				Assert.Equal(-1f, item.localScale.x);
				x[kind] = item.localPosition.x;
			}
			Assert.Equal(120f, x["EtcFront"]);
			Assert.Equal(-150f, x["Pet"]);
			Assert.Equal(-120f, x["SpeechBubble"]);
			Assert.Equal(-1f, Find("Image_SpeechBubble0").transform.Find("InputField").localScale.x);   // its text flips with it
			Assert.Equal(0f, x["Font"]);
		}

		// The item cap: each kind holds 300; the next add shows the limit and adds nothing; other kinds are not capped by it.
		[Fact]
		public void TheThreeHundredAndFirstItemOfAKindIsRefused()
		{
			ToGame();
			Game("OnClickCategory 20");
			Game(Enumerable.Range(0, 300).Select(i => "OnClickMultiItems " + i % 3).ToArray());
			Assert.Equal(300, Children("GO_Pet").Length);
			Assert.Equal(300, Children("GO_Pet").Distinct().Count());
			Assert.Equal("closed", Info());

			Game("OnClickMultiItems 1");
			Assert.Equal("Maximum number of items reaches.\n\n300", Info());
			Assert.Equal(0f, Time.timeScale);
			Assert.Equal(300, Children("GO_Pet").Length);
			Run("click GO_WindowInfo OnClickClose", "wait 1");
			Assert.Equal("closed", Info());
			Assert.Equal(1f, Time.timeScale);

			Game("OnClickCategory 18", "OnClickMultiItems 1");
			Assert.Single(Children("GO_EtcFront"));
		}

		// The trash hides a worn part dropped on it; a drag under an open popup does nothing.
		[Fact]
		public void TheTrashHidesAWornPartAndDragsWaitForAnOpenPopup()
		{
			ToGame();
			Game("OnClickCategory 7", "OnClickPal 0", "OnClickCategory 2", "OnClickDelete");
			Assert.NotEqual("closed", Info());
			Run("drag GO_Shirt 360 350");
			Assert.Equal(new Vector3(0, -40, 4), Find("GO_Shirt").transform.localPosition);
			Assert.False(Find("GO_TrashArea").activeSelf);

			Run("click GO_WindowInfo OnClickClose", "wait 1", "drag GO_Shirt 360 350");
			Assert.Equal("hidden", Sprite("GO_Shirt"));
			Assert.NotNull(Find("GO_Shirt"));
		}
	}
}
