// Stand-in for Unity's UI image (UnityEngine.UI) and TextMesh Pro's UI text (TMPro): they keep the
// fill and the text the scripts set; nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public float fillAmount = 1f;
    }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
        public string text;
    }
}
