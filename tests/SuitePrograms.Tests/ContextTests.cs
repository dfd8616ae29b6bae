using Xunit;
using Zallevia.ToolSuite;
using Zallevia.ToolSuite.FocusManager;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// The suite's (087) focus context, which the shortcut and focus moves copy before they read it.
    /// </summary>
    public class ContextTests
    {
        [Fact]
        public void AContextWithoutANavigationAddressCanBeCopied()
        {
            var context = new Context(new SystemInstances());

            var clone = context.Clone();

            Assert.Null(clone.NavigationUrl);
            Assert.Null(clone.Component);
        }
    }
}
