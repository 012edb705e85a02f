// Stand-in for Unity's SpriteRenderer: only its colour; nothing is drawn.
namespace UnityEngine
{
    public class SpriteRenderer : Component
    {
        public Color color;
    }
}
