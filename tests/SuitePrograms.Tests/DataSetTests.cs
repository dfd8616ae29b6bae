using System;
using System.IO;
using System.Linq;
using Xunit;
using Zallevia.ToolData.Contract;
using Zallevia.ToolSuite.Core.Data;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// Tool data the suite keeps in memory: every reader of a cached data set gets its own stream over the one copy.
    /// </summary>
    public class DataSetTests
    {
        [Fact]
        public void CachedDataSetServesEveryReaderTheWholeContent()
        {
            // More than two segments of the cache.
            var content = Enumerable.Range(0, 150000).Select(i => (byte)(i * 7)).ToArray();
            var dataSet = new MemoryCacheDataSet("plc", "binary", Guid.NewGuid(), DataScope.Component, new MemoryStream(content));

            using (var first = dataSet.CreateDataStream())
            {
                first.ReadByte();
            }

            using (var second = dataSet.CreateDataStream())
            using (var copy = new MemoryStream())
            {
                second.CopyTo(copy);
                Assert.Equal(content, copy.ToArray());
            }
        }
    }
}
