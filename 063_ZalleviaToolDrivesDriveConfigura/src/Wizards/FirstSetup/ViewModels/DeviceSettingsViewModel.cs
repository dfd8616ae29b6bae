/*
 * Abstract device-settings wizard page whose subclasses supply the parameter wrappers and the two
 * "required" flags, while this base computes the rest. TelegramSelectionPosition is derived from
 * those two flags. Three fieldbus visibility flags come from the drive components returned by
 * LogicRequestDelegate. The IP address, subnet mask and gateway wrappers are locked whenever the
 * DHCP wrapper reads true. Each of these is a computed getter, so ResumeAsync and the
 * ServoDriveSelectionChanged message handler raise change notifications to make bindings re-read
 * them. DHCP edits arrive through ToolParameter_PropertyChanged, which rechecks the lock.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.MessageArgs.StartUp.DriveConfiguration;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.ViewModels;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels
{
    /// <inheritdoc />
    public abstract class DeviceSettingsViewModel : WizardBasePageViewModel
    {
        #region properties
        public abstract Zallevia.Tool.Drives.UIBase.Helpers.ToolParameterWrapper EnableModeWrapper { get; set; }
        public abstract bool IsSupplyVoltageRequired { get; }
        public abstract bool IsEnableFastDischargeRequired { get; }
        public abstract Zallevia.Tool.Drives.UIBase.Helpers.ToolValueWrapper SupplyVoltageToolValueWrapper { get; set; }
        public abstract Zallevia.Tool.Drives.UIBase.Helpers.ToolParameterWrapper EnableFastDischargeParameterWrapper { get; set; }
        public abstract Zallevia.Tool.Drives.UIBase.Helpers.ToolParameterWrapper EtherNetIpTelegramSelectionWrapper { get; set; }
        public abstract Zallevia.Tool.Drives.UIBase.Helpers.LockableToolParameterWrapper IpaddressConfigWrapper { get; set; }
        public abstract Zallevia.Tool.Drives.UIBase.Helpers.LockableToolParameterWrapper SubnetmaskConfigWrapper { get; set; }
        public abstract Zallevia.Tool.Drives.UIBase.Helpers.LockableToolParameterWrapper GatewayConfigWrapper { get; set; }

        /// <summary>
        /// The attribute names ToolParameter_PropertyChanged as the handler for this wrapper, which
        /// is how a DHCP change reaches CheckDHCPActive.
        /// </summary>
        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract Zallevia.Tool.Drives.UIBase.Helpers.LockableToolParameterWrapper DHCPConfigWrapper { get; set; }

        /// <summary>
        /// Picks one of three fixed positions from the two flags. Both true gives (2, 0). Supply
        /// voltage alone gives (1, 1). Every other case gives (0, 1), including fast discharge
        /// without supply voltage. A new instance is built on each read.
        /// </summary>
        public DeviceSettingsViewModelTelegramSelectionPosition TelegramSelectionPosition
        {
            get
            {
                if (IsEnableFastDischargeRequired && IsSupplyVoltageRequired)
                    return new DeviceSettingsViewModelTelegramSelectionPosition(2, 0);
                if (!IsEnableFastDischargeRequired && IsSupplyVoltageRequired)
                    return new DeviceSettingsViewModelTelegramSelectionPosition(1, 1);
                return new DeviceSettingsViewModelTelegramSelectionPosition(0, 1);
            }
        }

        #endregion

        #region methods / event handler
        /// <summary>
        /// Only reacts to a property name of string.Empty or "ObjectValue". A null name fails both
        /// comparisons and returns early, as does any other name. Senders other than
        /// DHCPConfigWrapper are ignored even when they pass the filter.
        /// </summary>
        private void ToolParameter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if ((e.PropertyName != string.Empty) && (e.PropertyName != "ObjectValue"))
                return;

            if (sender == DHCPConfigWrapper)
            {
                CheckDHCPActive();
            }
        }

        /// <summary>
        /// Rechecks the DHCP lock and raises notifications for all six computed properties. None of
        /// them store a value, so without these calls bindings would keep whatever they read before
        /// the page was suspended.
        /// </summary>
        protected override void ResumeAsync()
        {
            base.ResumeAsync();
            CheckDHCPActive();
            OnPropertyChanged(nameof(IsSupplyVoltageRequired));
            OnPropertyChanged(nameof(IsEnableFastDischargeRequired));
            OnPropertyChanged(nameof(EtherCatGroupVisible));
            OnPropertyChanged(nameof(ProfiNetGroupVisible));
            OnPropertyChanged(nameof(EtherNetIpGroupVisible));
            OnPropertyChanged(nameof(TelegramSelectionPosition));
        }
        protected override void SuspendAsync()
        {
            base.SuspendAsync();
        }

        /// <summary>
        /// A null Messenger skips registration silently. Registration happens before the base call,
        /// and deregistration happens after it, mirroring the order.
        /// </summary>
        protected override void RegisterMessenger()
        {
            Messenger?.Register<BoolMessageArgs>(MessageTypeDefines.ServoDriveSelectionChanged, DriveConfigurationChangedMethod);
            base.RegisterMessenger();
        }
        protected override void DeregisterMessenger()
        {
            base.DeregisterMessenger();
            Messenger?.Deregister<BoolMessageArgs>(MessageTypeDefines.ServoDriveSelectionChanged, DriveConfigurationChangedMethod);

        }

        /// <summary>
        /// LogicRequestDelegate is invoked on every read. The result is false when the delegate is
        /// null, when it returns null, or when DriveComponents is not IElectricDriveComponents.
        /// </summary>
        public bool EtherCatGroupVisible
        {
            get
            {
                var deviceController = LogicRequestDelegate?.Invoke();
                if (deviceController?.DriveComponents is IElectricDriveComponents drive)
                {
                    return drive.GetFieldBus() == FieldBus.EtherCAT;
                }

                return false;
            }
        }

        /// <summary>
        /// Same lookup as EtherCatGroupVisible, but compares against FieldBus.Profinet. At most one
        /// of the three fieldbus flags can be true for a single read.
        /// </summary>
        public bool ProfiNetGroupVisible
        {
            get
            {
                var deviceController = LogicRequestDelegate?.Invoke();
                if (deviceController?.DriveComponents is IElectricDriveComponents drive)
                {
                    return drive.GetFieldBus() == FieldBus.Profinet;
                }

                return false;
            }
        }

        /// <summary>
        /// Same lookup again, matching FieldBus.EtherNetIP.
        /// </summary>
        public bool EtherNetIpGroupVisible
        {
            get
            {
                var deviceController = LogicRequestDelegate?.Invoke();
                if (deviceController?.DriveComponents is IElectricDriveComponents drive)
                {
                    return drive.GetFieldBus() == FieldBus.EtherNetIP;
                }

                return false;
            }
        }

        /// <summary>
        /// Empty override: property changes routed through the base need no extra handling on this
        /// page.
        /// </summary>
        protected override void HandlePropertyChanges(string propertyName) { }

        /// <summary>
        /// Returns null rather than an empty sequence. The same holds for the urgent-update
        /// override below.
        /// </summary>
        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            return null;
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }

        /// <summary>
        /// The bool payload is ignored. This raises the same six notifications as ResumeAsync but
        /// does not rerun CheckDHCPActive, because a drive selection change does not touch the DHCP
        /// wrapper.
        /// </summary>
        private void DriveConfigurationChangedMethod(BoolMessageArgs obj)
        {
            OnPropertyChanged(nameof(IsSupplyVoltageRequired));
            OnPropertyChanged(nameof(IsEnableFastDischargeRequired));
            OnPropertyChanged(nameof(EtherCatGroupVisible));
            OnPropertyChanged(nameof(ProfiNetGroupVisible));
            OnPropertyChanged(nameof(EtherNetIpGroupVisible));
            OnPropertyChanged(nameof(TelegramSelectionPosition));
        }

        /// <summary>
        /// Locks the IP address, subnet mask and gateway wrappers to the DHCP
        /// parameter value. A missing DHCP wrapper counts as false. Each wrapper that is null is
        /// skipped.
        /// </summary>
        private void CheckDHCPActive()
        {
            var dhcpActive = DHCPConfigWrapper?.GetAs<bool>() ?? false;
            // SetLocked runs with false as well, so switching DHCP off unlocks all three fields
            // again.
            IpaddressConfigWrapper?.SetLocked(dhcpActive);
            SubnetmaskConfigWrapper?.SetLocked(dhcpActive);
            GatewayConfigWrapper?.SetLocked(dhcpActive);
        }
        #endregion
    }
}
