using Xunit;

namespace CyteRel.Plugins.Furniture.ProfileCutting.Tests
{
    public class ProfileCuttingTests
    {
        /// <summary>A drawing without profiles (objects carrying a profile record): the tool ends at once, with no
        /// dialog, and leaves the drawing as it was. Profiles are made by the profile tool of 035, not yet in the build.</summary>
        [Fact]
        public void WithoutProfiles_TheToolEndsWithoutADialog()
        {
            string o = CadHost.Script.Run("add rect 0 0 600 400\ntool Furniture.ProfileCutting\nend");
            Assert.DoesNotContain("! ", o);
            Assert.DoesNotContain("dialog", o);
            Assert.Contains("drawing: 1 objects", o);
        }
    }
}
