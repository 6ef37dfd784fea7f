using System.Linq;
using System.Reflection;
using BepInEx;
using Jotunn.Utils;
using Xunit;

namespace Fashionheim.Tests
{
    public class FashionheimPluginTests
    {
        [Fact]
        public void DeclaresItsIdentityToTheLoaderAndJotunn()
        {
            var plugin = typeof(FashionheimPlugin).GetCustomAttribute<BepInPluginAttribute>();
            Assert.Equal(("RenleTec.Fashionheim", "Fashionheim", "2.3.0"), (plugin.Guid, plugin.Name, plugin.Version));

            var dependencies = typeof(FashionheimPlugin).GetCustomAttributes<BepInDependencyAttribute>().Select(d => d.DependencyGuid);
            Assert.Equal(new[] { Jotunn.Main.ModGuid, "htd.sam" }.OrderBy(g => g), dependencies.OrderBy(g => g));

            var network = typeof(FashionheimPlugin).GetCustomAttribute<NetworkCompatibilityAttribute>();
            Assert.Equal(CompatibilityLevel.EveryoneMustHaveMod, network.EnforceModOnClients);
            Assert.Equal(VersionStrictness.Major, network.EnforceVersion);
        }
    }
}
