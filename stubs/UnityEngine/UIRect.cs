// Stand-in for UnityEngine's UI layout pieces (the engine is not available here): RectTransform, CanvasGroup and TextAnchor as plain holders.
namespace UnityEngine
{
    // Anchors and pivot are taken at the parent's centre, so the anchored position is the local x, y.
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;

        public Vector2 anchoredPosition
        {
            get { return new Vector2(localPosition.x, localPosition.y); }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1f;
    }

    public enum TextAnchor { MiddleLeft, MiddleCenter }
}
