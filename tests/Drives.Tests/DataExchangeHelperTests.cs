using System;
using System.IO;
using Xunit;
using Zallevia.Tool.Drives.UIBase.Helpers;

namespace Drives.Tests
{
    /// <summary>
    /// 067: the helper that writes a file exchanged with the drive.
    /// </summary>
    public class DataExchangeHelperTests
    {
        [Fact]
        public void WritingIntoAMissingFolderFailsForTheCaller()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "data.bin");

            Assert.ThrowsAny<IOException>(() => DataExchangeHelper.WriteFile(new byte[] { 1, 2, 3 }, path));
            Assert.False(File.Exists(path));
        }
    }
}
