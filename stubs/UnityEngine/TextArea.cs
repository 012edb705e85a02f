// Stand-in for Unity's TextArea attribute: read by the editor only.
namespace UnityEngine
{
    public class TextArea : System.Attribute
    {
    }
}
