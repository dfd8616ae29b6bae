using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.ToolData.Contract;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Data
{
  /// <summary>
  /// In memory cacheable <see cref="DataSetBase"/>.
  /// </summary>
  [Serializable]
  public class MemoryCacheDataSet : DataSetBase
  {
    #region Ctor

    /// <summary>
    /// Holds the cached bytes as a chunk list plus the logical length, so the data is read once
    /// from the source stream and each data stream created later reads from this copy.
    /// </summary>
    private (List<byte[]> chunks, long length) _localData;

    /// <summary>
    /// Initializes a new instance of the <see cref="MemoryCacheDataSet"/> class.
    /// </summary>
    /// <param name="identifier">The identifier.</param>
    /// <param name="dataType">Type of the data.</param>
    /// <param name="targetGuid">The target unique identifier.</param>
    /// <param name="dataScope">The data scope.</param>
    /// <param name="dataStream">The data stream.</param>
    public MemoryCacheDataSet(string identifier, string dataType, Guid targetGuid, DataScope dataScope, Stream dataStream)
      : base(identifier, dataType, targetGuid, dataScope, null)
    {
      // The base receives null metadata here; only the copy constructor carries metadata over from
      // a source data set.
      _localData = GetData(dataStream);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="MemoryCacheDataSet"/> class.
    /// </summary>
    /// <param name="source">The source data set.</param>
    public MemoryCacheDataSet(IDataSet source)
      : base(source.Identifier, source.DataType, source.TargetGuid, source.DataScope, source.Metadata)
    {
      // The source stream is only needed while copying and is disposed right after, so the source
      // may be disposed once construction returns.
      using (var dataStream = source.CreateDataStream())
      {
        _localData = GetData(dataStream);
      }
    }
    #endregion

    protected override Stream DoCreateDataStream()
    {
      // Each call returns a new stream over the same chunks, so several readers can each keep
      // their own position.
      return new SegmentedMemoryStream(_localData.chunks, _localData.length);
    }

    /// <summary>
    /// Releases the unmanaged resources used by the <see cref="MemoryCacheDataSet" /> and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
      // No contract to be fulfilled by this implementation.
      _localData = (new List<byte[]>(), 0);
      // The cache is replaced with an empty chunk list before the base disposes, so a stream
      // created afterwards reads zero bytes.
      base.Dispose(disposing);
    }

    #region Helper

    /// <summary>
    /// Gets the data of the stream.
    /// </summary>
    /// <param name="data">The stream to get the data from.</param>
    /// <returns>The cached data from the stream.</returns>
    private static (List<byte[]> chunks, long length) GetData(Stream data)
    {
      // Chunks are 65536 bytes; a 100000 byte source takes two chunks with a length of 100000.
      var oStream = new SegmentedMemoryStream(65536);
      // A null stream gives an empty cache of length 0 instead of an exception.
      if (data != null)
      {
        // The copy starts from the beginning no matter where the caller left the stream, so the
        // stream must be seekable.
        data.Position = 0;
        data.CopyTo(oStream);
        oStream.Position = 0;
      }
      return oStream.GetBuffer();
    }
    #endregion
  }
}
