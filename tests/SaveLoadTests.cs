// Save/load: the save/load window from the start, through the host's commands.
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
	public class SaveLoadTests : Harness
	{
		static SaveLoadController Slots()
		{
			return Find("SL_Controller").GetComponent<SaveLoadController>();
		}

		static string Shown(GameObject go)
		{
			// A preview that is off through any parent reads "hidden", so its sprite is never
			// read.
			return go.activeInHierarchy ? go.GetComponent<Image>().sprite.name : "hidden";
		}

		static string Info()
		{
			// "closed" stands for the info window being inactive, whatever text it last held.
			return Find("GO_WindowInfo").activeSelf ? Find("Txt_Info").GetComponent<Text>().text : "closed";
		}

		[Fact]
		public void ADressedLookSavedInASlotLoadsBackAfterARestart()
		{
			ToGame();
			Run("click GameController OnClickCategory 7", "click GameController OnClickPal 1", "click GameController OnClickLayer",
				"click GameController OnClickCategory 8", "click GameController OnClickPal 1",
				"click GameController OnClickCategory 12", "click GameController OnClickPal 2",
				"click GameController OnClickCategory 4", "click GameController OnClickPal 2", "click GameController OnClickColorItem 3",
				"click GameController OnClickCategory 0", "click GameController OnClickColorItem 1",
				"click GameController OnClickMirror", "click GameController OnClickCategory 1", "click GameController OnClickPal 1", "click GameController OnClickMirror",
				"click GameController OnClickCategory 18", "click GameController OnClickMultiItems 1", "click GameController OnClickMultiItems 2",
				"click GameController OnClickCategory 21", "click GameController OnClickMultiItems 2", "type Image_SpeechBubble0 Hello there",
				"drag Image_EtcFront1 600 600");
			// The dragged position is kept to compare after the load. The cast to Vector2 drops z,
			// as at the check below.
			Vector2 dragged = Find("Image_EtcFront1").transform.localPosition;

			Run("click GameController OnClickSaveLoad", "wait 1");
			Assert.True(Find("GO_SaveLoad").activeSelf);
			Run("click SL_Controller OnClickNext");
			// The save window has 100 pages, and Next moves on by one.
			Assert.Equal("2 / 100", Find("Txt_Page").GetComponent<Text>().text);
			// Going back and selecting slot 1 puts the save on page 1.
			Run("click SL_Controller OnClickBefore", "click SL_Controller OnSelectedSlot 1", "click SL_Controller OnClickSave");
			Assert.Equal("1 / 100", Find("Txt_Page").GetComponent<Text>().text);
			Assert.Equal("closed", Info());
			Assert.Equal("H0010", Shown(Slots().GO_DataShirt[1]));                 // the slot's preview
			Assert.Equal("E0021A", Shown(Slots().GO_DataHairFrontAcc[1]));         // animated hair's accessory, coloured
			Run("click SL_Controller OnClickSaveLoadExit", "wait 0.5", "drag Image_EtcFront0 200 800");
			Assert.False(Find("GO_SaveLoad").activeSelf);
			// The drag after leaving the window must move the part off (120, 100), which shows
			// dragging works again.
			Assert.NotEqual(new Vector2(120, 100), (Vector2)Find("Image_EtcFront0").transform.localPosition);   // drag works again

			Restart();
			ToGame();
			// After the restart nothing is worn until a slot is loaded.
			Assert.False(Find("GO_Shirt").activeSelf);
			Run("click GameController OnClickSaveLoad", "wait 1");
			Assert.True(Slots().GO_DataSelected[1].activeSelf);                     // the last slot used
			Assert.Equal("H0010", Shown(Slots().GO_DataShirt[1]));
			Run("click SL_Controller OnClickLoad", "click SL_Controller OnClickSaveLoadExit", "wait 0.5");

			Assert.Equal("H0010", Shown(Find("GO_Shirt")));
			Assert.Equal("I0010", Shown(Find("GO_Pants")));
			Assert.Equal("M0021", Shown(Find("GO_Shoes")));
			// The layer order changed by OnClickLayer comes back with the load: shirt above pants
			// in sibling order.
			Assert.True(Find("GO_Shirt").transform.GetSiblingIndex() < Find("GO_Pants").transform.GetSiblingIndex());
			Assert.Equal("B0010", Shown(Find("GO_Eye")));
			// A scale x of -1 is the mirrored eye.
			Assert.Equal(-1f, Find("GO_Eye").transform.localScale.x);
			Assert.Equal(new Color(0.9490196f, 0.7882353f, 0.65882355f), Find("GO_Body").GetComponent<Image>().color);   // #F2C9A8
			Assert.Equal("E0021B", Shown(Find("GO_HairFrontBase")));
			Assert.Equal("E0021A", Shown(Find("GO_HairFrontAcc")));
			Assert.Equal(new Color(0.9098039f, 0.43529412f, 0.627451f), Find("GO_HairFrontBase").GetComponent<Image>().color);   // #E86FA0
			Assert.Equal("S0010", Shown(Find("Image_EtcFront0")));
			Assert.Equal("S0021", Shown(Find("Image_EtcFront1")));
			Assert.Equal(dragged, (Vector2)Find("Image_EtcFront1").transform.localPosition);
			Assert.Equal("V0021", Shown(Find("Image_SpeechBubble0")));
			Assert.Equal("Hello there", Find("Image_SpeechBubble0").GetComponentInChildren<InputField>().text);
		}

		[Fact]
		public void AUsedSlotAsksBeforeOverwriteOrDeleteAndAnEmptySlotDoesNotLoad()
		{
			ToGame();
			Run("click GameController OnClickCategory 7", "click GameController OnClickPal 1",
				"click GameController OnClickSaveLoad", "wait 1", "click SL_Controller OnClickSave", "click SL_Controller OnClickSaveLoadExit",
				"click GameController OnClickPal 2", "click GameController OnClickSaveLoad", "wait 1");

			// Overwrite: asks; cancel keeps the slot, overwrite saves the new look.
			Run("click SL_Controller OnClickSave");
			Assert.Equal("There is a saved data.\nDo you want to overwrite it?", Info());
			Run("click GO_WindowInfo OnClickClose", "wait 1");
			Assert.Equal("closed", Info());
			Assert.Equal("H0010", Shown(Slots().GO_DataShirt[0]));
			Run("click SL_Controller OnClickSave", "click GO_WindowInfo OnClickOverwrite", "wait 1");
			Assert.Equal("H0021", Shown(Slots().GO_DataShirt[0]));

			// Empty slot: nothing loads.
			Run("click SL_Controller OnSelectedSlot 2", "click SL_Controller OnClickLoad");
			Assert.Equal("There is no saved data.", Info());
			Run("click GO_WindowInfo OnClickClose", "wait 1");
			Assert.Equal("H0021", Shown(Find("GO_Shirt")));

			// Delete: asks; cancel keeps the slot, delete empties it (its preview, not the character's layers).
			int pose = Find("GO_PoseBase").transform.GetSiblingIndex(), necklace = Find("GO_AccNecklace").transform.GetSiblingIndex();
			Run("click SL_Controller OnSelectedSlot 0", "click SL_Controller OnClickDeleteData");
			Assert.Equal("Are you sure you want to delete the data?", Info());
			Run("click GO_WindowInfo OnClickClose", "wait 1");
			Assert.Equal("H0021", Shown(Slots().GO_DataShirt[0]));
			Run("click SL_Controller OnClickDeleteData", "click GO_WindowInfo OnClickDeleteSaveData", "wait 1");
			Assert.Equal("hidden", Shown(Slots().GO_DataShirt[0]));
			// A deleted slot holds the string "empty" and is not removed from the prefs.
			Assert.Equal("empty", ObscuredPrefs.GetString("SaveData0", ""));
			Assert.Equal(pose, Find("GO_PoseBase").transform.GetSiblingIndex());
			Assert.Equal(necklace, Find("GO_AccNecklace").transform.GetSiblingIndex());
			Run("click SL_Controller OnClickLoad");
			Assert.Equal("There is no saved data.", Info());
			Run("click GO_WindowInfo OnClickClose", "wait 1", "key Escape", "wait 0.5");
			Assert.False(Find("GO_SaveLoad").activeSelf);
		}

		[Fact]
		public void TheFirstGameStartWipesEverySlot()
		{
			// Slot 7 and the current-slot index are seeded before the first start, which must wipe
			// them.
			ObscuredPrefs.SetString("SaveData7", "left by an older version");
			ObscuredPrefs.SetInt("CurrentData", 7);
			Restart();
			ToGame();
			Assert.Equal("empty", ObscuredPrefs.GetString("SaveData7", ""));
			// The notice flag is cleared by the first game start.
			Assert.False(ObscuredPrefs.GetBool("Notice", true));
			Run("click GameController OnClickSaveLoad", "wait 1");
			// With the wipe done, the selection is back on slot 0 on page 1.
			Assert.Equal("1 / 100", Find("Txt_Page").GetComponent<Text>().text);
			Assert.True(Slots().GO_DataSelected[0].activeSelf);
		}
	}
}
