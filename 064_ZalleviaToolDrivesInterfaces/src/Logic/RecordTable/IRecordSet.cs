using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.Tool.Drives.Interfaces.Logic.RecordTable
{
    /// <summary>
    /// Attention:
    /// Clone() always assumes that the all properties of the cloned object become invalid.
    /// So in fact Clone() behaivs like ResetRecordSetId() but it a new record set and copies the values.
    /// This ensures that after cloning the consitency check will be performed.
    /// The reason of this behaivor is that the only source of truth of IRecordSet.RecordTableId is the RecordTableId which is in the the record set XML.
    /// So after Clone() the RecordTableId has to be read form instance (updated) and NOT from the XML which will have another value.
    /// </summary>
    public interface IRecordSet : INotifyPropertyChanged
    {
        /// <summary>
        /// True when the record type read from the XML matches no known enum entry.
        /// </summary>
        bool IsUnknownRecordSetType { get; }

        IReadOnlyList<IMethodVarValueContainer> MethodVarValueContainerList { get; }

        IReadOnlyList<IAssociationVarValueContainer> AssociationVarValueContainerList { get; }

        /// <summary>
        /// is used to select parameters fir edit access for components that has unknown instances count because no model is set.
        /// </summary>
        IReadOnlyList<IParameterAddressSelector> ParameterAddressSelectorList { get; }

        IConfigValueContainer RecordIndexContainer { get; }

        IInternalConfigValueContainer RecordDescriptionContainer { get; }

        /// <summary>
        /// Identity of the set inside the table, read from the instance, because after Clone() the
        /// XML holds a different value.
        /// </summary>
        uint RecordTableId { get; }

        EnumEntry RecordTypeEnumEntry { get; }

        /// <summary>
        /// Set when another record set uses the same configured index.
        /// </summary>
        bool IsRecordSetIdDuplicate { get; }

        /// <summary>
        /// Marks it as the record set that is to be executed.
        /// </summary>
        bool IsActiveRecordSet { get; set; }

        IRecordTableNotifier RecordTableNotifier { get; set; }
        IEnumerable<ITransition> Transitions { get; }
        uint TransitionCount { get; }
        /// <summary>
        /// Upper bound for TransitionCount.
        /// </summary>
        uint TransitionMaxCount { get; }

        /// <summary>
        /// Transitions that CAN be reached from any other state (of the state machine) -> the state machine can go into this state from any other state.
        /// </summary>
        IEnumerable<ITransition> TargetTransitions { get; }

        uint TargetTransitionCount { get; }

        /// <summary>
        /// The four Part flags decide in which export variants (default, optional, firmware) this
        /// set is included.
        /// </summary>
        bool IsOnlyPartOfDefault { get; set; }
        bool IsNotPartOfDefault { get; set; }
        bool IsNotPartOfOptional { get; set; }
        bool IsNotPartOfFirmware { get; set; }

        /// <summary>
        /// Returns a new set with copied values whose properties count as invalid, so the
        /// consistency check runs again.
        /// </summary>
        IRecordSet Clone();
    }
}
