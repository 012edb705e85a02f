// Stand-in for Unity's Animator: no animation is played here.
namespace UnityEngine
{
    public class Animator : Component
    {
        public void SetBool(string name, bool value)
        {
        }
    }
}
