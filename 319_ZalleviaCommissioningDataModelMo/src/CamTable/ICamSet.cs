using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientParameter;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.CamTable
{
    /// <summary>
    /// Interface for either <c>ICamSet</c> and <c>IActiveCamSet</c>
    /// </summary>
    public interface ICamSet : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets the <c>ICamTableNotifier</c>
        /// </summary>
        ICamTableNotifier CamTableNotifier { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the camSet only exists in the highest priority definition.
        /// In this case the camSet gets removed from the Cam Tables when the highest priority definition changes.
        /// </summary>
        bool IsOnlyInHighestPriorityDefinition { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the camSet is from a lower priority definition.
        /// </summary>
        bool IsNotInHighestPriorityDefinition { get; set; }

        /// <summary>
        /// Gets the cam table row id.
        /// </summary>
        ushort CamTableRowId { get; }

        /// <summary>
        /// Gets the definition of the specific cam set.
        /// </summary>
        CamSetDefinition CamSetDefinition { get; }

        /// <summary>
        /// Gets the list of parameters related to this instance.
        /// </summary>
        IEnumerable<ITransientParameter> TransientParameterList { get; }

        /// <summary>
        /// Gets the enum entry which belongs to the profile characteristics of this instance.
        /// </summary>
        EnumEntry CamCharacteristicsEnumEntry { get; }
    }
}
