using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using System;
using System.ComponentModel;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Logic
{
    /// <summary>
    /// Defines a manager of the <see cref="ApPluginType"/> of the plugin.
    /// NOTE: This manager shall be obsolete as soon as all instance versions are distinct plugins with specific plugin-type as class attribute.
    /// </summary>
    public interface IPluginTypeManager : IManager, INeedMessenger, IDisposable, INotifyPropertyChanged
    {
        /// <summary>Gets the <see cref="ApPluginType" />.</summary>
        ApPluginType Type { get; }
    }
}
