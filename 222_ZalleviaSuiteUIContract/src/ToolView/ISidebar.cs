using System;
using System.ComponentModel;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    /// <summary>
    /// Interface that describes a sidebar.
    /// </summary>
#warning Do not use anymore. Use the enhanced interface ISidebar2 instead.
#pragma warning disable CS1591 // G not mark Obsolete attribute because this is a interface that cannot be changed directly
    public interface ISidebar : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Is also used as sidebar identifier (must be unique in environment of IContextService).
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// The name in language of the host. Every user can change the language of the host by itself.
        /// Make sure to load the name using the current culture.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Icon definition.
        /// </summary>
        string IconKey { get; }

        /// <summary>
        /// Tool tip used for <see cref="CpuDevicesList.AvailableSidebars"/>, if more than one
        /// sidebar is available on the left or right side. The tool tip is shown, if the sidebars
        /// map to the same <see cref="IconKey"/> as another sidebar in the current context. If no
        /// sidebars maps to the same icon key, no tooltip will be shown.
        /// </summary>
        string ToolTip { get; }

        /// <summary>
        /// Gets a value indicating whether visible content is available.
        /// </summary>
        bool IsVisible { get; }

        /// <summary>
        /// Gets the ViewReference of sidebar content.
        /// </summary>
        ViewReference Content { get; }
    }
#pragma warning restore CS1591

    /// <summary>
    /// Interface that describes a sidebar.
    /// </summary>
    public interface ISidebar2 : ISidebar
    {
        /// <summary>
        /// Gets the ViewReference of the optional sidebar header content.
        /// </summary>
        ViewReference ContentHeader { get; }
    }
}
