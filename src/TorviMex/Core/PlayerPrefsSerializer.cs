using System.IO;
using System.Xml.Serialization;
using UnityEngine;

namespace TorviMex.Core
{
    /// <summary>
    /// Keeps an object as an XML string in PlayerPrefs under the given key.
    /// </summary>
    public static class PlayerPrefsSerializer
    {
        public static void Save(string key, object obj)
        {
            StringWriter writer = new StringWriter();
            new XmlSerializer(obj.GetType()).Serialize(writer, obj);
            PlayerPrefs.SetString(key, writer.ToString());
        }

        public static T Load<T>(string key)
        {
            StringReader reader = new StringReader(PlayerPrefs.GetString(key, string.Empty));
            return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
        }
    }
}
