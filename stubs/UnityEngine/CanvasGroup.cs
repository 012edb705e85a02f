// Stand-in for Unity's CanvasGroup: the alpha of a UI group, kept between 0 and 1.
namespace UnityEngine
{
    public class CanvasGroup : Component
    {
        float groupAlpha = 1;

        public float alpha
        {
            get => groupAlpha;
            set => groupAlpha = Mathf.Clamp(value, 0, 1);
        }
    }
}
