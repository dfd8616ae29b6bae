using System;
using System.IO;
using System.Linq;
using Xunit;
using Zallevia.ToolData.Contract;
using Zallevia.ToolSuite.Core.Data;

namespace SuitePrograms.Tests
{
    /// <summary>
    /// Tool data the suite keeps in memory or in a cache file: every reader of a data set gets its own stream over the one copy.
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

        [Fact]
        public void DataSetsServeSeveralOpenReadersTheWholeContent()
        {
            var content = Enumerable.Range(0, 150000).Select(i => (byte)(i * 7)).ToArray();
            var memoryDataSet = new MemoryDataSet("plc", "binary", Guid.NewGuid(), DataScope.Component, new MemoryStream(content));
            var fileDataSet = new FileCacheDataSet("plc", "binary", Guid.NewGuid(), DataScope.Component, new MemoryStream(content));
            try
            {
                foreach (IDataSet dataSet in new IDataSet[] { memoryDataSet, fileDataSet })
                {
                    // The first reader is still open, part way through, while the second one reads.
                    using (var first = dataSet.CreateDataStream())
                    {
                        var head = new byte[1000];
                        Assert.Equal(head.Length, first.Read(head, 0, head.Length));

                        using (var second = dataSet.CreateDataStream())
                        using (var copy = new MemoryStream())
                        {
                            second.CopyTo(copy);
                            Assert.Equal(content, copy.ToArray());
                        }

                        using (var rest = new MemoryStream())
                        {
                            first.CopyTo(rest);
                            Assert.Equal(content.Skip(head.Length).ToArray(), rest.ToArray());
                        }
                    }
                }
            }
            finally
            {
                fileDataSet.Dispose();
            }
        }
    }
}
