using System;

namespace Arp.Services.SoftwareUpdate.Services.Internal
{
    /// <summary>
    /// Used to describe the general software-update behavior and requirements of a component.
    /// </summary>
    [Flags]
    public enum UpdateBehavior : uint
    {
        /// <summary>
        /// No behavior.
        /// </summary>
        None = 0u,

        /// <summary>
        /// Keeps configuration and non-volatile data. No other special behavior identifies this behavior type.
        /// </summary>
        KeepsParameters = 1u << 0,

        /// <summary>
        /// May disconnect (node can be disconnected from the WBM because of different IP address assigned).
        /// </summary>
        WillDisconnect = 1u << 1,

        /// <summary>
        /// Requires a power cycle.
        /// </summary>
        RequiresPowerCycle = 1u << 2,

        /// <summary>
        /// Will reboot (single reset type).
        /// </summary>
        WillReboot = 1u << 3,

        /// <summary>
        /// Needs a prepare for update operation.
        /// </summary>
        NeedsPreparation = 1u << 4
    }
}
