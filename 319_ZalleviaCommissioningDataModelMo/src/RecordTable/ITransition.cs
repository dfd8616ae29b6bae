using System;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Commissioning.DataModel.EngpXml.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.EngpXml.Interfaces.Parameters.TransientAssociationVarParameter;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientParameter;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.RecordTable
{
    /// <summary>
    /// One entry of the transition table linking a record to a next index, with an optional time;
    /// ShowTimeParameter tells whether the time applies.
    /// </summary>
    public interface ITransition : INotifyPropertyChanged, IDisposable, ICloneable
    {
        /// <summary>
        /// Gets a value indicating whether this instance is unknown record transition type.
        /// </summary>
        bool IsUnknownRecordTransitionType { get; }

        /// <summary>
        /// Gets the association parameter list.
        /// </summary>
        /// <value>
        /// The association parameter list.
        /// </value>
        IReadOnlyList<ITransientAssociationParameter> AssociationParameterList { get; }

        /// <summary>
        /// Gets the parameter address selector list.
        /// </summary>
        /// <value>
        /// The parameter address selector list.
        /// </value>
        IReadOnlyList<IParameterAddressSelector> ParameterAddressSelectorList { get; }

        /// <summary>
        /// Gets the transition index parameter.
        /// </summary>
        /// <value>
        /// The transition index parameter.
        /// </value>
        ITransientParameter TransitionIndexParameter { get; }

        /// <summary>
        /// Gets the transition next index parameter.
        /// </summary>
        /// <value>
        /// The transition next index parameter.
        /// </value>
        ITransientParameter TransitionNextIndexParameter { get; }

        /// <summary>
        /// Gets the transition time parameter.
        /// </summary>
        /// <value>
        /// The transition time parameter.
        /// </value>
        ITransientParameter TransitionTimeParameter { get; }

        /// <summary>
        /// Gets the transition description parameter.
        /// </summary>
        /// <value>
        /// The transition description parameter.
        /// </value>
        ITransientParameter TransitionDescriptionParameter { get; }

        /// <summary>
        /// Gets the transition index.
        /// </summary>
        /// <value>
        /// The transition index.
        /// </value>
        int TransitionTableId { get; }

        /// <summary>
        /// Gets the transition definition.
        /// </summary>
        /// <value>
        /// The transition definition.
        /// </value>
        IRecordSetTransitionDefinition RecordSetTransitionDefinition { get; }

        /// <summary>
        /// Gets or sets the record table notifier.
        /// </summary>
        /// <value>
        /// The record table notifier.
        /// </value>
        ITransitionTableNotifier TransitionTableNotifier { get; set; }

        /// <summary>
        /// Gets a value indicating whether [show time parameter].
        /// </summary>
        bool ShowTimeParameter { get; }

        /// <summary>
        /// Gets a value indicating whether only in highest priority definition.
        /// </summary>
        bool IsOnlyInHighestPriorityDefinition { get; set; }

        /// <summary>
        /// Gets a value indicating whether not in highest priority definition.
        /// </summary>
        bool IsNotInHighestPriorityDefinition { get; set; }
    }
}
