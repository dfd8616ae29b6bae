using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.ToolData.Contract;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Data
{
    /// <summary>
    /// Data set that keeps a private in-memory copy of the data and hands out read-only views of
    /// it.
    /// </summary>
    public class MemoryDataSet : DataSetBase
    {
        #region Fields

        private readonly Stream _localData;

        #endregion

        #region Construction and destruction

        public MemoryDataSet(string identifier, string dataType, Guid targetGuid, DataScope dataScope, Stream data)
            : base(identifier, dataType, targetGuid, dataScope)
        {
            _localData = CreateStream(data);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MemoryDataSet"/> class.
        /// </summary>
        /// <param name="source">
        /// The source data set - not null.
        /// </param>
        public MemoryDataSet(IDataSet source)
            : base(source)
        {
            using (var data = source.CreateDataStream())
            {
                _localData = CreateStream(data);
            }
        }

        #endregion

        #region Methods

        /// <inheritdoc />
        protected override Stream DoCreateDataStream()
        {
            // Every view gets its own copy of the data, so views do not share a position.
            lock (_localData)
            {
                return new ReadOnlyStream(CreateStream(_localData));
            }
        }

        private static Stream CreateStream(Stream data)
        {
            // Segments of 65536 bytes hold the copy in pieces rather than one contiguous buffer.
            var memory = new SegmentedMemoryStream(65536);
            // A null input gives an empty data set instead of an exception.
            if (data != null)
            {
                // Rewinds the input so the whole stream is copied, and then rewinds the copy so it
                // reads from the start.
                data.Position = 0;
                data.CopyTo(memory);
                memory.Position = 0;
            }
            return memory;
        }

        #endregion
    }
}
