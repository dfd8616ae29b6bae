using System;
using System.Collections.Generic;
using Xunit;
using Zallevia.Plugin.IOLink.Interfaces;
using Zallevia.ProductDefinition.IoddHandling.Addresses;

namespace IoLink.Tests
{
    /// <summary>040: VersionInfo as a key, where equal records must hash alike.</summary>
    public class VersionInfoTests
    {
        [Fact]
        public void EqualVersionsWithTheirOwnVariantListsAreOneEntryInASet()
        {
            var date = new DateTime(2024, 5, 1);
            var first = new VersionInfo(date, "V1.2", new List<IoddVariantAddress> { new IoddVariantAddress("42") });
            var second = new VersionInfo(date, "V1.2", new List<IoddVariantAddress> { new IoddVariantAddress("42") });

            var versions = new HashSet<VersionInfo> { first, second };

            Assert.Single(versions);
        }
    }
}
