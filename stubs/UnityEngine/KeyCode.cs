// Stand-in for Unity's KeyCode: the keys the scripts ask for.
namespace UnityEngine
{
    public enum KeyCode
    {
        Tab = 9,
        Return = 13,
        Space = 32
    }
}
