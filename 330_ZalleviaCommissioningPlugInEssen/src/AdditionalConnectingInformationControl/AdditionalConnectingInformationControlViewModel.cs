/*
 * Holds device connection details as change-notifying properties and drives a device identify
 * state through a callback. The constructor copies its arguments into the properties and stores
 * the callback; IdentifyEnabled is left false, so nothing is invoked at construction. Setting
 * IdentifyEnabled to a new value forwards that value to the callback, and disposal forwards false
 * and then drops the callback.
 */
using System;
using Zallevia.Commissioning.Common.UI.WPF.ViewModels;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.Base.Controls.AdditionalConnectingInformationControl
{
    public class AdditionalConnectingInformationControlViewModel : ViewModelBase
    {
        private bool _identifyEnabled;
        private string _deviceName;
        private string _deviceType;
        private string _ipAddress;
        private string _firmwareVersion;
        private string _productKey;
        private string _pluginVersion;

        /// <summary>
        /// versionInfo may be null, which leaves PluginVersion null; setIdentifyStateAction may
        /// also be null, since every use of it is null-conditional.
        /// </summary>
        public AdditionalConnectingInformationControlViewModel(string deviceName, string deviceType, string ipAddress, string productKey, string firmwareVersion, Version versionInfo, Action<bool> setIdentifyStateAction)
        {
            DeviceName = deviceName;
            DeviceType = deviceType;
            IpAddress = ipAddress;
            ProductKey = productKey;
            FirmwareVersion = firmwareVersion;
            PluginVersion = versionInfo?.ToString();
            SetIdentifyStateAction = setIdentifyStateAction;
        }

        public Action<bool> SetIdentifyStateAction { get; private set; }

        public string DeviceName
        {
            get => _deviceName;

            set
            {
                // Strings compare by value here, so assigning an equal value returns early and
                // raises no PropertyChanged; the other string setters follow the same pattern.
                if (_deviceName == value)
                {
                    return;
                }

                _deviceName = value;
                OnPropertyChanged();
            }
        }

        public string DeviceType
        {
            get => _deviceType;

            set
            {
                if (_deviceType == value)
                {
                    return;
                }

                _deviceType = value;
                OnPropertyChanged();
            }
        }

        public string IpAddress
        {
            get => _ipAddress;

            set
            {
                if (_ipAddress == value)
                {
                    return;
                }

                _ipAddress = value;
                OnPropertyChanged();
            }
        }

        public string ProductKey
        {
            get => _productKey;

            set
            {
                if (_productKey == value)
                {
                    return;
                }

                _productKey = value;
                OnPropertyChanged();
            }
        }

        public string PluginVersion
        {
            get => _pluginVersion;

            set
            {
                if (_pluginVersion == value)
                {
                    return;
                }

                _pluginVersion = value;
                OnPropertyChanged();
            }
        }

        public string FirmwareVersion
        {
            get => _firmwareVersion;

            set
            {
                if (_firmwareVersion == value)
                {
                    return;
                }

                _firmwareVersion = value;
                OnPropertyChanged();
            }
        }

        public bool IdentifyEnabled
        {
            get => _identifyEnabled;

            set
            {
                if (_identifyEnabled == value)
                {
                    return;
                }

                // The field is stored before ToggleIdentify runs because ToggleIdentify reads
                // IdentifyEnabled rather than its argument; an unchanged value never gets this
                // far, so the callback only sees real changes.
                _identifyEnabled = value;
                ToggleIdentify(value);
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Invokes the callback with the stored state when setValue matches it; from the setter, a
        /// change from false to true passes true, and true to false passes false.
        /// </summary>
        private void ToggleIdentify(bool setValue)
        {
            if ((setValue && IdentifyEnabled) || (!setValue && !IdentifyEnabled))
            {
                SetIdentifyStateAction?.Invoke(IdentifyEnabled);
            }
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // Sends false so the identify state is switched off on disposal, then clears the
            // callback so later IdentifyEnabled changes call nothing.
            SetIdentifyStateAction?.Invoke(false);
            SetIdentifyStateAction = null;
        }
    }
}
