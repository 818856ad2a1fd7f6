// Stand-in for the Unity engine's UI Button: here only whether it can be clicked.
namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
    }
}
