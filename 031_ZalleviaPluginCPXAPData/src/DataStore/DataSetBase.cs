/*
 * Abstract base for IDataSet. Either constructor sets the identifying values once, taken from
 * explicit arguments or copied from an IDataSetIdentifier. Metadata is always empty.
 * CreateDataStream checks IsDisposed from DisposableBase before handing off to the subclass's
 * DoCreateDataStream.
 */
using System;
using System.Collections.Generic;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.ToolData.Contract;
using System.IO;

namespace Zallevia.Plugin.CPX_AP.Data.DataStore;

public abstract class DataSetBase : DisposableBase, IDataSet
{
    /// <summary>
    /// Reached through CreateDataStream, which has already checked disposal, so overrides need not
    /// repeat that check.
    /// </summary>
    protected abstract Stream DoCreateDataStream();

    protected DataSetBase(string identifier, string dataType, Guid targetGuid, DataScope dataScope)
    {
        Identifier = identifier;
        DataType = dataType;
        TargetGuid = targetGuid;
        DataScope = dataScope;
        // Metadata has no setter, so this empty array is its value for the object's whole life in
        // both constructors.
        Metadata = Array.Empty<KeyValuePair<string, string>>();
    }

    protected DataSetBase(IDataSetIdentifier source)
    {
        Identifier = source.Identifier;
        DataType = source.DataType;
        TargetGuid = source.TargetGuid;
        DataScope = source.DataScope;
        Metadata = Array.Empty<KeyValuePair<string, string>>();
    }

    public string Identifier { get; }
    public string DataType { get; }
    public Guid TargetGuid { get; }
    public DataScope DataScope { get; }

    public Stream CreateDataStream()
    {
        // After disposal, callers get an InvalidOperationException instead of a stream.
        if (IsDisposed)
        {
            throw new InvalidOperationException("Unable to create data stream of disposed object");
        }

        return DoCreateDataStream();
    }

    public IEnumerable<KeyValuePair<string, string>> Metadata { get; }
}
