/*
 * Checks what the plug-in declares and what it registers. The static constructor runs Awake once
 * and indexes ItemManager's items by prefab name into Registered, which every test reads. Recipe
 * turns an item's requirements into ordered tuples so they can be compared. One test reads the
 * plug-in's attributes, one checks the apparel names and a few recipes, and one checks the weapons
 * that have no recipe, along with the total count.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BepInEx;
using Jotunn.Configs;
using Jotunn.Managers;
using Jotunn.Utils;
using Xunit;

namespace Fashionheim.Tests
{
    public class FashionheimPluginTests
    {
        private static readonly Dictionary<string, ItemConfig> Registered;

        // The loader calls Awake once; ItemManager is one instance for the whole run.
        static FashionheimPluginTests()
        {
            new FashionheimPlugin().Awake();
            // ToDictionary throws on a repeated key, so two items with the same prefab name would
            // fail the type initializer and every test with it.
            Registered = ItemManager.Instance.Items.ToDictionary(item => item.ItemPrefab.name, item => item.ItemConfig);
        }

        /// <summary>
        /// Keeps the requirement order, so the equality checks below also pin down that order.
        /// </summary>
        private static (string, int, int)[] Recipe(ItemConfig config)
        {
            return config.Requirements.Select(r => (r.Item, r.Amount, r.AmountPerLevel)).ToArray();
        }

        [Fact]
        public void DeclaresItsIdentityToTheLoaderAndJotunn()
        {
            var plugin = typeof(FashionheimPlugin).GetCustomAttribute<BepInPluginAttribute>();
            Assert.Equal(("RenleTec.Fashionheim", "Fashionheim", "2.3.0"), (plugin.Guid, plugin.Name, plugin.Version));

            var dependencies = typeof(FashionheimPlugin).GetCustomAttributes<BepInDependencyAttribute>().Select(d => d.DependencyGuid);
            // Both sides are sorted, so the order in which the attributes are read does not
            // matter.
            Assert.Equal(new[] { Jotunn.Main.ModGuid, "htd.sam" }.OrderBy(g => g), dependencies.OrderBy(g => g));

            var network = typeof(FashionheimPlugin).GetCustomAttribute<NetworkCompatibilityAttribute>();
            Assert.Equal(CompatibilityLevel.EveryoneMustHaveMod, network.EnforceModOnClients);
            Assert.Equal(VersionStrictness.Major, network.EnforceVersion);
        }

        [Fact]
        public void RegistersTheApparelWithItsRecipes()
        {
            string[] apparel =
            {
                "SwamperLegs", "SwamperHood", "SwamperChest", "AccursedChest", "PlainswalkerChest", "PlainswalkerLegs",
                "PlainswalkerHat", "PlainswalkerMask", "InkcapHead", "InkfaeChest", "InkfaeBoots", "InkfaeCoat",
                "JuteHoodRed", "JuteHoodBlue", "DrakeCrown", "MountainCrown", "MistwitchHat", "MosswitchHat",
                "BarkeepShirt", "BarkeepPants", "DoubletGreen", "DoubletRed", "DoubletOrange", "DoubletYellow",
                "DoubletBlue", "DoubletPurple", "JuteScarfRed", "JuteScarfBlue", "CatEars", "DemonHorns1", "CapeFlame",
                "eyepatchR", "eyepatchL", "ShoulderCapeRedJute", "ShoulderCapeBlueJute", "HoundChest", "HounskullHelm",
                "HounskullLegs",
            };
            // AddItem refuses an item without a prefab, so a name missing from the bundle shows up
            // here as absent.
            Assert.All(apparel, name => Assert.Contains(name, Registered.Keys));

            ItemConfig pants = Registered["SwamperLegs"];
            Assert.Equal(("Swamp-dweller Pants", CraftingStations.Workbench, 1), (pants.Name, pants.CraftingStation, pants.MinStationLevel));
            // Guck costs 0 on the first craft and 1 per upgrade level; Root costs 5 and then 2 per
            // level.
            Assert.Equal(new[] { ("DeerHide", 3, 0), ("TrophyWraith", 1, 0), ("Root", 5, 2), ("Guck", 0, 1) }, Recipe(pants));

            ItemConfig accursed = Registered["AccursedChest"];
            Assert.Equal("Heart of the Accursed", accursed.Name);
            // The item is registered but not craftable: its recipe is off and it has no
            // requirements.
            Assert.False(accursed.Enabled);
            Assert.Empty(accursed.Requirements);

            ItemConfig strawHat = Registered["PlainswalkerHat"];
            Assert.Equal(("Straw Hat", CraftingStations.Workbench, 2), (strawHat.Name, strawHat.CraftingStation, strawHat.MinStationLevel));
            // The rest of the Plainswalker set is made at the forge at level 2, unlike the hat.
            Assert.All(new[] { "PlainswalkerChest", "PlainswalkerLegs", "PlainswalkerMask" },
                name => Assert.Equal((CraftingStations.Forge, 2), (Registered[name].CraftingStation, Registered[name].MinStationLevel)));

            Assert.Equal("Demon Horns", Registered["DemonHorns1"].Name);
        }

        [Fact]
        public void RegistersTheWeaponsWithoutARecipe()
        {
            var weapons = new Dictionary<string, string>
            {
                ["axeJotunBaneNoParticle"] = "Jotun Bane (No Particles)",
                ["battleaxeCrystalNoParticle"] = "Crystal Battleaxe (No Particles)",
                ["frostnerNoParticle"] = "Frostner (No Particles)",
                ["draugrFangBowNoParticle"] = "Draugr Fang (No Particles)",
            };
            Assert.All(weapons, weapon =>
            {
                ItemConfig config = Registered[weapon.Key];
                Assert.Equal(weapon.Value, config.Name);
                Assert.Null(config.CraftingStation);
                Assert.Empty(config.Requirements);
            });
            // The apparel list above holds 38 names, and with the 4 weapons that makes 42; since
            // keys are unique, no other item may be registered.
            Assert.Equal(42, Registered.Count);
        }
    }
}
