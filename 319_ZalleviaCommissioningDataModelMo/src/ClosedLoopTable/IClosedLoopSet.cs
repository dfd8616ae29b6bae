using System;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientParameter;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ClosedLoopTable
{
    /// <summary>
    /// Interface for <c>ClosedLoopSet</c>.
    /// </summary>
    public interface IClosedLoopSet : System.ComponentModel.INotifyPropertyChanged, ICloneable
    {
        /// <summary>
        /// Gets or sets a value indicating whether the linear axis or rotary axis specific ClosedLoop parameters is used.
        /// </summary>
        bool IsAxisLinear { get; set; }

        /// <summary>
        /// Gets the ID of the ClosedLoopSet.
        /// </summary>
        uint Id { get; }

        /// <summary>
        /// Gets the <c>KppContainer</c>.
        /// </summary>
        ITransientParameter KppContainer { get; }

        /// <summary>
        /// Gets the <c>KpvContainer</c>.
        /// </summary>
        ITransientParameter KpvContainer { get; }

        /// <summary>
        /// Gets the <c>KivContainer</c>.
        /// </summary>
        ITransientParameter KivContainer { get; }

        /// <summary>
        /// Gets the <c>TnClosedLoopSetVelocityContainer</c>.
        /// </summary>
        ITransientParameter TnClosedLoopSetVelocityContainer { get; }

        /// <summary>
        /// Gets the <c>KpqContainer</c>.
        /// </summary>
        ITransientParameter KpqContainer { get; }

        /// <summary>
        /// Gets the <c>KiqContainer</c>.
        /// </summary>
        ITransientParameter KiqContainer { get; }

        /// <summary>
        /// Gets the <c>KpdContainer</c>.
        /// </summary>
        ITransientParameter KpdContainer { get; }

        /// <summary>
        /// Gets the <c>KidContainer</c>.
        /// </summary>
        ITransientParameter KidContainer { get; }

        /// <summary>
        /// Gets the <c>LoadInertiaContainer</c>.
        /// </summary>
        ITransientParameter LoadInertiaContainer { get; }

        /// <summary>
        /// Gets the <c>TimeConstantVelocityFilterContainer</c>.
        /// </summary>
        ITransientParameter TimeConstantVelocityFilterContainer { get; }

        /// <summary>
        /// Gets the <c>ClosedLoopStatusContainer</c>.
        /// </summary>
        ITransientParameter ClosedLoopStatusContainer { get; }

        /// <summary>
        /// Gets the <c>ApplicationMassContainer</c>.
        /// </summary>
        ITransientParameter ApplicationMassContainer { get; }
    }
}
