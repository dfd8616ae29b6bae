/*
 * Exposes one process data item to the UI: its definition's name, description, data type name and
 * zero-based channel id, plus wrappers for its current and prepared parameters. The prepared
 * wrapper is linked to the current wrapper and starts locked when the prepared parameter cannot be
 * forced.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Plugin.IOLink.Interfaces.ProcessData;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;

namespace Zallevia.Plugin.IOLink.UI.Pages.ViewModels;

public class ProcessDataItemWrapper : ObservableBase
{
    private readonly IProcessDataItem _processDataItem;

    public ProcessDataItemWrapper(IProcessDataItem processDataItem)
    {
        _processDataItem = processDataItem;
        CurrentParameterWrapper = new(_processDataItem.CurrentParameter,null);
        // The lock state is taken from IsForcable only here. Later changes need SetLocked on the
        // prepared wrapper.
        PreparedParameterWrapper = new LockableTransientProcessDataParameterWrapper(_processDataItem.PreparedParameter, !processDataItem.PreparedParameter.IsForcable, CurrentParameterWrapper);
    }

    public IProcessDataItemDefinition ProcessDataItemDefinition => _processDataItem.ProcessDataItemDefinition;

    public IDataTypeDefinition DataTypeDefinition => ProcessDataItemDefinition.DataTypeDefinition;
    /// <summary>
    /// For enum types, shows the name of the enum's underlying entry data type rather than the
    /// enum's own name.
    /// </summary>
    public string DataType => 
        DataTypeDefinition is IEnumDataTypeDefinition enumDataTypeDefinition 
        ? enumDataTypeDefinition.EnumEntryBaseDataTypeDefinition.Name.Value 
        : DataTypeDefinition.Name.Value;

    public string Name => ProcessDataItemDefinition.Name.Value;
    public string Description => ProcessDataItemDefinition.Description.Value;

    /// <summary>
    /// The address Id segment is one-based, so subtracting one gives the channel; for example, Id 3
    /// gives channel 2. A null definition yields 0.
    /// </summary>
    public uint ChannelId => ProcessDataItemDefinition?.Address.GetSegmentAs<uint>(nameof(Zallevia.ProductDefinition.IoddHandling.Addresses.IoddProcessDataItemAddress.Id)) - 1 ?? 0;

    public TransientProcessDataParameterWrapper CurrentParameterWrapper { get; }
    public LockableTransientProcessDataParameterWrapper PreparedParameterWrapper { get; }
}
