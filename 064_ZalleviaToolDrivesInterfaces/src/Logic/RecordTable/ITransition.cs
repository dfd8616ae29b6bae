/*
 * Describes one transition row: a type entry, index, next-index, time and description value
 * containers, its association values, and selectors for parameters of components whose instance
 * count is unknown. It raises PropertyChanged and holds a settable notifier for its table. It
 * carries four flags on which parameter sets it belongs to, and Clone returns another ITransition.
 */
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.Tool.Drives.Interfaces.Logic.RecordTable
{
    public interface ITransition : INotifyPropertyChanged
    {
        bool IsUnknownRecordTransitionType { get; }

        IReadOnlyList<IAssociationVarValueContainer> TransitionVarValueContainerList { get; }

        /// <summary>
        /// is used to select parameters fir edit access for components that has unknown instances count because no model is set.
        /// </summary>
        IReadOnlyList<IParameterAddressSelector> ParameterAddressSelectorList { get; }

        IConfigValueContainer TransitionIndexContainer { get; }
        IConfigValueContainer TransitionNextIndexContainer { get; }
        IConfigValueContainer TransitionTimeContainer { get; }
        IInternalConfigValueContainer TransitionDescriptionContainer { get; }
        uint TransitionTableId { get; }
        EnumEntry TransitionTypeEnumEntry { get; }

        ITransitionTableNotifier TransitionTableNotifier { get; set; }

        bool IsOnlyPartOfDefault { get; set; }
        bool IsNotPartOfDefault { get; set; }
        bool IsNotPartOfOptional { get; set; }
        bool IsNotPartOfFirmware { get; set; }

        ITransition Clone();
    }
}
