using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using System.ComponentModel;

namespace Zallevia.Tool.Drives.Interfaces.Logic.RecordTable
{
    /// <summary>
    /// Contract for one selectable parameter slot inside a record set or transition, used when
    /// instance counts are unknown.
    /// </summary>
    public interface IParameterAddressSelector : INotifyPropertyChanged
    {
        ParameterAddressSelectorInfo ParameterAddressSelectorInfo { get; }

        /// <summary>
        /// Attention:
        /// Parameter needs to be resolved BEFORE calling the setter.
        /// Otherwise the setter will throw an execption and the resulting XML will be wrong.
        /// This is DESIGN! The reason is:
        /// Only the client can realy decide on whether a parameter (specified by a ParameterAddressSelector instance) is missing or not because:
        /// 1) only the device knows instances count and ranges of component indexers.
        /// 2) this is different from unit layer to unit layer.
        /// </summary>
        IToolParameter SelectedParameter { get; set; }

        /// <summary>
        /// Name and Description label the slot in the UI.
        /// </summary>
        string Name { get; }
        string Description { get; }
    }
}
