/*
 * Writes a given string into the UI Text component attached to this same GameObject.
 */
using UnityEngine.UI;
using UnityEngine;

namespace TalroDor.SharingSystem
{
    public class TextToDisplayOnTheScreenshot : MonoBehaviour
    {
        public void SetTextToDisplayOnTheScreenshot(string text)
        {
            GetComponent<Text>().text = text;
        }
    }
}
