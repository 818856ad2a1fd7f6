// Stand-in for the Unity engine's UnityEngine.Object: the base of assets and components.
namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>
        /// As the engine prints it: "name (Full.Type.Name)".
        /// </summary>
        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }
    }
}
