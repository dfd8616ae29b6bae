using System;
using System.IO;
using Zallevia.ToolData.Contract;
using Zallevia.ToolSuite.Core.ProjectManagement.Resources;

namespace Zallevia.ToolSuite.Core.Data
{
  /// <summary>
  /// Special CacheableDataSet used when importing data as resource (only solution).
  /// </summary>
  /// <remarks>Do not use this class directly, use ResourceElement.CreateCacheableDataSet() instead.</remarks>
  internal sealed class ResourceDataSet : DataSetBase
  {
    #region Fields

    /// <summary>
    /// Source of every stream this data set hands out.
    /// </summary>
    private readonly ResourceElement _resource;
    /// <summary>
    /// Specialized DataStream of the ResourceDataSet. Must not be shared or used in any other class.
    /// </summary>
    private Stream _dataStream;
    #endregion

    /// <summary>
    /// The resource's key is the identifier and its metadata the data set's; the stream is opened at once, so a
    /// missing resource file shows here.
    /// </summary>
    public ResourceDataSet(ResourceElement resource, string dataType, Guid targetGuid, DataScope dataScope)
      : base(resource.Key, dataType, targetGuid, dataScope, resource.Metadata)
    {
      _resource = resource;
      _dataStream = resource.CreateDataStream();
    }

    /// <summary>
    /// see MemoryCacheDataSet.DoCreateDataStream
    /// </summary>
    /// <returns>The datastream</returns>
    protected override Stream DoCreateDataStream()
    {
      // One stream is cached and reused; a new one is opened only when none exists yet or the
      // cached one can no longer be read, for example after a caller closed it.
      if (_dataStream == null || !_dataStream.CanRead)
      {
        _dataStream = _resource.CreateDataStream();
      }
      else if (_dataStream.CanSeek)
      {
        _dataStream.Position = 0;
      }
      return _dataStream;
    }

    /// <summary>
    /// Releases the unmanaged resources used by the <see cref="ResourceDataSet" /> and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
      // Closes the cached stream even if a caller still holds it, since the same instance was
      // handed out.
      if (this._dataStream != null)
      {
        this._dataStream.Close();
        this._dataStream = null;
      }
      base.Dispose(disposing);
    }
  }
}
