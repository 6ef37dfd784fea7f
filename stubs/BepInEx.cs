// Stand-in for the BepInEx plug-in loader, which no registry serves: the attributes by which it reads a
// plug-in's identity, the plug-in base class and the log sources. It loads nothing by itself; the start
// in example/ does the loader's part.
using System;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public class BepInPluginAttribute : Attribute
    {
        public BepInPluginAttribute(string guid, string name, string version)
        {
            Guid = guid;
            Name = name;
            Version = version;
        }

        public string Guid { get; }
        public string Name { get; }
        public string Version { get; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class BepInDependencyAttribute : Attribute
    {
        public BepInDependencyAttribute(string dependencyGuid)
        {
            DependencyGuid = dependencyGuid;
        }

        public string DependencyGuid { get; }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        public ManualLogSource(string sourceName)
        {
            SourceName = sourceName;
        }

        public string SourceName { get; }
    }

    public static class Logger
    {
        public static ManualLogSource CreateLogSource(string sourceName)
        {
            return new ManualLogSource(sourceName);
        }
    }
}
