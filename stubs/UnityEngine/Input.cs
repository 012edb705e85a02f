// Stand-in for Unity's Input: the characters typed in the frame that runs.
namespace UnityEngine
{
    public static class Input
    {
        public static string inputString { get; internal set; } = "";

        public static bool GetKeyDown(KeyCode key)
        {
            return inputString.Contains(key == KeyCode.Return ? '\n' : (char)key);
        }
    }
}
