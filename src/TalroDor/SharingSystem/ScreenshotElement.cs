/*
 * Wraps this UI element's RectTransform in Vector2 and Quaternion accessors and records its
 * rotation, position and size as defaults in Awake.
 */
using UnityEngine;
using UnityEngine.UI;

namespace TalroDor.SharingSystem
{
    public class ScreenshotElement : MonoBehaviour
    {
        public RectTransform m_rect;
        public CanvasGroup parent;
        public Button button;
        public Image image;
        public Text text;

        public Vector2 defaultPosition;
        public Quaternion defaultRotation;
        public Vector2 defaultSizeDelta;

        /// <summary>
        /// Reading converts to Vector2 and drops z; assigning a Vector2 writes z as zero.
        /// </summary>
        public Vector2 localPosition { get { return mRectTransform.localPosition; } set { mRectTransform.localPosition = value; } }
        public Vector2 sizeDelta { get { return mRectTransform.sizeDelta; } set { mRectTransform.sizeDelta = value; } }
        /// <summary>
        /// This is world rotation, not localRotation, so the captured default depends on parent
        /// rotation at Awake.
        /// </summary>
        public Quaternion rotation { get { return mRectTransform.rotation; } set { mRectTransform.rotation = value; } }
        /// <summary>
        /// Calls GetComponent on every access instead of caching the result.
        /// </summary>
        public RectTransform mRectTransform { get { return GetComponent<RectTransform>(); } }
        public Vector2 localScale { get { return mRectTransform.localScale; } set { mRectTransform.localScale = value; } }

        /// <summary>
        /// Runs once, when the object first becomes active, capturing the layout values it has at
        /// that moment.
        /// </summary>
        private void Awake()
        {
            defaultRotation = rotation;
            defaultPosition = localPosition;
            defaultSizeDelta = sizeDelta;
        }
    }
}
