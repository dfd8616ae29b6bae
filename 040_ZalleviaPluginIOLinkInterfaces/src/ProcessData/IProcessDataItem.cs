using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;

namespace Zallevia.Plugin.IOLink.Interfaces.ProcessData
{
    /// <summary>
    /// An item of a process data.
    /// </summary>
    public interface IProcessDataItem
    {
        /// <summary>
        /// Gets the process data item definition.
        /// </summary>
        IProcessDataItemDefinition ProcessDataItemDefinition { get; }

        /// <summary>
        /// Gets process data current parameter value.
        /// </summary>
        ITransientProcessDataParameter CurrentParameter { get; }

        /// <summary>
        /// Gets process data prepared parameter value.
        /// </summary>
        ITransientProcessDataParameter PreparedParameter { get; }

        /// <summary>
        /// Gets the bit offset.
        /// </summary>
        uint BitOffset { get; }

        /// <summary>
        /// Gets the data type definition.
        /// </summary>
        IDataTypeDefinition DataTypeDefinition { get; }
    }
}
