using System;
using System.Collections.Generic;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents
{
    /// <summary>
    /// The set of drive components. Updates are switched off and on with tokens, and eventing can
    /// be suspended and resumed.
    /// </summary>
    public interface IDriveComponents : IDisposable
    {
        #region Events

        event EventHandler ConfigurationContainerChanged;

        /// <summary>
        /// Fires when some component of the device changed.
        /// Components of the device are the axis, motor, gear, servo drive and mounting kit.
        /// </summary>
        event EventHandler DeviceConfiguredChanged;

        #endregion

        #region Properties

        /// <summary>
        /// Returns true if a new configuration is applied or the device is configured
        /// </summary>
        bool IsDeviceConfigured { get; }

        /// <summary>
        /// (In and out) Used to store the states of the visually selected elements
        /// </summary>
        string VisuallySelectedComponentKey { get; set; }

        /// <summary>
        /// Returns true if some kind of component is added, including duty cycle calculation,
        /// otherwise returns false exactly when IsDeviceConfigured is true.
        /// </summary>
        bool IsApplyingComponent { get; }

        /// <summary>
        /// Holds the tokens that are currently disabling updates.
        /// </summary>
        IEnumerable<DisableStateToken> DisableStateHoldersChacheHistory { get; }

        #endregion

        void Initialise(IMessenger messenger, ILogic logic);

        void SendUpdateOfVisuallySelectedComponentKey();

        /// <summary>
        /// Each DisableUpdates call should have a matching EnableUpdates call that uses the same
        /// token.
        /// </summary>
        void DisableUpdates(DisableStateToken disableStateHolder);

        void EnableUpdates(DisableStateToken disableStateHolder);

        /// <summary>
        /// SuspendEventing and ResumeEventing should be called in pairs.
        /// </summary>
        void SuspendEventing();

        void ResumeEventing();

        IEnumerable<IToolParameter> GetAllToolParameters();
    }
}
