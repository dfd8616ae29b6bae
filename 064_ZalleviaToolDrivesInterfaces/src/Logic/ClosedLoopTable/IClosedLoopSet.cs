/*
 * Exposes one closed-loop set, keyed by a read-only uint Id, as a group of value containers, with
 * changes raised through INotifyPropertyChanged. Each controller value has a live container and an
 * Edit counterpart, and application mass has both as well.
 */
using System.ComponentModel;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.Logic.ClosedLoopTable
{
    public interface IClosedLoopSet : INotifyPropertyChanged
    {
        uint Id { get; }

        IConfigValueContainer KppContainer { get; }
        IConfigValueContainer KpvContainer { get; }
        IConfigValueContainer KivContainer { get; }
        /// <summary>
        /// The Tn values use IInternalConfigValueContainer rather than IConfigValueContainer. They
        /// have two live variants, one for the set and one for the active value, but only one edit
        /// container.
        /// </summary>
        IInternalConfigValueContainer TnClosedLoopSetVelocityContainer { get; }
        IInternalConfigValueContainer TnActiveVelocityContainer { get; }
        IConfigValueContainer KpqContainer { get; }
        IConfigValueContainer KiqContainer { get; }
        IConfigValueContainer KpdContainer { get; }
        IConfigValueContainer KidContainer { get; }
        IConfigValueContainer LoadInertiaContainer { get; }
        IConfigValueContainer TimeConstantVelocityFilterContainer { get; }


        IConfigValueContainer KppEditContainer { get; }
        IConfigValueContainer KpvEditContainer { get; }
        IConfigValueContainer KivEditContainer { get; }
        IInternalConfigValueContainer TnEditVelocityContainer { get; }
        /// <summary>
        /// This status container sits among the edit containers but has no live counterpart.
        /// </summary>
        IInternalConfigValueContainer ClosedLoopStatusCountiner { get; }
        IConfigValueContainer KpqEditContainer { get; }
        IConfigValueContainer KiqEditContainer { get; }
        IConfigValueContainer KpdEditContainer { get; }
        IConfigValueContainer KidEditContainer { get; }
        IConfigValueContainer LoadInertiaEditContainer { get; }
        IConfigValueContainer TimeConstantVelocityFilterEditContainer { get; }

        IConfigValueContainer ApplicationMassContainer { get; }
        IConfigValueContainer ApplicationMassEditContainer { get; }
    }
}
