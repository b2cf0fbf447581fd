/*
 * Highlights itself as a delete target: when the named object enters its trigger, it pauses its
 * tween, brightens its frame and has the controller show the delete button, and any exit reverts
 * both.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Trash : MonoBehaviour
{
    public GameController GC_Controller;

    /// <summary>
    /// Only a collider with exactly this name triggers the highlight.
    /// </summary>
    string GO_Name = string.Empty;

    public void SetObjectName(string objectName)
    {
        GO_Name = objectName;
    }
    /// <summary>
    /// Runs for any exiting collider, not only the named one.
    /// </summary>
    private void OnTriggerExit2D(Collider2D other)
    {
        Color frameColor;
        ColorUtility.TryParseHtmlString("#781919C8", out frameColor);
        GetComponent<Image>().color = frameColor;
        // 削除ボタンを非表示
        GC_Controller.DeleteIcon(false);
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // 特定オブジェクトと衝突したならば・・・・
        if (GO_Name == other.name)
        {
            // 急停止
            GetComponent<DOTweenAnimation>().DOPause();

            Color frameColor;
            ColorUtility.TryParseHtmlString("#DC3232C8", out frameColor);
            GetComponent<Image>().color = frameColor;

            // 削除ボタンを表示
            GC_Controller.DeleteIcon(true);
        }
    }
    private void OnDestroy()
    {
        GC_Controller = null;
    }
}
