// Stand-in for Unity's UI text; nothing is drawn.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
    public TextAnchor alignment;
    public HorizontalWrapMode horizontalOverflow;
    public bool raycastTarget;
    public RectTransform rectTransform => transform;
}
