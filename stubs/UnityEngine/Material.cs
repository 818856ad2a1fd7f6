// Stand-in for the Unity engine's Material: here only its colour.
namespace UnityEngine
{
    public class Material : Object
    {
        public Color color { get; set; }
    }
}
