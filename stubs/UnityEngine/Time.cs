// Stand-in for Unity's Time: the step of the frame that runs.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }
}
