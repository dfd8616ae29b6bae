using Xunit;

namespace Scan.Tests
{
    [CollectionDefinition("standin", DisableParallelization = true)]
    public class StandInCollection
    {
    }
}
