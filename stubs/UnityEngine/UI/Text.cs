// Stand-in for the Unity engine's UI Text: here only the text it shows.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }
}
