// Stand-in for TextMeshPro (TMPro): text components that keep their text and colour.
using UnityEngine;
using UnityEngine.UI;

namespace TMPro
{
    public enum TextAlignmentOptions { Left, Center, Right, Midline }

    public class TMP_Text : MaskableGraphic
    {
        public virtual string text { get; set; } = "";
        public float fontSize { get; set; } = 36;
        public TextAlignmentOptions alignment { get; set; }
        public void SetText(string value) => text = value;
        public void SetText(string value, bool syncTextInputBox) => text = value;
    }

    public class TextMeshProUGUI : TMP_Text { }
    public class TextMeshPro : TMP_Text { }

    public class TMP_InputField : Selectable
    {
        /// <summary>
        /// Setting text here raises no event, unlike TMP_InputField's onValueChanged.
        /// </summary>
        public string text { get; set; } = "";
    }
}
