using System;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Commissioning.DataModel.EngpXml.Interfaces.Parameters;
using Zallevia.Commissioning.DataModel.EngpXml.Interfaces.Parameters.TransientAssociationVarParameter;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientMethodVarParameter;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientParameter;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.RecordTable
{
    /// <summary>
    /// One record of the motion record table; TransitionCount must stay within TransitionMaxCount,
    /// and Clone(int?) gives a copy that can carry a new RecordTableId.
    /// </summary>
    public interface IRecordSet : INotifyPropertyChanged, IDisposable, ICloneable
    {
        /// <summary>
        /// Gets a value indicating whether this instance is unknown record set type.
        /// </summary>
        bool IsUnknownRecordSetType { get; }

        /// <summary>
        /// Gets the method parameter list.
        /// </summary>
        IReadOnlyList<ITransientMethodParameter> MethodParameterList { get; }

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
        /// Gets the record index parameter.
        /// </summary>
        /// <value>
        /// The record index parameter.
        /// </value>
        ITransientParameter RecordIndexParameter { get; }

        /// <summary>
        /// Gets the record description parameter.
        /// </summary>
        /// <value>
        /// The record description parameter.
        /// </value>
        ITransientParameter RecordDescriptionParameter { get; }

        /// <summary>
        /// Gets the record comment parameter.
        /// </summary>
        /// <value>
        /// The record comment parameter.
        /// </value>
        ITransientParameter RecordCommentParameter { get; }

        /// <summary>
        /// Gets the record index.
        /// </summary>
        /// <value>
        /// The record index.
        /// </value>
        int RecordTableId { get; }

        /// <summary>
        /// Gets the record set definition.
        /// </summary>
        /// <value>
        /// The record set definition.
        /// </value>
        IRecordSetDefinition RecordSetDefinition { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is record set id duplicated.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is record set id duplicate; otherwise, <c>false</c>.
        /// </value>
        bool IsRecordSetIdDuplicate { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is the activte record in motion.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is the activte record in motion; otherwise, <c>false</c>.
        /// </value>
        bool IsActiveRecordSet { get; set; }

        /// <summary>
        /// Gets or sets the record table notifier.
        /// </summary>
        /// <value>
        /// The record table notifier.
        /// </value>
        IRecordTableNotifier RecordTableNotifier { get; set; }

        /// <summary>
        /// Gets the transitions.
        /// </summary>
        /// <value>
        /// The transitions.
        /// </value>
        IEnumerable<ITransition> Transitions { get; }

        /// <summary>
        /// Gets the number of transitions.
        /// </summary>
        /// <value>
        /// The transition count.
        /// </value>
        uint TransitionCount { get; }

        /// <summary>
        /// Gets the maximum allowed transitions.
        /// </summary>
        /// <value>
        /// The transition maximum count.
        /// </value>
        uint TransitionMaxCount { get; }

        /// <summary>
        /// Gets the target transitions.
        /// </summary>
        /// <value>
        /// The target transition count.
        /// </value>
        IEnumerable<ITransition> TargetTransitions { get; }

        /// <summary>
        /// Gets the number of target transitions.
        /// </summary>
        /// <value>
        /// The target transition count.
        /// </value>
        uint TargetTransitionCount { get; }

        /// <summary>
        /// Gets the selected RecordSet EnumEntry.
        /// </summary>
        EnumEntry RecordSetEnumEntry { get; }

        /// <summary>
        /// Gets a value indicating whether only in highest priority definition.
        /// </summary>
        bool IsOnlyInHighestPriorityDefinition { get; set; }

        /// <summary>
        /// Gets a value indicating whether not in highest priority definition.
        /// </summary>
        bool IsNotInHighestPriorityDefinition { get; set; }
        /// <summary>
        /// Clone the record set.
        /// </summary>
        /// <param name="newRecordTableId">The new record table identifier.</param>
        /// <returns></returns>
        object Clone(int? newRecordTableId);
    }
}
