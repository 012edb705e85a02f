// Stand-in for Unity's HideInInspector attribute: read by the editor only.
namespace UnityEngine
{
    public class HideInInspector : System.Attribute
    {
    }
}
