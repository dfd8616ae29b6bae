using System.Collections.Generic;
using System.Linq;
using Xunit;
using Xunit.Abstractions;

[assembly: TestCollectionOrderer("CpxAp.Tests.ToolManagementLast", "CpxAp.Tests")]

namespace CpxAp.Tests
{
    /// <summary>
    /// Runs the test that starts the tools through the tool management (BootstrapperTests) after all others: under Mono
    /// (6.8) the test host crashed in later tests after the tools' application domains were unloaded (SIGSEGV/SIGABRT in the
    /// runtime), also with a tool that only answers for its services; alone or last it runs clean.
    /// </summary>
    public sealed class ToolManagementLast : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> testCollections) =>
            testCollections.OrderBy(c => c.DisplayName.Contains(nameof(BootstrapperTests)));
    }
}
