// Stand-in for UnityEngine.UI.Text: plain text and colour state; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = string.Empty;
        public Color color = Color.white;
    }
}
