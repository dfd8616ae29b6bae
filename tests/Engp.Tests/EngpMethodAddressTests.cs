using System.Collections.Generic;
using Zallevia.Engp.Parser.Interface;
using Xunit;

namespace Engp.Tests
{
    public class EngpMethodAddressTests
    {
        [Fact]
        public void DefaultAddressCanBeUsedAsSetKey()
        {
            var addresses = new HashSet<EngpMethodAddress> { default(EngpMethodAddress) };

            Assert.Contains(default(EngpMethodAddress), addresses);
        }
    }
}
