using System;
using System.ComponentModel;

namespace Zallevia.SuiteUI.Contract.ToolView
{
    /// <summary>
    /// Defines the appearance of the <see cref="IStatusBar"/>
    /// </summary>
    public enum StatusBarStyle
    {
        /// <summary>
        /// Empty status bar
        /// </summary>
        None,

        /// <summary>
        /// Default status bar with information icon
        /// </summary>
        Information,

        /// <summary>
        /// Status bar with warning icon
        /// </summary>
        Warning,

        /// <summary>
        /// Status bar with error icon
        /// </summary>
        Error,
        // Values the IO-Link logic (041) uses; their numbers are chosen because no file names them.
        Success,
    }

    /// <summary>
    /// Describes the status bar of the host
    /// </summary>
    public interface IStatusBar : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Gets the text shown inside the status bar of the host.
        /// </summary>
        string Text { get; }

        /// <summary>
        /// Gets the <see cref="IStatusBar"/> appearance
        /// </summary>
        StatusBarStyle StatusBarStyle { get; }
    }
}
