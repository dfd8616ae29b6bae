using Xunit;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// The suite's command line as App.OnStartup reads it: isolation, development deployment, CODESYS window, file to
    /// open, file to import and the global debug timer.
    /// </summary>
    public class CommandLineParserTests
    {
        [Fact]
        public void ParsesTheSixArgumentsTheSuiteStartsWith()
        {
            var parser = new CommandLineParser();

            Assert.True(parser.Parse(new[]
            {
                "-isolation", "AppDomain", "/DevDeploy", "-opencodesys", "-open=\"C:\\p\\plant.zsp\"",
                "-import", "XPD!C:\\in\\a.xpd!plant", "-startglobaldebugtimer", "-verbose",
            }));

            var args = parser.CommandLineArguments;
            Assert.Equal(IsolationType.AppDomain, args.IsolationType);
            Assert.True(args.DevDeploy);
            Assert.True(args.OpenCodesys);
            Assert.Equal("C:\\p\\plant.zsp", args.FileToOpen);
            Assert.Equal("XPD!C:\\in\\a.xpd!plant", args.FileToImport);
            Assert.True(args.StartGlobalDebugTimer);
            Assert.Equal(new[] { "-verbose" }, parser.UnknownCommandLineArguments);
        }

        [Fact]
        public void DefaultsAndPlainFileWithoutSwitches()
        {
            var parser = new CommandLineParser();

            Assert.True(parser.Parse(new[] { "plant.zsp" }));

            Assert.Equal(IsolationType.Process64, parser.CommandLineArguments.IsolationType);
            Assert.False(parser.CommandLineArguments.DevDeploy);
            Assert.Equal("plant.zsp", parser.CommandLineArguments.FileToOpen);
        }

        [Theory]
        [InlineData("-isolation", "Sandbox")]
        [InlineData("-isolation", "42")]
        [InlineData("-open", null)]
        public void RefusesAMissingValueOrAnUnknownIsolation(string name, string value)
        {
            var parser = new CommandLineParser();

            Assert.False(parser.Parse(value == null ? new[] { name } : new[] { name, value }));
        }

        [Fact]
        public void ASwitchInThePlaceOfAValueIsAMissingValueAndStaysASwitch()
        {
            var parser = new CommandLineParser();

            Assert.False(parser.Parse(new[] { "-open", "-devdeploy" }));

            Assert.Null(parser.CommandLineArguments.FileToOpen);
            Assert.True(parser.CommandLineArguments.DevDeploy);
        }
    }
}
