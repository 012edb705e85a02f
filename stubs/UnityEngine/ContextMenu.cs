// Stand-in for Unity's ContextMenu attribute: read by the editor only.
namespace UnityEngine
{
    public class ContextMenu : System.Attribute
    {
        public ContextMenu(string itemName)
        {
        }
    }
}
