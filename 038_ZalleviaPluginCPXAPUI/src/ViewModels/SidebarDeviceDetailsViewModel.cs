/*
 * Presents an AP device's identification parameters and its derived part number to a sidebar view,
 * with one visibility flag for each parameter. Init assigns Device first; its setter copies the
 * six parameter references from the device and computes the part number, and Init then recomputes
 * visibility. Visibility depends on both the online state from the base class and whether a device
 * is present, so it is recomputed again whenever the online state changes. A data-model-loaded
 * message that comes from the current device makes the view model re-read the parameters and
 * notify every binding.
 */
using System;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ContentEntries.Base;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels
{
    /// <summary>
    /// The parameter properties hold references taken from the device and never copy values, so the
    /// view binds directly to the device's own parameter objects.
    /// </summary>
    public class SidebarDeviceDetailsViewModel : DataContentEntryViewModelBase
    {
        #region properties

        public IApDevice Device
        {
            get => _device;
            // Unlike the other setters, this one has no equality check, so assigning the same
            // device again still re-reads the parameters and raises a change notification.
            private set
            {
                _device = value;
                ReferenceDeviceParameters();
                OnPropertyChanged();
            }
        }

        public IParameter ProductKeyParameter
        {
            get => _productKeyParameter;
            private set
            {
                // An unchanged reference raises no notification; this is why OnDataModelLoaded has
                // to force a refresh of all bindings itself.
                if (Equals(value, _productKeyParameter))
                {
                    return;
                }

                _productKeyParameter = value;
                OnPropertyChanged();
            }
        }

        public bool ShowProductKey
        {
            get => _showProductKey;

            private set
            {
                if (value == _showProductKey)
                {
                    return;
                }

                _showProductKey = value;
                OnPropertyChanged();
            }
        }

        public IParameter SerialNumberParameter
        {
            get => _serialNumberParameter;

            private set
            {
                if (Equals(value, _serialNumberParameter))
                {
                    return;
                }

                _serialNumberParameter = value;
                OnPropertyChanged();
            }
        }

        public bool ShowSerialNumber
        {
            get => _showSerialNumber;

            private set
            {
                if (value == _showSerialNumber)
                {
                    return;
                }

                _showSerialNumber = value;
                OnPropertyChanged();
            }
        }

        public IParameter ApLibVersionParameter
        {
            get => _apLibVersionParameter;

            private set
            {
                if (Equals(value, _apLibVersionParameter))
                {
                    return;
                }

                _apLibVersionParameter = value;
                OnPropertyChanged();
            }
        }

        public bool ShowApLibVersion
        {
            get => _showApLibVersion;

            private set
            {
                if (value == _showApLibVersion)
                {
                    return;
                }

                _showApLibVersion = value;
                OnPropertyChanged();
            }
        }

        public IParameter ApAsicHardwareVersionParameter
        {
            get => _apAsicHwVersionParameter;

            private set
            {
                if (Equals(value, _apAsicHwVersionParameter))
                {
                    return;
                }

                _apAsicHwVersionParameter = value;
                OnPropertyChanged();
            }
        }

        public bool ShowApAsicHardwareVersion
        {
            get => _showApAsicHardwareVersion;

            private set
            {
                if (value == _showApAsicHardwareVersion)
                {
                    return;
                }

                _showApAsicHardwareVersion = value;
                OnPropertyChanged();
            }
        }

        public IParameter HardwareVersionParameter
        {
            get => _hardwareVersionParameter;

            private set
            {
                if (Equals(value, _hardwareVersionParameter))
                {
                    return;
                }

                _hardwareVersionParameter = value;
                OnPropertyChanged();
            }
        }

        public bool ShowHardwareVersion
        {
            get => _showHardwareVersion;

            private set
            {
                if (value == _showHardwareVersion)
                {
                    return;
                }

                _showHardwareVersion = value;
                OnPropertyChanged();
            }
        }

        public IParameter FirmwareVersionParameter
        {
            get => _firmwareVersionParameter;

            private set
            {
                if (Equals(value, _firmwareVersionParameter))
                {
                    return;
                }

                _firmwareVersionParameter = value;
                OnPropertyChanged();
            }
        }

        public bool ShowFirmwareVersion
        {
            get => _showFirmwareVersion;

            private set
            {
                if (value == _showFirmwareVersion)
                {
                    return;
                }

                _showFirmwareVersion = value;
                OnPropertyChanged();
            }
        }

        public bool ShowVendorId
        {
            get => _showVendorId;
            // This is the only flag with a public setter, and RefreshParameterVisibility never
            // changes it, so its value comes from outside this class.
            set
            {
                if (value == _showVendorId)
                {
                    return;
                }

                _showVendorId = value;
                OnPropertyChanged();
            }
        }

        public string PartNumber
        {
            get => _partNumber;

            private set
            {
                if (value == _partNumber)
                {
                    return;
                }

                _partNumber = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Initialize sidebar information with data of device
        /// </summary>
        /// <param name="device"></param>
        public void Init(IApDevice device)
        {
            // Device must be set before RefreshParameterVisibility runs, because visibility checks
            // Device for null.
            Device = device;
            RefreshParameterVisibility();
        }

        /// <summary>
        ///     Get the device parameters in here
        /// </summary>
        private void ReferenceDeviceParameters()
        {
            // A null device sets every parameter reference to null through the null-conditional
            // operators.
            ProductKeyParameter = Device?.ProductKeyParameter;
            SerialNumberParameter = Device?.SerialNumberParameter;
            FirmwareVersionParameter = Device?.FirmwareVersionParameter;
            HardwareVersionParameter = Device?.HardwareVersionParameter;
            ApAsicHardwareVersionParameter = Device?.ApAsicHardwareVersionParameter;
            ApLibVersionParameter = Device?.ApLibVersionParameter;
            // When Device is null, GetPartNumber returns null, not an empty string.
            PartNumber = GetPartNumber();
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            Messenger = null;
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
            base.OnlineStateChanged(onlineState);
            RefreshParameterVisibility();
        }

        private void RefreshParameterVisibility()
        {
            // Being online is not enough on its own; with no device, or while offline, all six
            // flags are false. PartNumber has no flag and is always exposed.
            var deviceAvailable = IsOnline && Device != null;

            ShowApAsicHardwareVersion = deviceAvailable;
            ShowApLibVersion = deviceAvailable;
            ShowFirmwareVersion = deviceAvailable;
            ShowHardwareVersion = deviceAvailable;
            ShowProductKey = deviceAvailable;
            ShowSerialNumber = deviceAvailable;
        }

        protected override void RegisterMessenger(IMessenger messenger)
        {
            base.RegisterMessenger(messenger);
            // A null messenger registers nothing. The same handler instance is passed to
            // Deregister later, so the subscription can be matched and removed.
            messenger?.Register<IMessageArgs>(MessageTypes.ApDeviceDataModelLoaded, OnDataModelLoaded);
        }

        protected override void DeregisterMessenger(IMessenger messenger)
        {
            base.DeregisterMessenger(messenger);
            messenger?.Deregister<IMessageArgs>(MessageTypes.ApDeviceDataModelLoaded, OnDataModelLoaded);
        }

        private void OnDataModelLoaded(object sender, IMessageArgs args)
        {
            // The message is broadcast for every device, so anything not sent by the device this
            // sidebar shows is ignored.
            if (!Equals(sender, _device))
            {
                return;
            }

            //device might be completely loaded with data model in the meantime
            ReferenceDeviceParameters();
            // A null property name tells WPF bindings that every property changed. This makes the
            // view re-read parameters that may have been filled in after they were referenced,
            // even when the references themselves stayed the same.
            OnPropertyChanged(null);
        }

        protected override void DisposeUnmanaged()
        {
            base.DisposeUnmanaged();
            // Deregistration happens only if a messenger is still assigned when unmanaged disposal
            // runs.
            Messenger?.Deregister<IMessageArgs>(MessageTypes.ApDeviceDataModelLoaded, OnDataModelLoaded);
        }

        /// <summary>
        /// The device's order code is first compared case-insensitively with the variant's primary
        /// order code. If they do not match, the variant's alternative order codes and alternative
        /// part numbers are treated as parallel lists. For example, with alternatives "A","B" and
        /// part numbers 10,20, an order code "b" matches index 1 and gives "20".
        /// </summary>
        private string GetPartNumber()
        {
            var order = Device?.OrderCode;
            var expected = Device?.CurrentDeviceVariant.GetOrderCode();

            // If both values are null because there is no device, string.Equals counts them as
            // equal, and the null-conditional return then gives null.
            if (string.Equals(order, expected, StringComparison.OrdinalIgnoreCase))
            {
                return Device?.CurrentDeviceVariant.GetPartNumber().ToString();
            }

            // The pairing by index is used only when both lists have the same length. If the
            // counts differ, the method skips straight to the empty result.
            if (Device?.CurrentDeviceVariant.GetAlternativeOrderCodes().Count() ==
                Device?.CurrentDeviceVariant.GetAlternativePartNumbers().Count())
            {
                // Each pass of the loop re-evaluates the enumerations through Count and ElementAt.
                // The first matching alternative wins.
                for (var index = 0;
                    index < Device?.CurrentDeviceVariant.GetAlternativeOrderCodes().Count();
                    index++)
                {
                    if (string.Equals(Device?.OrderCode, Device?.CurrentDeviceVariant.GetAlternativeOrderCodes().ElementAt(index),
                        StringComparison.OrdinalIgnoreCase))
                    {
                        return Device?.CurrentDeviceVariant.GetAlternativePartNumbers().ElementAt(index).ToString();
                    }
                }
            }

            // An empty string means that no primary or alternative order code matched the device's
            // order code.
            return string.Empty;
        }

        #endregion

        #region private fields

        private IParameter _productKeyParameter;
        private IParameter _serialNumberParameter;
        private IParameter _firmwareVersionParameter;
        private IParameter _apAsicHwVersionParameter;
        private IParameter _hardwareVersionParameter;
        private IParameter _apLibVersionParameter;
        private bool _showVendorId;
        private IApDevice _device;
        private bool _showProductKey;
        private bool _showSerialNumber;
        private bool _showApLibVersion;
        private bool _showApAsicHardwareVersion;
        private bool _showHardwareVersion;
        private bool _showFirmwareVersion;
        /// <summary>
        /// The field starts as an empty string, so PartNumber shows an empty string rather than
        /// null until a device is assigned.
        /// </summary>
        private string _partNumber = string.Empty;

        #endregion
    }
}
