/*
 * Waits briefly, then settles a pending clothes-menu toggle state, hiding the menu when needed and
 * swapping the toggle button's sprite.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Assets.Scripts;
using UnityEngine.Purchasing.Security;
using UnityEngine.Purchasing;
using TalroDor.Ads;
using TalroDor.SharingSystem;
using DG.Tweening;

public partial class GameController : MonoBehaviour {
    /// <summary>
    /// Runs as a Unity coroutine; any state other than 2 or 3 is left unchanged after the wait.
    /// </summary>
    private IEnumerator ToggleMenuClothesDelayed()
    {
        yield return new WaitForSeconds(0.2f);
        // State 2 becomes 0 with the menu hidden.
        if (menuToggleState == 2)
        {
            GO_MenuClothes.SetActive(false);
            menuToggleState = 0;
            GO_ButtonToggle.GetComponent<Image>().sprite = buttonSprites[85];
        }
        else if (menuToggleState == 3)
        {
            // State 3 becomes 1, without changing the menu's active flag.
            menuToggleState = 1;
            GO_ButtonToggle.GetComponent<Image>().sprite = buttonSprites[84];
        }
    }
}
