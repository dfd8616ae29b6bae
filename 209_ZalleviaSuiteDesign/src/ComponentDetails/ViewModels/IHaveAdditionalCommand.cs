using System;
using System.Collections.Generic;

namespace Zallevia.Suite.Design.ComponentDetails.ViewModels
{
    /// <summary>
    /// Implemented by components that add their own command buttons to the function host. The host
    /// needs GoToInitFunction to show them together with the standard functions.
    /// </summary>
    public interface IHaveAdditionalCommand
    {
        /// <summary>
        /// A list holding all the <c>CommandButtonSettings</c> (respectively <c>ToolButtons</c>) which shall be added to a component's function host.
        /// </summary>
        IList<CommandButtonSettingsBase> AdditionalCommands { get; }

        /// <summary>
        /// Returns a boolean if ... if the additonal commands are enabled or not. It defines if ALL additional commands are shown/hidden but if this
        /// is set to true, the commands can be enabled/disabled individually.
        /// </summary>
        bool Enabled { get; }

        /// <summary>
        /// This event is fired if the <c>AdditionalCommmands</c> property or any of it's items change.
        /// </summary>
        event EventHandler<AdditionalCommandsChangedEventArgs> AdditionalCommandsChanged;

        /// <summary>
        /// This event is fired if an <c>AdditionalCommand</c> gets enabled/disabled.
        /// </summary>
        event EventHandler<EnabledChangedEventArgs> AdditionalCommandEnabledChanged;
    }
}
