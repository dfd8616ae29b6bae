using Zallevia.Commissioning.Common.Interfaces.Messenger;
using System;
using System.ComponentModel;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Logic
{
    /// <summary>Interface for the plugin tool options manager</summary>
    public interface IToolOptionsManager : IManager, INeedMessenger, IDisposable, INotifyPropertyChanged
    {
        /// <summary>Gets or sets a value indicating whether this instance is debug mode enabled.</summary>
        bool IsDebugModeEnabled { get; set; }

        /// <summary>Gets or sets the is expert diagnosis enabled.</summary>
        bool IsExpertDiagnosisEnabled { get; set; }
    }
}
