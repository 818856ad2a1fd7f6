// Stand-in for the Unity engine's SerializeField: marks a private field the editor saves.
namespace UnityEngine
{
    [System.AttributeUsage(System.AttributeTargets.Field)]
    public class SerializeFieldAttribute : System.Attribute
    {
    }
}
