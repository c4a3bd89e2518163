/*
 * Checks that NoahProperties returns the same version objects it was given and keeps each blob
 * limit, nulls included, on the property matching its constructor position.
 */
using Privevex.Noah.JournalModule.Business;
using Xunit;

namespace Privevex.Noah.JournalModule.Tests
{
    public class NoahPropertiesTests
    {
        [Fact]
        public void VersionsAndLimitsStandWhereTheyWereLoadedAndNullElsewhere()
        {
            NoahProperties.NoahVersion client = new NoahProperties.NoahVersion(120, 4, 9, 1, "SP1");
            NoahProperties.NoahVersion server = new NoahProperties.NoahVersion(118, 4, 8, 0, "");

            // The four values after the client version fill the big, manufacturer, setup and small
            // limits in that order.
            NoahProperties properties = new NoahProperties(client, 1000, null, 300, null, true, server);

            Assert.Same(client, properties.ClientVersion);
            Assert.Same(server, properties.ServerVersion);
            Assert.Equal(new int?[] { 1000, null, 300, null }, new[] { properties.MaxBigBlobSize, properties.MaxManufacturerBlobSize, properties.MaxSetupBlobSize, properties.MaxSmallBlobSize });
            Assert.True(properties.ModulesCanSetPatient);
            // The NoahVersion constructor takes the build part first, then the major, minor and
            // private parts, then the patch.
            Assert.Equal(new object[] { 4, 9, 120, 1, "SP1" }, new object[] { client.FileMajorPart, client.FileMinorPart, client.FileBuildPart, client.FilePrivatePart, client.PatchVersion });
        }
    }
}
