// Stand-in for the Jotunn modding library, which no registry serves: only the members that the plug-in,
// its start and its tests call. ItemManager keeps the items that it is handed; there is no game to put
// them into.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Jotunn.Configs;
using Jotunn.Entities;
using UnityEngine;

namespace Jotunn
{
    public static class Main
    {
        public const string ModGuid = "com.jotunn.jotunn";
    }
}

namespace Jotunn.Configs
{
    public class ItemConfig
    {
        private readonly List<RequirementConfig> _requirements = new List<RequirementConfig>();

        public string Name { get; set; }
        public string Description { get; set; }
        /// <summary>The prefab name of the station that crafts the item; null where none is set.</summary>
        public string CraftingStation { get; set; }
        public int MinStationLevel { get; set; } = 1;
        /// <summary>Whether the item's recipe is on.</summary>
        public bool Enabled { get; set; } = true;
        public IReadOnlyList<RequirementConfig> Requirements => _requirements;

        public void AddRequirement(RequirementConfig requirement)
        {
            _requirements.Add(requirement);
        }
    }

    public class RequirementConfig
    {
        public RequirementConfig()
        {
        }

        public RequirementConfig(string item, int amount)
        {
            Item = item;
            Amount = amount;
        }

        public string Item { get; set; }
        /// <summary>What the first craft takes.</summary>
        public int Amount { get; set; }
        /// <summary>What each upgrade level takes.</summary>
        public int AmountPerLevel { get; set; }
    }

    public static class CraftingStations
    {
        public const string Workbench = "piece_workbench";
        public const string Forge = "forge";
        public const string BlackForge = "blackforge";
    }
}

namespace Jotunn.Entities
{
    public class CustomItem
    {
        public CustomItem(GameObject itemPrefab, bool fixReference, ItemConfig itemConfig)
        {
            ItemPrefab = itemPrefab;
            ItemConfig = itemConfig;
        }

        public GameObject ItemPrefab { get; }
        public ItemConfig ItemConfig { get; }
    }
}

namespace Jotunn.Managers
{
    public class ItemManager
    {
        private readonly List<CustomItem> _items = new List<CustomItem>();

        public static ItemManager Instance { get; } = new ItemManager();

        /// <summary>The registered items, in the order that they were added.</summary>
        public IReadOnlyList<CustomItem> Items => _items;

        /// <summary>
        /// Registers the item. One without a prefab, as a bundle that lacks the asset gives, is refused:
        /// nothing is registered and false is returned.
        /// </summary>
        public bool AddItem(CustomItem customItem)
        {
            if (customItem.ItemPrefab == null)
            {
                return false;
            }
            _items.Add(customItem);
            return true;
        }
    }
}

namespace Jotunn.Utils
{
    public static class AssetUtils
    {
        /// <summary>
        /// Loads the bundle embedded in the assembly as a manifest resource whose name ends with
        /// bundleName; null where there is none.
        /// </summary>
        public static AssetBundle LoadAssetBundleFromResources(string bundleName, Assembly resourceAssembly)
        {
            string resourceName = resourceAssembly.GetManifestResourceNames().FirstOrDefault(name => name.EndsWith(bundleName));
            if (resourceName == null)
            {
                return null;
            }
            using Stream stream = resourceAssembly.GetManifestResourceStream(resourceName);
            return AssetBundle.LoadFromStream(stream);
        }
    }

    public enum CompatibilityLevel
    {
        EveryoneMustHaveMod,
    }

    public enum VersionStrictness
    {
        Major,
    }

    /// <summary>Who must run the mod, and how closely the versions must match to connect.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class NetworkCompatibilityAttribute : Attribute
    {
        public NetworkCompatibilityAttribute(CompatibilityLevel enforceModOnClients, VersionStrictness enforceVersion)
        {
            EnforceModOnClients = enforceModOnClients;
            EnforceVersion = enforceVersion;
        }

        public CompatibilityLevel EnforceModOnClients { get; }
        public VersionStrictness EnforceVersion { get; }
    }
}

namespace Jotunn.Extensions
{
    // The plug-in imports this namespace and calls nothing from it.
    internal static class ExtensionMethods
    {
    }
}
