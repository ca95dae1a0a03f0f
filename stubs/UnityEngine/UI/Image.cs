// Stand-in for UnityEngine.UI.Image: plain colour, sprite and fill state; nothing is drawn.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = Color.white;
        public Sprite sprite;
        public float fillAmount = 1f;
    }
}
