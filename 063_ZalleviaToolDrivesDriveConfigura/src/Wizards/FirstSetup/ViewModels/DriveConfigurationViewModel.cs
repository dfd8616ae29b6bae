/*
 * Hosts a drive configurator that a subclass creates. On resume the page builds a fresh
 * configurator, reloads it with the current online state and listens for its developer-mode
 * changes. On suspend it detaches the listener and drops the configurator. Assigning
 * DriveConfigurator moves the page's Messenger and HostDialogService from the old instance to the
 * new one. A device data model change reloads the current configurator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Tool.Drives.DriveConfiguration.CustomEventArgs;
using Zallevia.Tool.Drives.DriveConfiguration.ViewModels.ElectricDrives;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.ViewModels;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels
{
    // ReSharper disable once MemberCanBeProtected.Global
    public abstract class DriveConfigurationViewModel : WizardBasePageViewModel
    {
        #region fields

        private IDriveConfiguratorViewModel _driveConfigurator;

        #endregion fields

        #region abstracts

        /// <summary>
        /// Called on every resume. Each call's result replaces the previous configurator.
        /// </summary>
        protected abstract IDriveConfiguratorViewModel CreateNewDriveConfigurationHandler();

        #endregion abstracts

        #region simplewrappers

        public IDriveConfiguratorViewModel DriveConfigurator
        {
            get
            {
                return _driveConfigurator;
            }
            set
            {
                // The outgoing configurator is stripped of the page's services before the field is
                // replaced, so it no longer holds them.
                if (_driveConfigurator != null)
                {
                    _driveConfigurator.HostDialogService = null;
                    _driveConfigurator.Messenger = null;
                }

                _driveConfigurator = value;

                if (_driveConfigurator != null)
                {
                    _driveConfigurator.Messenger = Messenger;
                    _driveConfigurator.HostDialogService = HostDialogService;
                }
                
                OnPropertyChanged(nameof(DriveConfigurator));
            }
        }

        /// <summary>
        /// False while no configurator is set, for example after SuspendAsync.
        /// </summary>
        public bool IsDeveloperModeActive => DriveConfigurator?.IsDeveloperModeActive ?? false;

        #endregion simplewrappers
        
        #region events

        public event EventHandler<BooleanEventArgs> Applying;

        #endregion events

        #region methods

        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        #endregion methods

        #region overrides

        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        protected override void DeviceDataModelChanged()
        {
            // Assumes the page has resumed, since DriveConfigurator is null after SuspendAsync.
            DriveConfigurator.Reload(IsOnline);
            OnPropertyChanged(nameof(DriveConfigurator));
        }

        protected override void InternalDataModelChanged()
        {
        }

        protected override void ResumeAsync()
        {
            DriveConfigurator = CreateNewDriveConfigurationHandler();
            // Reload runs before the null check below, so CreateNewDriveConfigurationHandler must
            // not return null.
            DriveConfigurator.Reload(IsOnline);

            if (DriveConfigurator != null)
            {
                DriveConfigurator.PropertyChanged += DriveConfiguratorOnPropertyChanged;
            }
        }

        protected override void SuspendAsync()
        {
            if (DriveConfigurator != null)
            {
                DriveConfigurator.PropertyChanged -= DriveConfiguratorOnPropertyChanged;
            }
            // Going through the setter clears Messenger and HostDialogService on the released
            // instance.
            DriveConfigurator = null;
        }

        private void DriveConfiguratorOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Null args and every other property name are ignored. Only developer-mode changes are
            // forwarded.
            if (e?.PropertyName == nameof(DriveConfigurator.IsDeveloperModeActive))
            {
                OnPropertyChanged(nameof(IsDeveloperModeActive));
            }
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            return null;
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }

        #endregion overrides

    }
}
