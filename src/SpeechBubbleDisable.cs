/*
 * Disables the linked input field so it stops taking input.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpeechBubbleDisable : MonoBehaviour
{
    public InputField IF_SpeechBubble;

    public void DisableSpeechBubble()
    {
        IF_SpeechBubble.enabled = false;
    }
}
