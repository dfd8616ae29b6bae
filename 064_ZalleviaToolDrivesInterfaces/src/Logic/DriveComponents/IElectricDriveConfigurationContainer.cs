using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents
{
    /// <summary>
    /// Base of all component containers. It raises property changes and must be disposed. IsValid
    /// and IsConfigured report the container's state.
    /// </summary>
    public interface IElectricDriveConfigurationContainer : INotifyPropertyChanged, IDisposable
    {
        #region Properties

        object Image { get; }
        
        string DisplayName { get; }

        string PartNumber { get; }

        string PartAndKey { get; }

        /// <summary>
        /// Use only if the element should be removed by user interaction.
        /// Removal by flex port selection is normally done by removing all actual parts (not containers).
        /// </summary>
        void Reset();

        /// <summary>
        /// IsValid tells whether the container holds a usable configuration.
        /// </summary>
        bool IsValid { get; }

        /// <summary>
        /// Indicates exactly if there are any context errors from checking this container for consistency only with this single container.
        /// The transferred device must be null when calling CheckContextConts.
        /// </summary>
        bool HasContextErrors { get; }

        /// <summary>
        /// Contains the error messages for exactly if there are any context errors from checking this container for consistency only with this single container.
        /// The transferred device must be null when calling CheckContextConts.
        /// </summary>
        IEnumerable<string> ContextErrors { get; set; }

        /// <summary>
        /// Indicates exactly if there are any warnings context from checking this container for consistency only with this single container.
        /// The transferred device must be null when calling CheckContextConts.
        /// </summary>
        bool HasContextWarnings { get; }

        /// <summary>
        /// Contains the warning messages for exactly if there are any warning context errors from checking this container for consistency only with this single container.
        /// The transferred device must be null when calling CheckContextConts.
        /// </summary>
        IEnumerable<string> ContextWarnings { get; set; }

        /// <summary>
        /// IsConfigured tells whether a part has been set in this container.
        /// </summary>
        bool IsConfigured { get; }

        #endregion
    }
}
