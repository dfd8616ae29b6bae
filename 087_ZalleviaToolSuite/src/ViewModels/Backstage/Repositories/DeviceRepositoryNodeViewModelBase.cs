/*
 * Provides the shared bindable state of a repository tree node, such as title, subtitle,
 * expansion, visibility, installation state, notification settings, action name and disclaimer.
 * Each setter goes through SetProperty so bindings are notified, and derived classes react through
 * the two OnChanging callbacks. Two rules tie properties together: notifications cannot be enabled
 * while CanNotify is false, and IsActionVisible follows whether ActionCommandName is null. The
 * automation id properties are computed from InstallationState on every read.
 */
namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    using Zallevia.ComponentData.Contract;
    using Zallevia.ComponentData.Contract.Device;
    using Zallevia.DeviceServices.View.Model;
    using Zallevia.ToolSuite.AutomationIds;
    using Zallevia.ToolSuite.SDK;

    using System;
    using System.Collections.ObjectModel;
    using System.Windows.Input;


    public abstract class DeviceRepositoryNodeViewModelBase : BindableBase, IDisposable
    {
        private string _title;

        private string _subtitle;

        private bool _isExpanded;

        private InstallationState _installationState;

        private bool? _isNotificationEnabled;

        private bool _canNotify;

        private string _notificationOptionToolTip;

        private string _actionCommandName;

        private string _disclaimer;

        private bool _isDisclaimerExpanded;

        protected DeviceRepositoryNodeViewModelBase(DeviceRepositoryViewModelBase repository)
        {
            this.DeviceRepository = repository;
        }

        public abstract void Dispose();

        /// <summary>
        /// Child rows of the tree; derived classes may put placeholder entries here alongside real
        /// nodes.
        /// </summary>
        public ObservableCollection<DeviceRepositoryNodeViewModelBase> Nodes { get; } = new ObservableCollection<DeviceRepositoryNodeViewModelBase>();

        public ICommand ActionCommand { get; protected set; }

        public DeviceRepositoryViewModelBase DeviceRepository { get; }

        /// <summary>
        /// Without a repository, local file installation is reported as supported.
        /// </summary>
        public bool IsLocalFileInstallationSupported => DeviceRepository?.IsLocalFileInstallationSupported ?? true;

        public string Title
        {
            get
            {
                return _title;
            }

            protected set
            {
                this.SetProperty(ref this._title, value);
            }
        }

        public string Subtitle
        {
            get
            {
                return this._subtitle;
            }

            set
            {
                this.SetProperty(ref this._subtitle, value);
            }
        }

        public virtual bool IsExpanded
        {
            get
            {
                return this._isExpanded;
            }

            set
            {
                this.SetProperty(ref this._isExpanded, value);
            }
        }

        private bool _isVisible = true;

        public bool IsVisible
        {
            get
            {
                return this._isVisible;
            }

            set
            {
                this.SetProperty(ref this._isVisible, value);
            }
        }

        public InstallationState InstallationState
        {
            get
            {
                return this._installationState;
            }

            protected set
            {
                // OnChangingInstallationState receives the old and new values, which lets derived
                // classes raise notifications for properties computed from the state.
                this.SetProperty(ref this._installationState, value, this.OnChangingInstallationState);
            }
        }

        public bool? IsNotificationEnabled
        {
            get
            {
                return this._isNotificationEnabled;
            }

            set
            {
                // A request to enable is silently ignored while CanNotify is false; disabling or
                // setting null always goes through.
                if (!this.CanNotify && value == true)
                {
                    return;
                }

                this.SetProperty(ref this._isNotificationEnabled, value, this.OnChangingIsNotificationEnabled);
            }
        }

        public bool IsActionVisible => this.ActionCommandName != null;

        public string ActionCommandName
        {
            get
            {
                return this._actionCommandName;
            }

            // IsActionVisible has no setter, so its change notification is raised here, only when
            // the name switches between null and non-null, e.g. null to "Install" raises it but
            // "Install" to "Update" does not.
            protected set
            {
                bool currentValue = this.IsActionVisible;
                this.SetProperty(ref this._actionCommandName, value);
                if (this.IsActionVisible != currentValue)
                {
                    this.OnPropertyChanged(nameof(this.IsActionVisible));
                }
            }
        }

        public string Disclaimer
        {
            get
            {
                return this._disclaimer;
            }

            protected set
            {
                this.SetProperty(ref this._disclaimer, value);
            }
        }

        public bool IsDisclaimerExpanded
        {
            get
            {
                return this._isDisclaimerExpanded;
            }

            set
            {
                this.SetProperty(ref this._isDisclaimerExpanded, value);
            }
        }

        public bool CanNotify
        {
            get
            {
                return this._canNotify;
            }

            set
            {
                // Turning CanNotify off also forces IsNotificationEnabled to false; turning it
                // back on leaves notifications off until set again.
                this.SetProperty(ref this._canNotify, value);
                if (value == false)
                {
                    this.IsNotificationEnabled = false;
                }
            }
        }

        public string NotificationOptionToolTip
        {
            get
            {
                return this._notificationOptionToolTip;
            }

            set
            {
                this.SetProperty(ref this._notificationOptionToolTip, value);
            }
        }

        public string DownloadStateIconAutomationId
        {
            get
            {
                // Local and Remote get their own ids; every other state maps to the update id.
                switch (this.InstallationState)
                {
                    case InstallationState.Local:
                        return BackstageAutomationIds.RepositoriesTreeGroupDownloadedId;
                    case InstallationState.Remote:
                        return BackstageAutomationIds.RepositoriesTreeGroupCloudId;
                    default:
                        return BackstageAutomationIds.RepositoriesTreeGroupUpdateId;
                }
            }
        }

        public string DownloadStateTextAutomationId
        {
            get
            {
                // Only Local has its own text id; every other state, including update states, uses
                // the cloud text id.
                switch (this.InstallationState)
                {
                    case InstallationState.Local:
                        return BackstageAutomationIds.RepositoriesTreeGroupDownloadedTextId;
                    default:
                        return BackstageAutomationIds.RepositoriesTreeGroupCloudTextId;
                }
            }
        }

        protected virtual void OnChangingIsNotificationEnabled(bool? oldValue, bool? newValue)
        {
        }

        protected virtual void OnChangingInstallationState(InstallationState oldValue, InstallationState newValue)
        {
        }
    }
}
