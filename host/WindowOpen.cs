// The popup windows' open animation, which the scenes hold as an animator clip in Unity: when the window is
// enabled it is shown at full size and opacity, and on the next frame the controllers hear CallbackOpenWindow.
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
	public class WindowOpen : MonoBehaviour
	{
		void OnEnable()
		{
			transform.localScale = Vector3.one;
			Image image = GetComponent<Image>();
			image.color = new Color(image.color.r, image.color.g, image.color.b, 1f);
			StartCoroutine(Opened());
		}

		IEnumerator Opened()
		{
			yield return null;
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
				Engine.Send(script, "CallbackOpenWindow");
		}
	}
}
