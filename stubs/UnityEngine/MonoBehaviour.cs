// Stand-in for the Unity engine's MonoBehaviour: a script component that gets the engine's messages.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        private bool awoken;
        private bool started;

        /// <summary>
        /// Awake once, then OnEnable each time the object becomes active.
        /// </summary>
        internal void Enable()
        {
            if (!awoken)
            {
                awoken = true;
                Call("Awake");
            }

            Call("OnEnable");
        }

        internal void Begin()
        {
            if (started)
                return;

            started = true;
            Call("Start");
        }

        private void Call(string message)
        {
            MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);

            if (method != null)
                method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
