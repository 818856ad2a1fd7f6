// Stand-in for the Unity engine's Transform: here only the parent and children of a GameObject.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public void SetParent(Transform newParent)
        {
            if (parent != null)
                parent.children.Remove(this);

            parent = newParent;

            if (parent != null)
                parent.children.Add(this);
        }
    }
}
