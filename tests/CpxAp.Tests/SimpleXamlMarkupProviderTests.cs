using System.IO;
using System.Text;
using Xunit;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Bootstrapper;
using Zallevia.Plugin.CPX_AP.Common;

namespace CpxAp.Tests
{
    public class SimpleXamlMarkupProviderTests
    {
        [Fact]
        public void TheFallbackMarkupIsReturnedForEveryRequest()
        {
            var fallback = new FileWrapper(new FileWrapperInfo("CPX-AP-I_Generic_Standard.xaml"),
                new MemoryStream(Encoding.UTF8.GetBytes("<Canvas />")));
            var provider = new SimpleXamlMarkupProvider(null, new[] { fallback }, new CatalogItemData2[0]);

            Assert.True(provider.TryGetXamlMarkup("CPX-AP-I", "CPX-AP-I-4DI-M8-3P", out var first));
            Assert.True(provider.TryGetXamlMarkup("CPX-AP-I", "CPX-AP-I-8DI-M8-3P", out var second));

            Assert.Equal("<Canvas />", first);
            Assert.Equal("<Canvas />", second);
        }
    }
}
