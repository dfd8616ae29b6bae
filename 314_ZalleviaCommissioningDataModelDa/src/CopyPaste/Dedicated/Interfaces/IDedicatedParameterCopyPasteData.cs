using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces
{
    /// <summary>
    /// Holds the deserialzed data of a single parameter in a ParameterListData
    /// </summary>
    public interface IDedicatedParameterCopyPasteData
    {
        /// <summary>
        /// Address text used to find the matching parameter again when the data is applied. An
        /// invalid or unknown address is ignored and not treated as a failure.
        /// </summary>
        string ParameterID { get; set; }
        string Name { get; set; }

        /// <summary>
        /// UiValueText is for display only; Value is the text that gets parsed back, using the
        /// list's decimal separator.
        /// </summary>
        string UiValueText { get; set; }
        string Value { get; set; }
        string DataType { get; set; }

        string GroupName { get; set; }

        /// <summary>
        /// Quantity and unit are nullable because parameters without a physical unit carry neither.
        /// </summary>
        uint? QuantityId { get; set; }

        string UiUnitText { get; set; }
        uint? UnitId { get; set; }

        /// <summary>
        /// Gets the parameter class from device desriptions if available, otherwise depending on the Value
        /// </summary>
        IDataTypeDefinition GetDataTypeFromDataModel(IDataModel dataModel, IParameter dataModelParameter = null);
    }
}
