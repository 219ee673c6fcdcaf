// Stand-in for TextMeshPro (TMPro): text components that hold the values set on them; nothing is drawn.
using System;
using UnityEngine;

namespace TMPro
{
    [Flags]
    public enum TextAlignmentOptions { Left = 1, Center = 2, Right = 4, Top = 0x100, Middle = 0x200, Bottom = 0x400 }

    public class TMP_Text : UnityEngine.UI.Graphic
    {
        public string text { get; set; } = "";
        public float fontSize { get; set; } = 36;
        public TextAlignmentOptions alignment { get; set; } = TextAlignmentOptions.Left | TextAlignmentOptions.Top;
    }

    [RequireComponent(typeof(MeshRenderer))]
    public class TextMeshPro : TMP_Text { }

    public class TextMeshProUGUI : TMP_Text { }
}
