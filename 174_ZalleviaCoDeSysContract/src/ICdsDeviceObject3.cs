using Zallevia.Common.Contract;
using Zallevia.CoDeSys.Contract.Parameter;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// The CDS device instance.
    /// </summary>
    public interface ICdsDeviceObject3 : ICdsDeviceObject2
    {
        /// <summary>
        /// Gets or sets a value indicating whether this instance is disable.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is disable; otherwise, <c>false</c>.
        /// </value>
        bool Disable { get; set; }

        /// <summary>
        /// Gets a value indicating whether [inherited disable].
        /// </summary>
        /// <value>
        /// <c>true</c> if [inherited disable]; otherwise, <c>false</c>.
        /// </value>
        bool InheritedDisable { get; }

        /// <summary>
        /// Occurs when the [disable value] changed.
        /// </summary>
        IEventSource<ICdsDeviceObject3, bool> DisableChanged { get; }
    }
}
