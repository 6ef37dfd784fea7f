/*
 * Registers a set of custom clothing, armour and weapon items with the Jotunn item manager when
 * the plugin starts, then applies the assembly's Harmony patches. Awake loads two embedded asset
 * bundles and pulls each item prefab from one of them by name. For each item it builds an
 * ItemConfig with a display name and description, and usually a crafting station, a minimum
 * station level and resource requirements. It then hands the prefab and config to ItemManager as a
 * CustomItem. Every lookup shares the two bundles, so both must be loaded before any item is
 * built. Harmony patching runs only after all items have been handed over.
 */
using System.Reflection;
using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using Jotunn.Configs;
using Jotunn.Entities;
using Jotunn.Extensions;
using Jotunn.Managers;
using Jotunn.Utils;
using UnityEngine;

namespace Fashionheim
{
    /// <summary>
    /// BepInEx reads these attributes before it creates the component. The plugin id, name and
    /// version come from the constants below. The two dependency ids make BepInEx load those
    /// plugins first and skip this one when either is absent.
    /// </summary>
    [BepInPlugin(ModGUID, ModName, ModVersion)]
    [BepInDependency(Jotunn.Main.ModGuid)]
    [BepInDependency("htd.sam")]
    [NetworkCompatibility(CompatibilityLevel.EveryoneMustHaveMod, VersionStrictness.Major)]
    public class FashionheimPlugin : BaseUnityPlugin
    {
        /// <summary>
        /// Used in three places: as the plugin name, as the second half of ModGUID and as the log
        /// source name, so changing it changes all three.
        /// </summary>
        internal const string ModName = "Fashionheim";
        /// <summary>
        /// The version reported to BepInEx. Under the Major strictness above, only its first number
        /// decides whether two sides are compatible.
        /// </summary>
        internal const string ModVersion = "2.3.0";
        internal const string Author = "RenleTec";
        /// <summary>
        /// Joins Author and ModName with a dot. The result is both the BepInEx plugin id and the id
        /// under which Harmony records this plugin's patches, so changing either constant changes
        /// both identities.
        /// </summary>
        private const string ModGUID = Author + "." + ModName;
        /// <summary>
        /// Created once per plugin instance during construction. It is used only at the end of
        /// Awake, to apply this assembly's patches under ModGUID.
        /// </summary>
        private readonly Harmony _harmony = new Harmony(ModGUID);
        internal static string ConnectionError = "";
        /// <summary>
        /// Static, so code outside this class can log under the mod's name without holding a plugin
        /// reference. It is created when the class is first initialized, before Awake runs.
        /// </summary>
        public static readonly ManualLogSource FashionheimLogger = BepInEx.Logging.Logger.CreateLogSource(ModName);

/// <summary>
/// Unity calls Awake once when BepInEx adds this plugin component, and all registration happens
/// here in sequence. Each block loads one prefab, configures it and adds it. The blocks do not read
/// each other's variables, so they can be reordered, but each must stay after the bundle load it
/// depends on.
/// </summary>
public void Awake()
{
    // Load the asset bundles embedded in the mod.
    AssetBundle clothesBundle = AssetUtils.LoadAssetBundleFromResources("clothes", Assembly.GetExecutingAssembly());
    // Weapons come from this second bundle, and clothing and armour from the first. Unity's
    // LoadAsset looks only inside the bundle it is called on and returns null when the name is
    // absent there, so asking the wrong bundle finds nothing.
    AssetBundle weaponsBundle = AssetUtils.LoadAssetBundleFromResources("weapons", Assembly.GetExecutingAssembly());

    // Load the armour pieces and clone them into the game
    var SwamperLegs = clothesBundle.LoadAsset<GameObject>("SwamperLegs");

    // Create and add custom legs
    var itemConfig1 = new ItemConfig();
    // Name and Description set the text shown for the item in game. The prefab itself is still
    // chosen by the asset name passed to LoadAsset above.
    itemConfig1.Name = "Swamp-dweller Pants";
    itemConfig1.Description = "Sturdy trousers of leather and wraps, at least they keep the muck out.";
    // CraftingStations holds the internal names of the vanilla stations; this value ties the
    // recipe to the workbench.
    itemConfig1.CraftingStation = CraftingStations.Workbench;
    // This constructor form passes only the item and its first-craft amount, so no upgrade cost is
    // given for DeerHide or the trophy here.
    itemConfig1.AddRequirement(new RequirementConfig("DeerHide", 3));
    itemConfig1.AddRequirement(new RequirementConfig("TrophyWraith", 1));
    // Amount is what the first craft takes and AmountPerLevel is the cost tied to quality
    // upgrades. Here 5 Root are spent to craft the pants, and Root is charged again on upgrades,
    // scaled by 2.
    itemConfig1.AddRequirement(new RequirementConfig { Item = "Root", Amount = 5, AmountPerLevel = 2 });
    // An Amount of 0 keeps Guck out of the first craft entirely, so crafting needs only DeerHide,
    // the trophy and Root. AmountPerLevel 1 brings Guck in once the item is upgraded.
    itemConfig1.AddRequirement(new RequirementConfig { Item = "Guck", Amount = 0, AmountPerLevel = 1 });
    // The false argument tells Jotunn not to resolve mock references in the prefab, so the prefab
    // keeps the references it already holds. AddItem registers the item and its recipe with
    // Jotunn's item manager.
    ItemManager.Instance.AddItem(new CustomItem(SwamperLegs, false, itemConfig1));

    // The hood follows the same pattern as the pants and differs only in its text and second
    // ingredient. The Root and Guck lines match, so the three swamp pieces cost the same to
    // upgrade.
    var SwamperHood = clothesBundle.LoadAsset<GameObject>("SwamperHood");

    // Create and add custom hood
    var itemConfig2 = new ItemConfig();
    itemConfig2.Name = "Swamp-dweller Hood";
    itemConfig2.Description = "Ever get a bug in your mouth? Not anymore.";
    itemConfig2.CraftingStation = CraftingStations.Workbench;
    itemConfig2.AddRequirement(new RequirementConfig("DeerHide", 3));
    itemConfig2.AddRequirement(new RequirementConfig("Bloodbag", 5));
    itemConfig2.AddRequirement(new RequirementConfig { Item = "Root", Amount = 5, AmountPerLevel = 2 });
    itemConfig2.AddRequirement(new RequirementConfig { Item = "Guck", Amount = 0, AmountPerLevel = 1 });
    ItemManager.Instance.AddItem(new CustomItem(SwamperHood, false, itemConfig2));

    // Load the armour pieces and clone them into the game
    var SwamperChest = clothesBundle.LoadAsset<GameObject>("SwamperChest");

    // Create and add custom chest
    var itemConfig3 = new ItemConfig();
    itemConfig3.Name = "Swamp-dweller Gambeson";
    itemConfig3.Description = "It smells like everything else here- rot.";
    itemConfig3.CraftingStation = CraftingStations.Workbench;
    itemConfig3.AddRequirement(new RequirementConfig("DeerHide", 3));
    itemConfig3.AddRequirement(new RequirementConfig("Ooze", 5));
    itemConfig3.AddRequirement(new RequirementConfig { Item = "Root", Amount = 5, AmountPerLevel = 2 });
    itemConfig3.AddRequirement(new RequirementConfig { Item = "Guck", Amount = 0, AmountPerLevel = 1 });
    ItemManager.Instance.AddItem(new CustomItem(SwamperChest, false, itemConfig3));

    // Load the armour pieces needed for the set
    var AccursedChest = clothesBundle.LoadAsset<GameObject>("AccursedChest");

    // Create and add custom chest
    var itemConfig4 = new ItemConfig();
    itemConfig4.Name = "Heart of the Accursed";
    itemConfig4.Description = "She brought you back, but at what cost?";
    itemConfig4.CraftingStation = CraftingStations.Workbench;
    // Enabled false switches off the recipe built from this config. With no requirements added
    // either, the chest is registered as an item but offers nothing to craft.
    itemConfig4.Enabled = false;
    // Added even though its recipe is off, so the item prefab still exists in the game's item
    // data.
    ItemManager.Instance.AddItem(new CustomItem(AccursedChest, false, itemConfig4));

    // Load the armour pieces and clone them into the game
    var PlainswalkerChest = clothesBundle.LoadAsset<GameObject>("PlainswalkerChest");

    // Create and add custom chest
    var itemConfig5 = new ItemConfig();
    itemConfig5.Name = "Plainswalker Chainmail";
    itemConfig5.Description = "Keeps you protected from the fulings... or the people you're trying to rob.";
    // The Plainswalker pieces move to the forge. MinStationLevel 2 means the forge must be raised
    // to level 2 before the recipe is available.
    itemConfig5.CraftingStation = CraftingStations.Forge;
    itemConfig5.MinStationLevel = 2;
    // LinenThread (18 plus 8 per level) and BlackMetal (15 plus 6 per level) are repeated word for
    // word in the chest, boots and mask. A cost change made to one piece is not carried over to
    // the others.
    itemConfig5.AddRequirement(new RequirementConfig { Item = "LinenThread", Amount = 18, AmountPerLevel = 8 });
    itemConfig5.AddRequirement(new RequirementConfig("TrophyDeathsquito", 1));
    // With no AmountPerLevel given, the pelt is listed only with its first-craft amount.
    itemConfig5.AddRequirement(new RequirementConfig { Item = "LoxPelt", Amount = 3 });
    itemConfig5.AddRequirement(new RequirementConfig { Item = "BlackMetal", Amount = 15, AmountPerLevel = 6 });
    ItemManager.Instance.AddItem(new CustomItem(PlainswalkerChest, false, itemConfig5));

    // Load the armour pieces and clone them into the game
    var PlainswalkerLegs = clothesBundle.LoadAsset<GameObject>("PlainswalkerLegs");

    // Create and add custom legs
    var itemConfig6 = new ItemConfig();
    itemConfig6.Name = "Plainswalker Boots";
    itemConfig6.Description = "These boots were most certainly made for stomping.";
    itemConfig6.CraftingStation = CraftingStations.Forge;
    itemConfig6.MinStationLevel = 2;
    itemConfig6.AddRequirement(new RequirementConfig { Item = "LinenThread", Amount = 18, AmountPerLevel = 8 });
    itemConfig6.AddRequirement(new RequirementConfig { Item = "LoxPelt", Amount = 3 });
    itemConfig6.AddRequirement(new RequirementConfig { Item = "BlackMetal", Amount = 15, AmountPerLevel = 6 });
    ItemManager.Instance.AddItem(new CustomItem(PlainswalkerLegs, false, itemConfig6));

    // Load the armour pieces needed for the set
    var PlainswalkerHat = clothesBundle.LoadAsset<GameObject>("PlainswalkerHat");

    // Create and add custom helmet
    var itemConfig7 = new ItemConfig();
    itemConfig7.Name = "Straw Hat";
    itemConfig7.Description = "This hat is a lot sturdier than it looks. Yee Haw!";
    // Unlike the other Plainswalker pieces, the straw hat is made at the workbench, still at
    // station level 2, and uses Barley in place of BlackMetal.
    itemConfig7.CraftingStation = CraftingStations.Workbench;
    itemConfig7.MinStationLevel = 2;
    itemConfig7.AddRequirement(new RequirementConfig { Item = "LinenThread", Amount = 12, AmountPerLevel = 6 });
    itemConfig7.AddRequirement(new RequirementConfig { Item = "LoxPelt", Amount = 1 });
    itemConfig7.AddRequirement(new RequirementConfig { Item = "Barley", Amount = 12, AmountPerLevel = 4 });
    ItemManager.Instance.AddItem(new CustomItem(PlainswalkerHat, false, itemConfig7));

    // Load the armour pieces needed for the set
    var PlainswalkerMask = clothesBundle.LoadAsset<GameObject>("PlainswalkerMask");

    // Create and add custom helmet
    var itemConfig8 = new ItemConfig();
    itemConfig8.Name = "Blackmetal Mask";
    itemConfig8.Description = "Protects your face from ye ol' stabby bits.";
    itemConfig8.CraftingStation = CraftingStations.Forge;
    itemConfig8.MinStationLevel = 2;
    itemConfig8.AddRequirement(new RequirementConfig { Item = "LinenThread", Amount = 18, AmountPerLevel = 8 });
    itemConfig8.AddRequirement(new RequirementConfig { Item = "LoxPelt", Amount = 3 });
    itemConfig8.AddRequirement(new RequirementConfig { Item = "BlackMetal", Amount = 15, AmountPerLevel = 6 });
    ItemManager.Instance.AddItem(new CustomItem(PlainswalkerMask, false, itemConfig8));

    // Load the armour pieces and clone them into the game / light apparel
    var InkcapHead = clothesBundle.LoadAsset<GameObject>("InkcapHead");

    // Create and add custom head
    var itemConfig9 = new ItemConfig();
    itemConfig9.Name = "Inkfae Headcap";
    itemConfig9.Description = "Oh hey, this one makes me taste colors!";
    itemConfig9.CraftingStation = CraftingStations.Workbench;
    itemConfig9.MinStationLevel = 2;
    // Yellow mushrooms are the one first-craft ingredient shared by all four Inkfae pieces: 15 to
    // craft, with AmountPerLevel 5 for upgrades.
    itemConfig9.AddRequirement(new RequirementConfig { Item = "MushroomYellow", Amount = 15, AmountPerLevel = 5 });
    itemConfig9.AddRequirement(new RequirementConfig { Item = "TrophyDraugrElite", Amount = 1 });
    // Bloodbag, Guck and the skeleton trophy all have Amount 0. The first craft therefore takes
    // only mushrooms and the elite draugr trophy, and these three appear only as upgrade costs.
    itemConfig9.AddRequirement(new RequirementConfig { Item = "Bloodbag", Amount = 0, AmountPerLevel = 5 });
    itemConfig9.AddRequirement(new RequirementConfig { Item = "Guck", Amount = 0, AmountPerLevel = 15 });
    itemConfig9.AddRequirement(new RequirementConfig { Item = "TrophySkeleton", Amount = 0, AmountPerLevel = 1 });
    ItemManager.Instance.AddItem(new CustomItem(InkcapHead, false, itemConfig9));

    var InkfaeChest = clothesBundle.LoadAsset<GameObject>("InkfaeChest");

    // Create and add custom chest
    var itemConfig10 = new ItemConfig();
    itemConfig10.Name = "Inkfae Waistcoat";
    itemConfig10.Description = "Congratulations- you're a magical goth mushroom person.";
    itemConfig10.CraftingStation = CraftingStations.Workbench;
    itemConfig10.MinStationLevel = 2;
    itemConfig10.AddRequirement(new RequirementConfig { Item = "MushroomYellow", Amount = 15, AmountPerLevel = 5 });
    // The chest, boots and overcoat share the same first-craft list (15 mushrooms, one abomination
    // trophy and 6 deer hide). They differ only in the trophy charged on upgrades.
    itemConfig10.AddRequirement(new RequirementConfig { Item = "TrophyAbomination", Amount = 1 });
    itemConfig10.AddRequirement(new RequirementConfig { Item = "DeerHide", Amount = 6 });
    itemConfig10.AddRequirement(new RequirementConfig { Item = "Guck", Amount = 0, AmountPerLevel = 15 });
    itemConfig10.AddRequirement(new RequirementConfig { Item = "TrophyDraugr", Amount = 0, AmountPerLevel = 1 });
    ItemManager.Instance.AddItem(new CustomItem(InkfaeChest, false, itemConfig10));

    var InkfaeBoots = clothesBundle.LoadAsset<GameObject>("InkfaeBoots");

    // Create and add custom boots
    var itemConfig11 = new ItemConfig();
    itemConfig11.Name = "Inkfae Boots";
    itemConfig11.Description = "There's a leg in my mushroom!";
    itemConfig11.CraftingStation = CraftingStations.Workbench;
    itemConfig11.MinStationLevel = 2;
    itemConfig11.AddRequirement(new RequirementConfig { Item = "MushroomYellow", Amount = 15, AmountPerLevel = 5 });
    itemConfig11.AddRequirement(new RequirementConfig { Item = "TrophyAbomination", Amount = 1 });
    itemConfig11.AddRequirement(new RequirementConfig { Item = "DeerHide", Amount = 6 });
    itemConfig11.AddRequirement(new RequirementConfig { Item = "Guck", Amount = 0, AmountPerLevel = 15 });
    itemConfig11.AddRequirement(new RequirementConfig { Item = "TrophyLeech", Amount = 0, AmountPerLevel = 1 });
    ItemManager.Instance.AddItem(new CustomItem(InkfaeBoots, false, itemConfig11));

    var InkfaeCoat = clothesBundle.LoadAsset<GameObject>("InkfaeCoat");

    // Create and add custom chest
    var itemConfig12 = new ItemConfig();
    itemConfig12.Name = "Inkfae Overcoat";
    itemConfig12.Description = "For a very special fashionable mushroom.";
    itemConfig12.CraftingStation = CraftingStations.Workbench;
    itemConfig12.MinStationLevel = 2;
    itemConfig12.AddRequirement(new RequirementConfig { Item = "MushroomYellow", Amount = 15, AmountPerLevel = 5 });
    itemConfig12.AddRequirement(new RequirementConfig { Item = "TrophyAbomination", Amount = 1 });
    itemConfig12.AddRequirement(new RequirementConfig { Item = "DeerHide", Amount = 6 });
    itemConfig12.AddRequirement(new RequirementConfig { Item = "Guck", Amount = 0, AmountPerLevel = 15 });
    // The upgrade trophy here is the same TrophyAbomination as the first-craft line above, so this
    // config lists that item in two separate requirement entries.
    itemConfig12.AddRequirement(new RequirementConfig { Item = "TrophyAbomination", Amount = 0, AmountPerLevel = 1 });
    ItemManager.Instance.AddItem(new CustomItem(InkfaeCoat, false, itemConfig12));

    var JuteHoodRed = clothesBundle.LoadAsset<GameObject>("JuteHoodRed");

    // Create and add custom head
    var itemConfig13 = new ItemConfig();
    itemConfig13.Name = "Red Jute Hood";
    itemConfig13.Description = "An embellished hood stitched with jute.";
    itemConfig13.CraftingStation = CraftingStations.Workbench;
    itemConfig13.MinStationLevel = 2;
    // The red and blue hoods mirror each other: the jute colour, trophy and stone swap, while 3
    // Bronze with no per-level cost is common to both.
    itemConfig13.AddRequirement(new RequirementConfig { Item = "JuteRed", Amount = 12, AmountPerLevel = 6 });
    itemConfig13.AddRequirement(new RequirementConfig { Item = "Bronze", Amount = 3 });
    itemConfig13.AddRequirement(new RequirementConfig { Item = "TrophyCultist", Amount = 1 });
    itemConfig13.AddRequirement(new RequirementConfig { Item = "Obsidian", Amount = 4, AmountPerLevel = 3 });
    ItemManager.Instance.AddItem(new CustomItem(JuteHoodRed, false, itemConfig13));

    var JuteHoodBlue = clothesBundle.LoadAsset<GameObject>("JuteHoodBlue");

    // Create and add custom head
    var itemConfig14 = new ItemConfig();
    itemConfig14.Name = "Blue Jute Hood";
    itemConfig14.Description = "A hood of stitched blue jute. It eminates a magical pulse.";
    itemConfig14.CraftingStation = CraftingStations.Workbench;
    itemConfig14.MinStationLevel = 2;
    itemConfig14.AddRequirement(new RequirementConfig { Item = "JuteBlue", Amount = 12, AmountPerLevel = 6 });
    itemConfig14.AddRequirement(new RequirementConfig { Item = "Bronze", Amount = 3 });
    itemConfig14.AddRequirement(new RequirementConfig { Item = "TrophyDvergr", Amount = 1 });
    itemConfig14.AddRequirement(new RequirementConfig { Item = "BlackMarble", Amount = 4, AmountPerLevel = 3 });
    ItemManager.Instance.AddItem(new CustomItem(JuteHoodBlue, false, itemConfig14));

    // Load the armour pieces and clone them into the game / Crowns
    var DrakeCrown = clothesBundle.LoadAsset<GameObject>("DrakeCrown");

    // Create and add custom crown
    var itemConfig15 = new ItemConfig();
    itemConfig15.Name = "Drake Headdress";
    itemConfig15.Description = "A sign of status for those who slay the mountain beasts.";
    // Both crowns are level 2 forge recipes that differ only in their second trophy: ulv for the
    // headdress and fenring for the crown.
    itemConfig15.CraftingStation = CraftingStations.Forge;
    itemConfig15.MinStationLevel = 2;
    // Silver costs 20 for the craft with AmountPerLevel 5; the silver necklace is a single
    // first-craft ingredient.
    itemConfig15.AddRequirement(new RequirementConfig { Item = "Silver", Amount = 20, AmountPerLevel = 5 });
    itemConfig15.AddRequirement(new RequirementConfig { Item = "TrophyHatchling", Amount = 1 });
    itemConfig15.AddRequirement(new RequirementConfig { Item = "TrophyUlv", Amount = 1 });
    itemConfig15.AddRequirement(new RequirementConfig { Item = "SilverNecklace", Amount = 1 });
    // Wolf pelts and fangs have Amount 0, so they are upgrade-only costs with AmountPerLevel 3
    // each.
    itemConfig15.AddRequirement(new RequirementConfig { Item = "WolfPelt", Amount = 0, AmountPerLevel = 3 });
    itemConfig15.AddRequirement(new RequirementConfig { Item = "WolfFang", Amount = 0, AmountPerLevel = 3 });
    ItemManager.Instance.AddItem(new CustomItem(DrakeCrown, false, itemConfig15));

    var MountainCrown = clothesBundle.LoadAsset<GameObject>("MountainCrown");

    // Create and add custom crown
    var itemConfig16 = new ItemConfig();
    itemConfig16.Name = "Mountain Crown";
    itemConfig16.Description = "For the Monarch of the Mountain.";
    itemConfig16.CraftingStation = CraftingStations.Forge;
    itemConfig16.MinStationLevel = 2;
    itemConfig16.AddRequirement(new RequirementConfig { Item = "Silver", Amount = 20, AmountPerLevel = 5 });
    itemConfig16.AddRequirement(new RequirementConfig { Item = "TrophyHatchling", Amount = 1 });
    itemConfig16.AddRequirement(new RequirementConfig { Item = "TrophyFenring", Amount = 1 });
    itemConfig16.AddRequirement(new RequirementConfig { Item = "SilverNecklace", Amount = 1 });
    itemConfig16.AddRequirement(new RequirementConfig { Item = "WolfPelt", Amount = 0, AmountPerLevel = 3 });
    itemConfig16.AddRequirement(new RequirementConfig { Item = "WolfFang", Amount = 0, AmountPerLevel = 3 });
    ItemManager.Instance.AddItem(new CustomItem(MountainCrown, false, itemConfig16));

    // Load the hat assets and clone them into the game
    var MistwitchHat = clothesBundle.LoadAsset<GameObject>("MistwitchHat");

    // Create and add custom hats
    var itemConfig17 = new ItemConfig();
    itemConfig17.Name = "Mistwitch Hat";
    itemConfig17.Description = "They say she eats the bugs.";
    // The only recipe in this method that uses the black forge. MinStationLevel 1 lets it be
    // crafted at that station without upgrading it.
    itemConfig17.CraftingStation = CraftingStations.BlackForge;
    itemConfig17.MinStationLevel = 1;
    // Eitr 8 and ScaleHide 6 are spent on the craft, with 7 and 5 as their per-level upgrade
    // amounts.
    itemConfig17.AddRequirement(new RequirementConfig { Item = "Eitr", Amount = 8, AmountPerLevel = 7 });
    itemConfig17.AddRequirement(new RequirementConfig { Item = "ScaleHide", Amount = 6, AmountPerLevel = 5 });
    itemConfig17.AddRequirement(new RequirementConfig { Item = "TrophyHare", Amount = 1 });
    ItemManager.Instance.AddItem(new CustomItem(MistwitchHat, false, itemConfig17));

    var MosswitchHat = clothesBundle.LoadAsset<GameObject>("MosswitchHat");

    // Create and add custom hats
    var itemConfig18 = new ItemConfig();
    itemConfig18.Name = "Mosswitch Hat";
    itemConfig18.Description = "Moss? MOSS? Moss.";
    itemConfig18.CraftingStation = CraftingStations.Workbench;
    itemConfig18.MinStationLevel = 2;
    itemConfig18.AddRequirement(new RequirementConfig { Item = "Root", Amount = 10, AmountPerLevel = 5 });
    itemConfig18.AddRequirement(new RequirementConfig { Item = "Ooze", Amount = 2, AmountPerLevel = 1 });
    itemConfig18.AddRequirement(new RequirementConfig { Item = "TurnipSeeds", Amount = 12, AmountPerLevel = 6 });
    // TrophyAbomination has both Amount and AmountPerLevel set to 1, so one trophy goes into the
    // craft and the same item is charged again on upgrades.
    itemConfig18.AddRequirement(new RequirementConfig { Item = "TrophyAbomination", Amount = 1, AmountPerLevel = 1 });
    ItemManager.Instance.AddItem(new CustomItem(MosswitchHat, false, itemConfig18));

    // Load the armour piece and clone them into the game
    var BarkeepShirt = clothesBundle.LoadAsset<GameObject>("BarkeepShirt");

    // Create and add custom chest
    var itemConfig19 = new ItemConfig();
    itemConfig19.Name = "Barkeeper Tunic";
    itemConfig19.Description = "Oh, the stories I could tell you... but buy a drink first.";
    itemConfig19.CraftingStation = CraftingStations.Workbench;
    // MinStationLevel 1 places the barkeeper set and the fancy shirts at an unupgraded workbench,
    // the lowest station level any recipe here asks for.
    itemConfig19.MinStationLevel = 1;
    // Every ingredient in the barkeeper recipes has AmountPerLevel 1, so upgrades add the same
    // small cost across DeerHide, Flint and Resin.
    itemConfig19.AddRequirement(new RequirementConfig { Item = "DeerHide", Amount = 3, AmountPerLevel = 1 });
    itemConfig19.AddRequirement(new RequirementConfig { Item = "Flint", Amount = 1, AmountPerLevel = 1 });
    itemConfig19.AddRequirement(new RequirementConfig { Item = "Resin", Amount = 1, AmountPerLevel = 1 });
    ItemManager.Instance.AddItem(new CustomItem(BarkeepShirt, false, itemConfig19));

    var BarkeepPants = clothesBundle.LoadAsset<GameObject>("BarkeepPants");

    // The pants config matches the tunic apart from its text, so the two recipes need to be edited
    // together to stay alike.
    var itemConfig20 = new ItemConfig();
    itemConfig20.Name = "Barkeeper Pants";
    itemConfig20.Description = "Stained with mead.";
    itemConfig20.CraftingStation = CraftingStations.Workbench;
    itemConfig20.MinStationLevel = 1;
    itemConfig20.AddRequirement(new RequirementConfig { Item = "DeerHide", Amount = 3, AmountPerLevel = 1 });
    itemConfig20.AddRequirement(new RequirementConfig { Item = "Flint", Amount = 1, AmountPerLevel = 1 });
    itemConfig20.AddRequirement(new RequirementConfig { Item = "Resin", Amount = 1, AmountPerLevel = 1 });
    ItemManager.Instance.AddItem(new CustomItem(BarkeepPants, false, itemConfig20));

    var DoubletGreen = clothesBundle.LoadAsset<GameObject>("DoubletGreen");

    // Create and add custom chest
    var itemConfig21 = new ItemConfig();
    itemConfig21.Name = "Fancy Green Shirt";
    itemConfig21.Description = "Green as grass.";
    itemConfig21.CraftingStation = CraftingStations.Workbench;
    itemConfig21.MinStationLevel = 1;
    itemConfig21.AddRequirement(new RequirementConfig { Item = "DeerHide", Amount = 3, AmountPerLevel = 1 });
    // The six fancy shirts share 3 DeerHide and 1 WolfPelt. The remaining line sets the colour
    // ingredient, which is Guck for the green shirt.
    itemConfig21.AddRequirement(new RequirementConfig { Item = "Guck", Amount = 1, AmountPerLevel = 1 });
    itemConfig21.AddRequirement(new RequirementConfig { Item = "WolfPelt", Amount = 1, AmountPerLevel = 1 });
    ItemManager.Instance.AddItem(new CustomItem(DoubletGreen, false, itemConfig21));

    var DoubletRed = clothesBundle.LoadAsset<GameObject>("DoubletRed");

    // Create and add custom chest
    var itemConfig22 = new ItemConfig();
    itemConfig22.Name = "Fancy Red Shirt";
    itemConfig22.Description = "Red as blood";
    itemConfig22.CraftingStation = CraftingStations.Workbench;
    itemConfig22.MinStationLevel = 1;
    itemConfig22.AddRequirement(new RequirementConfig { Item = "DeerHide", Amount = 3, AmountPerLevel = 1 });
    itemConfig22.AddRequirement(new RequirementConfig { Item = "Bloodbag", Amount = 1, AmountPerLevel = 1 });
    itemConfig22.AddRequirement(new RequirementConfig { Item = "WolfPelt", Amount = 1, AmountPerLevel = 1 });
    ItemManager.Instance.AddItem(new CustomItem(DoubletRed, false, itemConfig22));

    var DoubletOrange = clothesBundle.LoadAsset<GameObject>("DoubletOrange");

    // Create and add custom chest
    var itemConfig23 = new ItemConfig();
    itemConfig23.Name = "Fancy Orange Shirt";
    itemConfig23.Description = "Orange as well the cloudberries that might taste like an orange.";
    itemConfig23.CraftingStation = CraftingStations.Workbench;
    itemConfig23.MinStationLevel = 1;
    itemConfig23.AddRequirement(new RequirementConfig { Item = "DeerHide", Amount = 3, AmountPerLevel = 1 });
    itemConfig23.AddRequirement(new RequirementConfig { Item = "Cloudberry", Amount = 1, AmountPerLevel = 1 });
    itemConfig23.AddRequirement(new RequirementConfig { Item = "WolfPelt", Amount = 1, AmountPerLevel = 1 });
    ItemManager.Instance.AddItem(new CustomItem(DoubletOrange, false, itemConfig23));


    var DoubletYellow = clothesBundle.LoadAsset<GameObject>("DoubletYellow");

    // Create and add custom chest
    var itemConfig24 = new ItemConfig();
    itemConfig24.Name = "Fancy Yellow Shirt";
    itemConfig24.Description = "Yellow as the sun.";
    itemConfig24.CraftingStation = CraftingStations.Workbench;
    itemConfig24.MinStationLevel = 1;
    itemConfig24.AddRequirement(new RequirementConfig { Item = "DeerHide", Amount = 3, AmountPerLevel = 1 });
    itemConfig24.AddRequirement(new RequirementConfig { Item = "Dandelion", Amount = 1, AmountPerLevel = 1 });
    itemConfig24.AddRequirement(new RequirementConfig { Item = "WolfPelt", Amount = 1, AmountPerLevel = 1 });
    ItemManager.Instance.AddItem(new CustomItem(DoubletYellow, false, itemConfig24));

    var DoubletBlue = clothesBundle.LoadAsset<GameObject>("DoubletBlue");

    // Create and add custom chest
    var itemConfig25 = new ItemConfig();
    itemConfig25.Name = "Fancy Blue Shirt";
    itemConfig25.Description = "Blue as water.";
    itemConfig25.CraftingStation = CraftingStations.Workbench;
    itemConfig25.MinStationLevel = 1;
    itemConfig25.AddRequirement(new RequirementConfig { Item = "DeerHide", Amount = 3, AmountPerLevel = 1 });
    itemConfig25.AddRequirement(new RequirementConfig { Item = "Blueberries", Amount = 1, AmountPerLevel = 1 });
    itemConfig25.AddRequirement(new RequirementConfig { Item = "WolfPelt", Amount = 1, AmountPerLevel = 1 });
    ItemManager.Instance.AddItem(new CustomItem(DoubletBlue, false, itemConfig25));

    var DoubletPurple = clothesBundle.LoadAsset<GameObject>("DoubletPurple");

    // Create and add custom chest
    var itemConfig26 = new ItemConfig();
    itemConfig26.Name = "Fancy Purple Shirt";
    itemConfig26.Description = "A lovely shade of purple.";
    itemConfig26.CraftingStation = CraftingStations.Workbench;
    itemConfig26.MinStationLevel = 1;
    itemConfig26.AddRequirement(new RequirementConfig { Item = "DeerHide", Amount = 3, AmountPerLevel = 1 });
    // Purple is the only shirt with two colour ingredients, blueberries and raspberries, so it has
    // four requirements instead of three.
    itemConfig26.AddRequirement(new RequirementConfig { Item = "Blueberries", Amount = 1, AmountPerLevel = 1 });
    itemConfig26.AddRequirement(new RequirementConfig { Item = "Raspberry", Amount = 1, AmountPerLevel = 1 });
    itemConfig26.AddRequirement(new RequirementConfig { Item = "WolfPelt", Amount = 1, AmountPerLevel = 1 });
    ItemManager.Instance.AddItem(new CustomItem(DoubletPurple, false, itemConfig26));

    var JuteScarfRed = clothesBundle.LoadAsset<GameObject>("JuteScarfRed");

    // Create and add custom scarf
    var itemConfig27 = new ItemConfig();
    itemConfig27.Name = "Red Jute Scarf";
    itemConfig27.Description = "A snug scarf of stitched mountain jute.";
    itemConfig27.CraftingStation = CraftingStations.Workbench;
    itemConfig27.MinStationLevel = 2;
    // Scarves need a level 2 workbench: 7 jute to craft with AmountPerLevel 3, plus 2 wolf pelts
    // with AmountPerLevel 1.
    itemConfig27.AddRequirement(new RequirementConfig { Item = "JuteRed", Amount = 7, AmountPerLevel = 3 });
    itemConfig27.AddRequirement(new RequirementConfig { Item = "WolfPelt", Amount = 2, AmountPerLevel = 1 });
    ItemManager.Instance.AddItem(new CustomItem(JuteScarfRed, false, itemConfig27));

    var JuteScarfBlue = clothesBundle.LoadAsset<GameObject>("JuteScarfBlue");

    // Create and add custom scarf
    var itemConfig28 = new ItemConfig();
    itemConfig28.Name = "Blue Jute Scarf";
    itemConfig28.Description = "A snug scarf of stitched jute. It eminates a magical aura.";
    itemConfig28.CraftingStation = CraftingStations.Workbench;
    itemConfig28.MinStationLevel = 2;
    itemConfig28.AddRequirement(new RequirementConfig { Item = "JuteBlue", Amount = 7, AmountPerLevel = 3 });
    itemConfig28.AddRequirement(new RequirementConfig { Item = "WolfPelt", Amount = 2, AmountPerLevel = 1 });
    ItemManager.Instance.AddItem(new CustomItem(JuteScarfBlue, false, itemConfig28));

    // Load the hat assets and clone them into the game / Cat Ears
    var CatEars = clothesBundle.LoadAsset<GameObject>("CatEars");

    // Create and add custom hats
    var itemConfig29 = new ItemConfig();
    // No station, level or requirements are set for the cat ears, so this config supplies only the
    // displayed name and description.
    itemConfig29.Name = "Cat Ears";
    itemConfig29.Description = "Me - wow";
    ItemManager.Instance.AddItem(new CustomItem(CatEars, false, itemConfig29));

    // The variable and asset names differ here. LoadAsset looks up DemonHorns1 in the bundle, so
    // renaming the prefab inside the bundle means changing this string, not the variable.
    var DemonHorns = clothesBundle.LoadAsset<GameObject>("DemonHorns1");

    // Create and add custom hats
    var itemConfig30 = new ItemConfig();
    itemConfig30.Name = "Demon Horns";
    itemConfig30.Description = "These eyes; windows to the ninth circle of hell.";
    ItemManager.Instance.AddItem(new CustomItem(DemonHorns, false, itemConfig30));

    // Load the cape assets and clone them into the game / Capes
    var CapeFlame = clothesBundle.LoadAsset<GameObject>("CapeFlame");

    // Create and add custom capes
    var itemConfig31 = new ItemConfig();
    itemConfig31.Name = "Flame Cape";
    itemConfig31.Description = "The fire follows those with it in their hearts.";
    itemConfig31.CraftingStation = CraftingStations.Forge;
    itemConfig31.MinStationLevel = 2;
    // Flametal 5 with AmountPerLevel 2 and LinenThread 25 with AmountPerLevel 8, at a level 2
    // forge.
    itemConfig31.AddRequirement(new RequirementConfig { Item = "Flametal", Amount = 5, AmountPerLevel = 2 });
    itemConfig31.AddRequirement(new RequirementConfig { Item = "LinenThread", Amount = 25, AmountPerLevel = 8 });
    ItemManager.Instance.AddItem(new CustomItem(CapeFlame, false, itemConfig31));

    // Load the Eyepatch assets and clone them into the game
    var EyepatchR = clothesBundle.LoadAsset<GameObject>("eyepatchR");

    // Create and add custom eyepatches
    var itemConfig32 = new ItemConfig();
    itemConfig32.Name = "Eyepatch (Right)";
    itemConfig32.Description = "For those the right eye, or I suppose it could also be the wrong eye.";
    itemConfig32.CraftingStation = CraftingStations.Workbench;
    itemConfig32.MinStationLevel = 1;
    // AmountPerLevel 0 makes the stone a first-craft cost only, so upgrades charge leather scraps
    // alone, with AmountPerLevel 3.
    itemConfig32.AddRequirement(new RequirementConfig { Item = "Stone", Amount = 1, AmountPerLevel = 0 });
    itemConfig32.AddRequirement(new RequirementConfig { Item = "LeatherScraps", Amount = 4, AmountPerLevel = 3 });
    ItemManager.Instance.AddItem(new CustomItem(EyepatchR, false, itemConfig32));

    // The left patch repeats the right patch's recipe; only the asset name and text differ.
    var EyepatchL = clothesBundle.LoadAsset<GameObject>("eyepatchL");

    // Create and add custom eyepatches
    var itemConfig33 = new ItemConfig();
    itemConfig33.Name = "Eyepatch (Left)";
    itemConfig33.Description = "One could say you... left it behind.";
    itemConfig33.CraftingStation = CraftingStations.Workbench;
    itemConfig33.MinStationLevel = 1;
    itemConfig33.AddRequirement(new RequirementConfig { Item = "Stone", Amount = 1, AmountPerLevel = 0 });
    itemConfig33.AddRequirement(new RequirementConfig { Item = "LeatherScraps", Amount = 4, AmountPerLevel = 3 });
    ItemManager.Instance.AddItem(new CustomItem(EyepatchL, false, itemConfig33));

    // Load the shoulderpads assets from the bundle
    var ShoulderCapeRedJute = clothesBundle.LoadAsset<GameObject>("ShoulderCapeRedJute");

    // Create and add custom shoulder capes
    var itemConfig34 = new ItemConfig();
    itemConfig34.Name = "Red Jute Shoulder Cape";
    itemConfig34.Description = "Mountainous swag, go forth with thy woven drip.";
    itemConfig34.CraftingStation = CraftingStations.Workbench;
    itemConfig34.MinStationLevel = 2;
    // Shoulder capes take 8 jute with AmountPerLevel 2 and 6 stone with AmountPerLevel 3. Red
    // pairs with obsidian and blue with black marble.
    itemConfig34.AddRequirement(new RequirementConfig { Item = "JuteRed", Amount = 8, AmountPerLevel = 2 });
    itemConfig34.AddRequirement(new RequirementConfig { Item = "Obsidian", Amount = 6, AmountPerLevel = 3 });
    ItemManager.Instance.AddItem(new CustomItem(ShoulderCapeRedJute, false, itemConfig34));
    // Loaded straight after the red cape is added, and uses the same recipe shape in the other
    // colour.
    var ShoulderCapeBlueJute = clothesBundle.LoadAsset<GameObject>("ShoulderCapeBlueJute");

    // Create and add custom shoulder capes
    var itemConfig35 = new ItemConfig();
    itemConfig35.Name = "Blue Jute Shoulder Cape";
    itemConfig35.Description = "Misty swag, go forth with thy woven drip.";
    itemConfig35.CraftingStation = CraftingStations.Workbench;
    itemConfig35.MinStationLevel = 2;
    itemConfig35.AddRequirement(new RequirementConfig { Item = "JuteBlue", Amount = 8, AmountPerLevel = 2 });
    itemConfig35.AddRequirement(new RequirementConfig { Item = "BlackMarble", Amount = 6, AmountPerLevel = 3 });
    ItemManager.Instance.AddItem(new CustomItem(ShoulderCapeBlueJute, false, itemConfig35));

    // Load the armour pieces needed for the hounskull set
    var HoundChest = clothesBundle.LoadAsset<GameObject>("HoundChest");

    // Create and add custom chestpiece
    var itemConfig36 = new ItemConfig();
    itemConfig36.Name = "Hound Knight's Chestplate";
    itemConfig36.Description = "The tarnished bronze chainmail glistens in the forest light...";
    itemConfig36.CraftingStation = CraftingStations.Forge;
    itemConfig36.MinStationLevel = 2;
    // The chest and boots share the cost 7 Bronze, 2 Copper, 3 DeerHide and 4 GreydwarfEye. The
    // helm takes one less of each of the first three.
    itemConfig36.AddRequirement(new RequirementConfig { Item = "Bronze", Amount = 7, AmountPerLevel = 3 });
    itemConfig36.AddRequirement(new RequirementConfig { Item = "Copper", Amount = 2, AmountPerLevel = 1 });
    itemConfig36.AddRequirement(new RequirementConfig { Item = "DeerHide", Amount = 3, AmountPerLevel = 1 });
    itemConfig36.AddRequirement(new RequirementConfig { Item = "GreydwarfEye", Amount = 4, AmountPerLevel = 3 });
    ItemManager.Instance.AddItem(new CustomItem(HoundChest, false, itemConfig36));

    var HounskullHelm = clothesBundle.LoadAsset<GameObject>("HounskullHelm");

    // Create and add custom helmets
    var itemConfig37 = new ItemConfig();
    itemConfig37.Name = "Hounskull Helm";
    itemConfig37.Description = "The hound's head marks the hardship to come.";
    itemConfig37.CraftingStation = CraftingStations.Forge;
    itemConfig37.MinStationLevel = 2;
    itemConfig37.AddRequirement(new RequirementConfig { Item = "Bronze", Amount = 6, AmountPerLevel = 3 });
    itemConfig37.AddRequirement(new RequirementConfig { Item = "Copper", Amount = 1, AmountPerLevel = 1 });
    itemConfig37.AddRequirement(new RequirementConfig { Item = "DeerHide", Amount = 2, AmountPerLevel = 1 });
    itemConfig37.AddRequirement(new RequirementConfig { Item = "GreydwarfEye", Amount = 4, AmountPerLevel = 3 });
    ItemManager.Instance.AddItem(new CustomItem(HounskullHelm, false, itemConfig37));

    var HounskullLegs = clothesBundle.LoadAsset<GameObject>("HounskullLegs");

    // Create and add custom boots
    var itemConfig38 = new ItemConfig();
    itemConfig38.Name = "Hound Knight's Boots";
    itemConfig38.Description = "Footsteps that march to an omen's beat.";
    itemConfig38.CraftingStation = CraftingStations.Forge;
    itemConfig38.MinStationLevel = 2;
    itemConfig38.AddRequirement(new RequirementConfig { Item = "Bronze", Amount = 7, AmountPerLevel = 3 });
    itemConfig38.AddRequirement(new RequirementConfig { Item = "Copper", Amount = 2, AmountPerLevel = 1 });
    itemConfig38.AddRequirement(new RequirementConfig { Item = "DeerHide", Amount = 3, AmountPerLevel = 1 });
    itemConfig38.AddRequirement(new RequirementConfig { Item = "GreydwarfEye", Amount = 4, AmountPerLevel = 3 });
    ItemManager.Instance.AddItem(new CustomItem(HounskullLegs, false, itemConfig38));

    // Load the Weapon Assets and Clone Them into the game
var axeJotunBaneNoParticle = weaponsBundle.LoadAsset<GameObject>("axeJotunBaneNoParticle");

    // Create and add custom axes
    var axeJotunBaneNoParticleItem = new ItemConfig
    {
        Name = "Jotun Bane (No Particles)",
    };
    // The weapons get only a Name: no description, station or requirements are given, so anything
    // not set in this config is left as the prefab defines it.
    ItemManager.Instance.AddItem(new CustomItem(axeJotunBaneNoParticle, false, axeJotunBaneNoParticleItem));

    // Each weapon block reads from weaponsBundle, and its object initializer sets the same single
    // field as the axe above.
    var battleaxeCrystalNoParticle = weaponsBundle.LoadAsset<GameObject>("battleaxeCrystalNoParticle");
    var battleaxeCrystalNoParticleItem = new ItemConfig
    {
        Name = "Crystal Battleaxe (No Particles)",
    };
    ItemManager.Instance.AddItem(new CustomItem(battleaxeCrystalNoParticle, false, battleaxeCrystalNoParticleItem));

    var frostnerNoParticle = weaponsBundle.LoadAsset<GameObject>("frostnerNoParticle");
    var frostnerNoParticleItem = new ItemConfig
    {
        Name = "Frostner (No Particles)",
    };
    ItemManager.Instance.AddItem(new CustomItem(frostnerNoParticle, false, frostnerNoParticleItem));

    var draugrFangBowNoParticle = weaponsBundle.LoadAsset<GameObject>("draugrFangBowNoParticle");
    var draugrFangBowNoParticleItem = new ItemConfig
    {
        Name = "Draugr Fang (No Particles)",
    };
    ItemManager.Instance.AddItem(new CustomItem(draugrFangBowNoParticle, false, draugrFangBowNoParticleItem));



    // Harmony patching
    Assembly assembly = Assembly.GetExecutingAssembly();
    // PatchAll scans this assembly for classes marked with Harmony patch attributes and applies
    // each one under the ModGUID id. It runs after every AddItem call, as the last step of Awake.
    _harmony.PatchAll(assembly);
}
    }
}
