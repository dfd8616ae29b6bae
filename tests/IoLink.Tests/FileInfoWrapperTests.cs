using System;
using System.IO;
using Xunit;
using Zallevia.Common.Contract.IO;
using Zallevia.FunctionTool.IOLinkServices.IO;

namespace IoLink.Tests
{
    public class FileInfoWrapperTests
    {
        [Fact]
        public void WritingShorterContentLeavesNothingOfTheOldBehind()
        {
            using (var rootService = new IoddRepositoryTests.RootService())
            {
                var file = rootService.GetRootDirectory("IO-Link").CreateFile("repository.json");

                IOExtensions.Save(file, new byte[] { 1, 2, 3, 4 });
                IOExtensions.Save(file, new byte[] { 5 });

                Assert.Equal(new byte[] { 5 }, File.ReadAllBytes(Path.Combine(rootService.Root, "IO-Link", "repository.json")));
            }
        }
    }
}
