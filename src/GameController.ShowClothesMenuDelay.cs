/*
 * Coroutine that waits 0.2 seconds, then switches the UI into clothes-editing mode by setting the
 * toggle state and sprite, showing the edit buttons and clothes menu, hiding the category menu and
 * layer and in-app buttons, and initializing save/load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class GameController : MonoBehaviour
{
	private IEnumerator ShowClothesMenuAfterDelay()
	{
		yield return new WaitForSeconds(0.2f);
		this.menuToggleState = 1;
		// buttonSprites needs at least nine entries, or this throws.
		this.GO_ButtonToggle.GetComponent<Image>().sprite = this.buttonSprites[8];
		this.GO_ButtonDelete.SetActive(true);
		this.GO_ButtonMenu.SetActive(true);
		this.GO_WindowColor.SetActive(true);
		this.GO_ButtonColor.SetActive(true);
		this.GO_ButtonLayer.SetActive(false);
		this.GO_ButtonToggle.SetActive(true);
		this.GO_ButtonMirror.SetActive(true);
		this.GO_ButtonInapp.SetActive(false);
		this.GO_MenuCategory.SetActive(false);
		this.GO_MenuClothes.SetActive(true);
		// Save/load is initialized only after every panel has been switched.
		this.SL_Controller.InitSaveLoad();
		yield break;
	}
}
