/*
 * Plays the loader's part: it builds the plug-in and calls Awake, which fills the shared
 * ItemManager. It then prints each registered item with its station, level, recipe switch and
 * requirements, and finally the total.
 */
using System;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Managers;

namespace Fashionheim.Example
{
    /// <summary>
    /// Does the loader's part: creates the plug-in, calls Awake, then prints what was registered.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            new FashionheimPlugin().Awake();

            foreach (CustomItem item in ItemManager.Instance.Items)
            {
                ItemConfig config = item.ItemConfig;
                // CraftingStation is null where no station is set, as for the weapons, so it
                // prints as none.
                Console.WriteLine($"{item.ItemPrefab.name}: {config.Name}, station {config.CraftingStation ?? "none"} level {config.MinStationLevel}, recipe {(config.Enabled ? "on" : "off")}");
                foreach (RequirementConfig requirement in config.Requirements)
                {
                    Console.WriteLine($"    {requirement.Item} {requirement.Amount} (+{requirement.AmountPerLevel} a level)");
                }
            }
            Console.WriteLine($"{ItemManager.Instance.Items.Count} items registered");
        }
    }
}
