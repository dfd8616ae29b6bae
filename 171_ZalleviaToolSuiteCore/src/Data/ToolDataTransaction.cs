/*
 * Collects data sets to persist and identifiers to delete in two lists. AddDataSet and
 * RemoveDataSet throw ObjectDisposedException after disposal, and disposal empties both lists.
 */
using System;
using System.Collections.Generic;
using Zallevia.ToolData.Contract;

namespace Zallevia.ToolSuite.Core.Data
{
  /// <summary>
  /// Implementation of the ITransaction interface.
  /// </summary>
  public class ToolDataTransaction : ITransaction
  {
    #region Fields

    /// <summary>
    /// Set only by Dispose(bool). It blocks further adds and removes and makes a repeated Dispose
    /// do nothing.
    /// </summary>
    private bool _disposed;
    #endregion

    public List<IDataSet> DataSetsToPersist { get; } = new List<IDataSet>();
    public List<IDataSetIdentifier> DataSetsToDelete { get; } = new List<IDataSetIdentifier>();
    public void AddDataSet(IDataSet dataSet)
    {
      if (_disposed)
      {
        throw new ObjectDisposedException(null, "Transaction is no longer available.");
      }
      DataSetsToPersist.Add(dataSet);
    }

    public void RemoveDataSet(IDataSetIdentifier identifier)
    {
      if (_disposed)
      {
        throw new ObjectDisposedException(null, "Transaction is no longer available.");
      }
      DataSetsToDelete.Add(identifier);
    }
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }
    protected virtual void Dispose(bool disposing)
    {
      if (_disposed)
      {
        return;
      }
      // The queued entries are dropped here, so they must be read from the lists before the
      // transaction is disposed.
      DataSetsToPersist.Clear();
      DataSetsToDelete.Clear();
      _disposed = true;
    }
  }
}
