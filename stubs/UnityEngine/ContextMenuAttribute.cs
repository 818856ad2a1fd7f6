// Stand-in for the Unity engine's ContextMenu: names a method the editor offers in a menu.
namespace UnityEngine
{
    [System.AttributeUsage(System.AttributeTargets.Method)]
    public class ContextMenuAttribute : System.Attribute
    {
        public ContextMenuAttribute(string itemName)
        {
        }
    }
}
