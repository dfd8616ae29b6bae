using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using Xunit;
using Zallevia.Common.Contract;

namespace Suite.Tests
{
    /// <summary>The common contract (207): localized strings and event sources.</summary>
    public class CommonContractTests
    {
        [Fact]
        public void AStringWhoseTranslationsWereAllDroppedEqualsOneWithoutTranslationsBothWays()
        {
            var dropped = new LocalizedString("Speed:~:de:");
            var plain = new LocalizedString("Speed");

            Assert.True(dropped.Equals(plain));
            Assert.True(plain.Equals(dropped));
            Assert.True(dropped.Equals(plain, StringComparison.OrdinalIgnoreCase));
            Assert.True(plain.Equals(dropped, StringComparison.OrdinalIgnoreCase));
        }

        [Fact]
        public void ATokenWhoseSideIsGoneIsReportedAsUnregistered()
        {
            var unregistered = new List<IEventToken<object, int>>();
            var source = new EventSource<object, int>(tokenUnregistered: unregistered.Add);
            var token = new EventToken<object, int>(source, (s, a) => throw new RemotingException("the plug-in's domain is gone"));

            source.Invoke(null, 1);

            Assert.Equal(0, source.TokenCount);
            Assert.Same(token, Assert.Single(unregistered));
        }
    }
}
