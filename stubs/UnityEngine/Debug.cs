// Stand-in for Unity's Debug: editor drawing, nothing is drawn here.
namespace UnityEngine
{
    public static class Debug
    {
        public static void DrawRay(Vector3 start, Vector3 dir)
        {
        }
    }
}
