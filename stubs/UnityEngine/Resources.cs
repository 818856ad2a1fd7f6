// Stand-in for the Unity engine's Resources: the host places assets by path with Place, the game
// loads them with Load.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            Object asset;
            assets.TryGetValue(path, out asset);
            return asset;
        }

        /// <summary>
        /// The stand-in's own member: plays the part of the project's Resources folder.
        /// </summary>
        public static void Place(string path, Object asset)
        {
            assets[path] = asset;
        }
    }
}
