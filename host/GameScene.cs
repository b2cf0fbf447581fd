// 04.Game, as the scene holds it: GameController and its partners with their references, the character's parts,
// the item containers, the popups, the save slots' previews, the shop's lists and the item prefabs that
// Resources.Load asks for. What has a structure (parents, drawing order, which object carries which controller,
// array sizes, colliders, what is active at load) is made line by line; every other reference is wired by name (Wire).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DG.Tweening;
using TalroDor.SharingSystem;
using TalroDor.VSGIF;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Host
{
	public static partial class Scenes
	{
		/// <summary>
		/// The character's parts, back to front as the layer code expects them (AdjustLayer puts shoes, pants and shirt
		/// just above the socks, the pose and the necklace just under the bag; a face adornment goes just above the body or
		/// just under the socks); a line or accessory layer lies on its base. Names as SaveLoadController's GO_Data* arrays.
		/// </summary>
		static readonly string[][] Parts =
		{
			new[] { "HairBackBase", "HairBackLine", "HairBackAcc" }, new[] { "BodyBase", "BodyLine" }, new[] { "FaceAdorment" },
			new[] { "Eye" }, new[] { "EyeBrow" }, new[] { "Mouth" }, new[] { "Socks" }, new[] { "Shoes" }, new[] { "Pants" },
			new[] { "Shirt" }, new[] { "PoseBase", "PoseLine" }, new[] { "AccNecklace" }, new[] { "AccBag" },
			new[] { "HairAddBase", "HairAddLine", "HairAddAcc" }, new[] { "HairFrontBase", "HairFrontLine", "HairFrontAcc" },
			new[] { "AccEarring" }, new[] { "AccHairband" }, new[] { "AccGlass" },
		};

		/// <summary>The parts of categories above 5 but 13 and 14: SetObjectPosition sizes their collider.</summary>
		static readonly string[] Colliders = { "HairAddBase", "Shirt", "Pants", "PoseBase", "Socks", "Shoes", "AccBag", "AccHairband", "AccGlass" };

		static void Game()
		{
			Sounds();
			Make("EventSystem", null, typeof(EventSystem));
			GameObject camera = Make("Main Camera", null, typeof(Camera));
			camera.tag = "MainCamera";
			camera.transform.localPosition = new Vector3(0, 0, -10);
			camera.GetComponent<Camera>().orthographicSize = Screen.height / 2f;   // a world unit is a screen pixel
			Transform canvas = Make("Canvas", null).transform;
			Make("GO_Background", canvas, typeof(Image));

			// The stage, moved up and down with the clothes menu: items behind, the character, items before it.
			Transform stage = Make("GO_GameObjects", canvas).transform;
			Make("GO_EtcBack", stage);
			GameObject character = Make("GO_Character", stage);
			Dictionary<string, GameObject> live = Character(character.transform, "GO_");
			live["BodyBase"].name = "GO_Body";
			live["EyeBrow"].name = "GO_Eyebrow";
			foreach (string kind in new[] { "SpeechBubble", "Pet", "EtcFront", "Font" })
				Make("GO_" + kind, stage);

			var game = Make<GameController>("GameController", canvas);
			game.Img_Skin = live["BodyBase"].GetComponent<Image>();
			// The sub-menu (the menu button's list) holds the labels that OnClickMenu writes in the saved language.
			Transform subMenu = Make("GO_SubMenu", game.transform, typeof(Image)).transform;
			foreach (string label in new[] { "FullScreen", "Share", "Init", "SaveLoad", "Settings", "Tutorial", "OtherGames", "Exit" })
				Make<Text>("Txt_" + label, subMenu);
			GameObject categories = Make("GO_MenuCategory", canvas, typeof(Image));
			GameObject clothes = Make("GO_MenuClothes", canvas, typeof(Image));
			game.Img_Category = new Image[24];
			game.GO_Category = new GameObject[24];
			for (int i = 0; i < 24; i++)
			{
				game.Img_Category[i] = Make<Image>("Img_Category" + i, categories.transform);
				game.GO_Category[i] = Make("GO_Category" + i, clothes.transform);
				game.GO_Category[i].SetActive(i == 0);
			}

			GameObject trash = Make("GO_TrashArea", canvas, typeof(Image), typeof(BoxCollider2D), typeof(DOTweenAnimation), typeof(Trash));
			((RectTransform)trash.transform).sizeDelta = new Vector2(Screen.width, 200);
			trash.GetComponent<BoxCollider2D>().size = new Vector2(Screen.width, 200);
			trash.GetComponent<BoxCollider2D>().isTrigger = true;
			// A worn part is dragged as an item is: the character's EventTrigger calls the drag controller, which finds the part by its collider.
			var drag = Make<DragDropController>("DD", canvas);
			var partTrigger = character.AddComponent<EventTrigger>();
			foreach ((EventTriggerType id, Action call) in new (EventTriggerType, Action)[] { (EventTriggerType.PointerDown, drag.OnPointerDown),
				(EventTriggerType.BeginDrag, drag.OnDragBegin), (EventTriggerType.Drag, drag.OnDrag), (EventTriggerType.PointerUp, drag.OnPointerUp) })
			{
				var entry = new EventTrigger.Entry { eventID = id };
				entry.callback.AddListener(e => call());
				partTrigger.triggers.Add(entry);
			}

			GameObject color = Make("GO_WindowColor", canvas, typeof(Image));
			Make("GO_CategoryColorSkin", color.transform);
			Make("GO_CategoryColorHair", color.transform).SetActive(false);
			var setting = Popup("GO_WindowSetting", canvas, typeof(SettingController), false).GetComponent<SettingController>();
			Popup("GO_WindowTutorial", canvas, typeof(TutorialController), false);
			Shop(Popup("GO_WindowInApp", canvas, typeof(InAppController), true).GetComponent<InAppController>(), clothes.transform);
			Popup("GO_WindowInAppBuy", canvas, typeof(InAppBuyController), true);
			SaveSlots(Make<SaveLoadController>("SL_Controller", canvas), canvas, live);
			Popup("GO_WindowInfo", canvas, typeof(InfoController), true);
			Make("PC_Android", canvas, typeof(PermissionCheck));
			Make("R_Movie", canvas, typeof(Recorder), typeof(GIFElement));
			Make("VSSHARE", canvas, typeof(VSSHARE));
			Prefabs();
			Wire();
			// Where the code puts what the clothes menu moves while that menu is open (OnClickToggleMenu's opening branch).
			foreach ((string name, float y) in new[] { ("GO_GameObjects", 155f), ("GO_WindowColor", 247f), ("GO_ButtonColor", 15f), ("GO_ButtonLayer", 15f),
				("GO_ButtonMirror", -85f), ("GO_ButtonToggle", -185f), ("GO_ButtonDelete", -185f), ("GO_TrashArea", -290f), ("GO_MenuCategory", -290f), ("GO_MenuClothes", -495f) })
				SceneObjects().First(g => g.name == name).transform.localPosition = new Vector3(0, y);
			// The settings' sliders and language list call the controller when the user moves or picks them.
			setting.S_MusicVolume.onValueChanged.AddListener(v => setting.Slider_MusicVolume());
			setting.S_SoundVolume.onValueChanged.AddListener(v => setting.Slider_SoundVolume());
			setting.D_Language.onValueChanged.AddListener(setting.OnChangeLanguage);

			// What the scene shows at load: menus closed, the look Init restores (entry 0 of eyebrow, eye, mouth and front hair);
			// the hidden back and added hair hold their entry 0 art too, as the scene's images do (a hair colour reads it).
			foreach (string hidden in new[] { "GO_SubMenu", "GO_Flash", "GO_RecordingBackground", "GO_Recording", "GO_ButtonPicture", "GO_ButtonMovie" })
				SceneObjects().First(g => g.name == hidden).SetActive(false);
			foreach (KeyValuePair<string, GameObject> part in live)
				part.Value.SetActive(new[] { "BodyBase", "BodyLine", "Eye", "EyeBrow", "Mouth", "HairFrontBase" }.Contains(part.Key));
			foreach ((int category, string name) in new[] { (0, "EyeBrow"), (1, "Eye"), (2, "Mouth"), (4, "HairFrontBase"), (5, "HairBackBase"), (6, "HairAddBase") })
			{
				char letter = (char)('A' + category);
				PastelData.Contents entry = Resources.Load<PastelData>("Data/Data" + letter).Llist[0];
				live[name].GetComponent<Image>().sprite = Resources.Load<Sprite>("Images/" + letter + "/" + entry.sCode);
				((RectTransform)live[name].transform).sizeDelta = new Vector2(entry.iWidth, entry.iHeight);
				live[name].transform.localPosition = new Vector3(entry.iXPosition, entry.iYPosition);
			}
			// The skin and background of that look: colour entry 0 of Data Y and Data X.
			foreach ((GameObject tinted, char letter) in new[] { (live["BodyBase"], 'Y'), (SceneObjects().First(g => g.name == "GO_Background"), 'X') })
			{
				ColorUtility.TryParseHtmlString(Resources.Load<PastelData>("Data/Data" + letter).Llist[0].sCode, out Color tint);
				tinted.GetComponent<Image>().color = tint;
			}
		}

		/// <summary>The character's parts under a parent, named prefix + part; the live ones that can be dragged get a collider.</summary>
		static Dictionary<string, GameObject> Character(Transform parent, string prefix)
		{
			var made = new Dictionary<string, GameObject>();
			foreach (string[] layers in Parts)
				foreach (string part in layers)
				{
					made[part] = Make(prefix + part, part == layers[0] ? parent : made[layers[0]].transform, typeof(Image), typeof(Animator));
					if (prefix == "GO_" && Colliders.Contains(part))
						made[part].AddComponent<BoxCollider2D>();
				}
			return made;
		}

		/// <summary>A popup: its panel behind it, the window carrying its controller (so that OnDisable runs the confirmed action).</summary>
		static GameObject Popup(string name, Transform parent, Type controller, bool activeAtLoad)
		{
			GameObject panel = Make("GO_Panel" + name.Substring("GO_Window".Length), parent, typeof(Image));
			panel.SetActive(false);
			GameObject window = Window(name, parent, controller);
			window.SetActive(activeAtLoad);
			controller.GetField("GO_Panel").SetValue(window.GetComponent(controller), panel);
			controller.GetField("GO_Window").SetValue(window.GetComponent(controller), window);
			return window;
		}

		/// <summary>The shop's tabs and lists, sized as the code indexes them; the items a purchase unlocks lie in the clothes menu.</summary>
		static void Shop(InAppController shop, Transform clothes)
		{
			int[] counts = { 7, 9, 8, 6, 13 };
			shop.Img_Category = new Image[5];
			shop.GO_Contents = new GameObject[5];
			Transform unlocked = Make("GO_InAppItems", clothes).transform;
			for (int c = 0; c < 5; c++)
			{
				char letter = (char)('A' + c);
				shop.Img_Category[c] = Make<Image>("Img_Category" + c, shop.transform);
				shop.GO_Contents[c] = Make("GO_Contents" + c, shop.transform);
				shop.GO_Contents[c].SetActive(c == 0);
				foreach (string list in new[] { "Title", "Price" })
					typeof(InAppController).GetField("Txt_InApp" + letter + list).SetValue(shop, Enumerable.Range(0, counts[c])
						.Select(i => Make<Text>("Txt_InApp" + letter + i + list, shop.GO_Contents[c].transform)).ToArray());
				for (int i = 0; i < counts[c]; i++)
					typeof(InAppController).GetField("GO_InApp" + letter + i)?.SetValue(shop, new[] { Make("GO_InApp" + letter + i, unlocked, typeof(Image)) });
			}
		}

		/// <summary>
		/// The save/load window: SaveLoadController stays on an object active at load (its Start reads the saves), the window
		/// it opens holds the page text and three slots (3 a page), each a preview of the character.
		/// </summary>
		static void SaveSlots(SaveLoadController saves, Transform parent, Dictionary<string, GameObject> live)
		{
			saves.GO_SaveLoad = Make("GO_SaveLoad", parent, typeof(Image));
			saves.GO_SaveLoad.SetActive(false);
			saves.Txt_Page = Make<Text>("Txt_Page", saves.GO_SaveLoad.transform);
			saves.GO_BodyBase = live["BodyBase"];
			foreach (FieldInfo f in typeof(SaveLoadController).GetFields().Where(f => f.FieldType.IsArray))
				f.SetValue(saves, Array.CreateInstance(f.FieldType.GetElementType(), 3));
			for (int slot = 0; slot < 3; slot++)
			{
				Transform preview = Make("GO_Data" + slot, saves.GO_SaveLoad.transform).transform;
				foreach (KeyValuePair<string, GameObject> part in Character(preview, "GO_Data"))
					((GameObject[])typeof(SaveLoadController).GetField("GO_Data" + part.Key).GetValue(saves))[slot] = part.Value;
				saves.GO_DataSelected[slot] = Make("GO_DataSelected", preview, typeof(Image));
				saves.GO_DataSelected[slot].SetActive(false);
				saves.GO_DataUnselected[slot] = Make("GO_DataUnselected", preview, typeof(Image));
				saves.Txt_Data[slot] = Make<Text>("Txt_Data", preview);
			}
		}

		/// <summary>
		/// The item prefabs OnClickMultiItems loads ("Prefab/Image_" + kind, tagged with the kind that DeleteAllItems looks
		/// for), kept under an inactive holder so that nothing in the scene finds them. A speech bubble also holds the
		/// field its text is typed in.
		/// </summary>
		static void Prefabs()
		{
			Transform holder = Make("Prefabs", null).transform;
			holder.gameObject.SetActive(false);
			foreach (string kind in new[] { "EtcFront", "EtcBack", "Pet", "SpeechBubble", "Font" })
			{
				GameObject item = Make("Image_" + kind, holder, typeof(Image), typeof(Animator), typeof(BoxCollider2D), typeof(EventTrigger));
				item.tag = kind;
				if (kind == "SpeechBubble")
				{
					var field = Make<InputField>("InputField", item.transform, typeof(Image));
					field.textComponent = Make<Text>("Text", field.transform);
					item.AddComponent<SpeechBubbleDisable>().IF_SpeechBubble = field;
				}
				Resources.Register("Prefab/Image_" + kind, item);
			}
		}

		static IEnumerable<GameObject> SceneObjects()
		{
			string scene = SceneManager.GetActiveScene().name;
			return Engine.LiveObjects().Where(g => g.scene.name == scene);
		}

		/// <summary>
		/// Fills each empty public reference of the scene's scripts as the scene would: a script (a MonoBehaviour but a UI
		/// element) by its type, the one in the scene; a settings class of the game, a new one; anything else by the field's
		/// name: the object of that name under the script's object, else (an object) in the scene, else a new one under the
		/// script's object (an object gets an Image, as the scene's UI objects have), with a component of the field's type.
		/// </summary>
		static void Wire()
		{
			var done = new HashSet<MonoBehaviour>();
			MonoBehaviour[] todo;
			while ((todo = SceneObjects().SelectMany(g => g.GetComponents<MonoBehaviour>()).Where(s => !done.Contains(s) && Scripted(s.GetType())).ToArray()).Length > 0)
				foreach (MonoBehaviour script in todo)
				{
					done.Add(script);
					foreach (FieldInfo f in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
						if (f.GetValue(script) == null)
							f.SetValue(script, Reference(script, f.Name, f.FieldType));
				}
		}

		/// <summary>A type of the game's scripts (src/), not of the stand-ins or the host.</summary>
		static bool Scripted(Type type)
		{
			string space = type.Namespace ?? "";
			return type.Assembly == typeof(Scenes).Assembly && !space.StartsWith("UnityEngine") && !space.StartsWith("DG") && space != "Host";
		}

		static object Reference(MonoBehaviour script, string name, Type type)
		{
			if (typeof(MonoBehaviour).IsAssignableFrom(type) && type.Namespace != "UnityEngine.UI")
			{
				Component found = SceneObjects().Select(g => g.GetComponent(type)).FirstOrDefault(c => c != null);
				if (found != null)
					return found;
			}
			else if (Scripted(type) && type.IsDefined(typeof(SerializableAttribute), false) && type.GetConstructor(Type.EmptyTypes) != null)
				return Activator.CreateInstance(type);
			if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
				return null;
			GameObject go = script.GetComponentsInChildren<Transform>(true).Select(t => t.gameObject).FirstOrDefault(g => g.name == name)
				?? (type == typeof(GameObject) ? SceneObjects().FirstOrDefault(g => g.name == name) : null)
				?? Make(name, script.transform, type == typeof(GameObject) ? typeof(Image) : type);
			return type == typeof(GameObject) ? go : (object)(go.GetComponent(type) ?? go.AddComponent(type));
		}
	}
}
