using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>
    /// One transition between records, with its index, next index and time values.
    /// </summary>
    public interface ITransition : INotifyPropertyChanged
    {
        #region Public Properties

        /// <summary> Returns all loose parameters ("varvalue"s) that are referenced by this Transition. </summary>
        /// <remarks>
        /// It makes no sense to make this usable by the UI, because for example a lower/upper velocity limit of a move record set, contains no parameter info like range,
        /// reset flags, multiplier, factor element atributes... (one further move that is visible to the user), the owner has full control.
        /// </remarks>
        IReadOnlyList<IAssociationVarValueContainer> TransitionVarValueContainerList { get; }

        /// <summary>
        /// Parameters that have to be selected for this transition.
        /// </summary>
        IReadOnlyList<IParameterAddressSelector> ParameterAddressSelectorList { get; }

        /// <summary>
        /// Index of this transition.
        /// </summary>
        IConfigValueContainer TransitionIndexContainer { get; }

        /// <summary>
        /// Index of the record this transition leads to.
        /// </summary>
        IConfigValueContainer TransitionNextIndexContainer { get; }

        /// <summary>
        /// Time value of the transition.
        /// </summary>
        IConfigValueContainer TransitionTimeContainer { get; }

        /// <summary>
        /// Text description, internal to the tool.
        /// </summary>
        IInternalConfigValueContainer TransitionDescriptionContainer { get; }

        /// <summary> The CMMT TableId of the Transition. for example the transition table id of condition change = 0x2301/12 </summary>
        uint TransitionTableId { get; }

        /// <summary> This public variable shows the Type of the Transition - for example a move with start condition followed by a move without further arguments... </summary>
        EnumEntry TransitionTypeEnumEntry { get; }
        /// <summary>
        /// True when the transition type is not found in the known type enumeration.
        /// </summary>
        bool IsUnknownRecordTransitionType { get; }

        /// <summary>
        /// Assigned by the owning table so that it hears about changes to this transition.
        /// </summary>
        ITransitionTableNotifier TransitionTableNotifier { get; set; }

        /// <summary>
        /// indicates if the transition is part of default configuration only
        /// </summary>
        bool IsOnlyPartOfDefault { get; set; }

        /// <summary>
        /// These flags mark which configurations the transition belongs to.
        /// </summary>
        bool IsNotPartOfDefault { get; set; }

        bool IsNotPartOfOptional { get; set; }

        bool IsNotPartOfFirmware { get; set; }

        #endregion Public Properties

        #region
        /// <summary>
        /// Returns a copy, so the table can be edited without touching this instance.
        /// </summary>
        ITransition Clone();
        #endregion
    }
}
