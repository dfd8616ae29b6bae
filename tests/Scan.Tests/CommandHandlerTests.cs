using System.Collections.Generic;
using System.Linq;
using Xunit;
using Zallevia.Scan;

namespace Scan.Tests
{
    /// <summary>
    /// Part 154: the commands the CommandHandler builds for a selection.
    /// </summary>
    public class CommandHandlerTests
    {
        [Fact]
        public void Without_a_service_provider_the_standard_commands_are_built_with_their_images()
        {
            var commands = new CommandHandler(null, false).GetCommands(new List<ScanInformationVar>()).SelectMany(g => g.Commands).ToList();

            Assert.Equal(new[] { "CopyIPAddresses", "ActionSetResetFavorite" }, commands.Select(c => c.CommandToExecute));
            Assert.All(commands, c => Assert.Equal(16, c.Image16x16.Width));
        }
    }
}
