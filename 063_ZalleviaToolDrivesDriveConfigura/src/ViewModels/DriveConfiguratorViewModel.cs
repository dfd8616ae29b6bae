/*
 * Abstract base view model for a drive configuration screen, which derived classes complete by
 * supplying messenger registration, online-state handling, dialog-service handling and part
 * locking. It keeps the logic and drive-component services given at construction and raises
 * PropertyChanged for its bindable properties. Assigning Messenger moves both the base class's and
 * the derived class's message subscriptions to the new instance. An "applying component" message
 * locks or unlocks all parts. A drive-components event refreshes bindings to DriveComponents.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.Tool.CommonUIComponents.Helpers;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.DriveConfiguration.ViewModels
{
    /// <summary>
    /// Drive configuration view model
    /// </summary>
    public abstract class DriveConfiguratorViewModel : ElectricDrives.IDriveConfiguratorViewModel, INotifyPropertyChanged, INeedMessenger
    {
        #region Fields
        private readonly ILogic _logic;
        private readonly IDriveComponents _driveComponents;
        /// <summary>
        /// Starts false, so Reload(false) on a new instance raises no notification and does not
        /// call OnOnlineStateChanged.
        /// </summary>
        private bool _onlineState;
        private IHostDialogService _hostDialogService;
        private string _title;
        private IMessenger _messenger;

        #endregion Fields

        #region Override

        /// <summary>
        /// OnInitializeMessenger
        /// </summary>
        protected abstract void RegisterMessenger();

        /// <summary>
        /// Un-OnInitializeMessenger
        /// </summary>
        protected abstract void DeregisterMessenger();

        /// <summary>
        /// OnOnlineStateChanged
        /// </summary>
        /// <param name="isOnline">Is online</param>
        protected abstract void OnOnlineStateChanged(bool isOnline);

        /// <summary>
        /// User warning box title
        /// </summary>
        public abstract string WarningBoxTitle { get; }

        /// <summary>
        /// User warning box text
        /// </summary>
        public abstract string WarningBoxText { get; }

        /// <summary>
        /// Should developer mode be active
        /// </summary>
        public abstract bool IsDeveloperModeActive { get; }

        /// <summary>
        /// OnHostDialogServiceChanged
        /// </summary>
        /// <param name="value">New dialog service</param>
        protected abstract void OnHostDialogServiceChanged(IHostDialogService value);

        /// <summary>
        /// Lock all parts
        /// </summary>
        protected abstract void LockAllParts();

        /// <summary>
        /// Unlock all parts
        /// </summary>
        protected abstract void UnlockAllParts();

        #endregion Override

        public IMessenger Messenger
        {
            get { return _messenger; }
            set
            {
                // The derived class deregisters while _messenger still holds the old instance, and
                // registers only after the new one is stored. DeregisterMessenger also runs when
                // no messenger was set yet, so overrides must tolerate a null Messenger.
                DeregisterMessenger();
                Messenger?.Deregister<DataMessageArgs<bool>>(MessageTypeDefines.IsApplyingDriveComponentChanged, IsApplyingDriveComponentChangedMethod);
                _messenger = value;
                Messenger?.Register<DataMessageArgs<bool>>(MessageTypeDefines.IsApplyingDriveComponentChanged, IsApplyingDriveComponentChangedMethod);
                RegisterMessenger();
            }
        }

        /// <summary>
        /// The message payload is ignored; the decision comes from
        /// DriveComponents.IsApplyingComponent, so a null DriveComponents leads to UnlockAllParts.
        /// </summary>
        private void IsApplyingDriveComponentChangedMethod(DataMessageArgs<bool> obj)
        {
            if (DriveComponents?.IsApplyingComponent == true)
            {
                LockAllParts();
            }
            else
            {
                UnlockAllParts();
            }
        }

        /// <summary>
        /// Show license file for end users
        /// </summary>
        /// <param name="sender">Calling object</param>
        protected void OnShowLicense(object sender)
        {
            // Nothing happens when _logic is null or the callback delivers null text.
            _logic?.ReadDefaultLicenseFileAsync(result =>
            {
                if (result != null)
                {
                    // The file work is marshalled onto the application dispatcher; if there is no
                    // current dispatcher, the license is not shown.
                    ApplicationDispatcher.Current?.InvokeAsync(() =>
                    {
                        // The file name is fixed, so each call overwrites the same temp file
                        // before passing its path to Process.Start.
                        var tempFilePath = string.Format("{0}\\{1}", Path.GetTempPath(), "license.htm");
                        File.WriteAllText(tempFilePath, result);
                        Process.Start(tempFilePath);
                    });
                }
            });
        }

        /// <summary>
        /// Reload all data
        /// </summary>
        public virtual void Reload(bool onlineState)
        {
            // In the base class, reloading only updates OnlineState, which triggers
            // OnOnlineStateChanged when the value differs.
            OnlineState = onlineState;
        }

        /// <summary>
        /// Online or offline state
        /// </summary>
        public bool OnlineState
        {
            get { return _onlineState; }
            set
            {
                // The guard stops repeated assignments of the same value from re-raising
                // PropertyChanged or re-running OnOnlineStateChanged.
                if (_onlineState == value)
                    return;
                _onlineState = value;
                // Bindings are notified before the derived hook runs.
                OnPropertyChanged();
                OnOnlineStateChanged(value);
            }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                // The comparison is ordinal string equality; setting an equal string raises
                // nothing.
                if (_title == value)
                    return;
                _title = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Ctor
        /// </summary>
        public DriveConfiguratorViewModel(ILogic logic, IDriveComponents driveComponents, ITranslationContainer translationContainer)
        {
            _logic = logic;
            _driveComponents = driveComponents;
            // With null driveComponents, there is no event subscription and Title stays null.
            if (_driveComponents != null)
            {
                _driveComponents.DeviceConfiguredChanged += DriveComponentsOnDeviceConfiguredChanged;
                // Runs inside the constructor, before anyone can subscribe, so the notification it
                // raises reaches no handler.
                Title = Translation.DriveConfiguratorViewModelTitleText;
            }
            else
            {
                Console.WriteLine("DriveConfiguratorViewModel: driveComponents is null");
            }
        }

        /// <summary>
        /// Device was configured changed
        /// </summary>
        /// <param name="sender">Calling object</param>
        /// <param name="e">Event arguments</param>
        private void DriveComponentsOnDeviceConfiguredChanged(object sender, EventArgs e)
        {
            // The reference is unchanged, so this notification exists to make bindings re-read
            // values under DriveComponents.
            OnPropertyChanged(nameof(DriveComponents));
        }

        /// <summary>
        /// Host dialog service
        /// </summary>
        public IHostDialogService HostDialogService
        {
            get { return _hostDialogService; }
            set
            {
                // There is no equality check and no PropertyChanged here; every assignment,
                // including a repeated or null one, calls OnHostDialogServiceChanged.
                _hostDialogService = value;
                OnHostDialogServiceChanged(value);
            }
        }

        protected IDriveComponents DriveComponents { get { return _driveComponents; } }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the calling property's name, e.g. "Title" when called from the
        /// Title setter.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void TaskExceptionHandler(System.Threading.Tasks.Task task)
        {
            // Only the inner exception is logged. Nothing is logged when Messenger or its Logger
            // is null. With no exception, Fatal receives null.
            Messenger?.Logger?.Fatal(task.Exception?.InnerException?.ToString());
        }

        #endregion
    }
}
