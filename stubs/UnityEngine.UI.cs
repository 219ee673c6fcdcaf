// Stand-in for Unity's UI package (UnityEngine.UI): plain components that hold the values set on them.
// Nothing is drawn; a host presses a button with button.onClick.Invoke().
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
        public Material material { get; set; }
        public RectTransform rectTransform { get { return (RectTransform)transform; } }
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1;
        public void SetNativeSize()
        {
            if (sprite != null) rectTransform.sizeDelta = sprite.rect.size;
        }
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
        public Font font { get; set; }
        public TextAnchor alignment { get; set; }
        public int fontSize { get; set; } = 14;
    }

    public class Selectable : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class Slider : Selectable
    {
        public float minValue = 0, maxValue = 1;
        float current;
        public float value { get { return current; } set { current = Mathf.Clamp(value, minValue, maxValue); } }
    }

    public class ScrollRect : MonoBehaviour
    {
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; } = true;
    }

    public class LayoutGroup : MonoBehaviour
    {
        public RectOffset padding { get; set; } = new RectOffset();
    }

    /// <summary>
    /// Only holds cellSize and spacing: children keep their own positions and sizes, while Unity's
    /// GridLayoutGroup places and sizes them in a grid.
    /// </summary>
    public class GridLayoutGroup : LayoutGroup
    {
        public Vector2 cellSize { get; set; } = new Vector2(100, 100);
        public Vector2 spacing { get; set; }
    }

    public class Shadow : MonoBehaviour
    {
        public Color effectColor { get; set; } = new Color(0, 0, 0, 0.5f);
        public Vector2 effectDistance { get; set; } = new Vector2(1, -1);
    }

    public class Outline : Shadow { }
}
