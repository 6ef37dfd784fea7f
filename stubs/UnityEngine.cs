// Stand-in for the Unity engine (UnityEngine), which no registry serves: only the members that the
// plug-in, its start and its tests call. It renders nothing; an asset bundle is a text file that lists
// its prefabs by name, one a line, with lines starting "#" left out.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class GameObject : Object
    {
        public GameObject(string name)
        {
            this.name = name;
        }
    }

    public class MonoBehaviour : Object
    {
    }

    public class AssetBundle : Object
    {
        private readonly Dictionary<string, Object> _assets = new Dictionary<string, Object>();

        public static AssetBundle LoadFromStream(Stream stream)
        {
            var bundle = new AssetBundle();
            using var reader = new StreamReader(stream);
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length > 0 && !line.StartsWith("#"))
                {
                    bundle._assets[line] = new GameObject(line);
                }
            }
            return bundle;
        }

        /// <summary>
        /// The bundle's asset of that name, or null where the bundle holds none by that name.
        /// </summary>
        public T LoadAsset<T>(string name) where T : Object
        {
            return _assets.TryGetValue(name, out Object asset) ? asset as T : null;
        }
    }
}
