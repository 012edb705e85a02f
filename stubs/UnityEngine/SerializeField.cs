// Stand-in for Unity's SerializeField attribute: read by the editor only.
namespace UnityEngine
{
    public class SerializeField : System.Attribute
    {
    }
}
