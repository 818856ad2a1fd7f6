// Stand-in for the Unity engine's UI Image: here only its colour.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Color color { get; set; }
    }
}
