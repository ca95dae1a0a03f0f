// Stand-in for UnityEngine.SpriteRenderer: plain sprite and colour state.
namespace UnityEngine
{
    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
        public Sprite sprite;
    }
}
