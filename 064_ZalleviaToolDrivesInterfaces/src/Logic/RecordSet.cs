using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data.Associations;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary> The ParameterAddressSelector Info reflects a neccesary ParameterAssociation, where a parameter of a given recordset object needs to be selected. </summary>
    public interface IParameterAddressSelector : INotifyPropertyChanged
    {
        #region Public Properties

        /// <summary>
        /// Information about the association that this selector has to satisfy.
        /// </summary>
        ParameterAddressSelectorInfo ParameterAddressSelectorInfo { get; }

        /// <summary> The actual parameter that was selected by the user (or who knows who before..) </summary>
        IToolParameter SelectedParameter { get; set; }

        /// <summary> Name of this variable (this will be shown in UIs).  (This is not the parameter Name!) </summary>
        string Name { get; }

        /// <summary> Description of this variable. (This is not the parameter Description!) </summary>
        string Description { get; }

        #endregion Public Properties
    }

    /// <summary>  A view on a dataset that shall be exchanged with the device. The goal is to have a coherent view and not the CMMT-AS specific parameter loader approach (one slot at once) </summary>
    public interface IRecordSet : INotifyPropertyChanged
    {
        #region Public Properties

        /// <summary> Returns all loose parameters ("varvalue"s) that are referenced by this RecordSet. </summary>
        /// <remarks>
        /// It makes no sense to make this usable by the UI, because for example a lower/upper velocity limit of a move record set, contains no parameter info like range,
        /// reset flags, multiplier, factor element atributes... (one further move that is visible to the user), the owner has full control.
        /// </remarks>
        IReadOnlyList<IMethodVarValueContainer> MethodVarValueContainerList { get; }

        /// <summary>
        /// Values from associations that this record refers to.
        /// </summary>
        IReadOnlyList<IAssociationVarValueContainer> AssociationVarValueContainerList { get; }
        IReadOnlyList<IParameterAddressSelector> ParameterAddressSelectorList { get; }

        /// <summary>
        /// Holds the record index; compare IsRecordSetIdDuplicate.
        /// </summary>
        IConfigValueContainer RecordIndexContainer { get; }

        IInternalConfigValueContainer RecordDescriptionContainer { get; }

        /// <summary> The CMMT TableId of the RecordSet. for example the Record Table id of "absolute move" is 9, the Record Table (67) of wait is 1 (however we will create a type dependent enum for that) </summary>
        uint RecordTableId { get; }

        /// <summary> This public variable shows the type of the RecordSet (e.g. absolute move). </summary>
        EnumEntry RecordTypeEnumEntry { get; }

        /// <summary>
        /// True when the record type is not found in the known type enumeration.
        /// </summary>
        bool IsUnknownRecordSetType { get; }
        /// <summary>
        /// Set by IRecordTable.TagDuplicateRecordSetIndexes.
        /// </summary>
        bool IsRecordSetIdDuplicate { get; }
        /// <summary>
        /// Marks the record that the device is executing at the moment.
        /// </summary>
        bool IsActiveRecordSet { get; set; }

        /// <summary>
        /// Assigned by the owning table so that it hears about changes to this record.
        /// </summary>
        IRecordTableNotifier RecordTableNotifier { get; set; }

        /// <summary>
        /// Outgoing transitions; their number is limited by TransitionMaxCount.
        /// </summary>
        IEnumerable<ITransition> Transitions { get; }
        uint TransitionCount { get; }
        uint TransitionMaxCount { get; }

        /// <summary>
        /// Transitions that lead into this record.
        /// </summary>
        IEnumerable<ITransition> TargetTransitions { get; }
        uint TargetTransitionCount { get; }

        /// <summary>
        /// indicates if the parameter record set is part of default configuration only
        /// </summary>
        bool IsOnlyPartOfDefault { get; set; }

        /// <summary>
        /// These flags mark which configurations the record belongs to.
        /// </summary>
        bool IsNotPartOfDefault { get; set; }

        bool IsNotPartOfOptional { get; set; }

        bool IsNotPartOfFirmware { get; set; }

        #endregion Public Properties

        #region
        /// <summary>
        /// Returns a copy, so the table can be edited without touching this instance.
        /// </summary>
        IRecordSet Clone();
        #endregion
    }
}
