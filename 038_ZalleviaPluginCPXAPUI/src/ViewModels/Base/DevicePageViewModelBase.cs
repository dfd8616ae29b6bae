/*
 * Holds the device a page works on and notifies when it changes: assigning a different ApDevice
 * request stores it, raises PropertyChanged and then calls the OnApDeviceChanged hook with the old
 * and new values.
 */
namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.Base
{
    using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base;
    using Zallevia.Plugin.CPX_AP.Interfaces;
    using Zallevia.Plugin.CPX_AP.Interfaces.Common;
    using Zallevia.Plugin.CPX_AP.Interfaces.Data;

    public class DevicePageViewModelBase : DataPageViewModelBase, INeedDevice
    {
        #region backup fields
        #region ApDevice
        private ILazyRequest<IApDevice> _apDevice;
        #endregion
        #endregion
        #region INeedDevice

        #region ApDevice
        public ILazyRequest<IApDevice> ApDevice
        {
            get
            {
                return _apDevice;
            }
            set
            {
                // The comparison is by reference, so assigning the same instance again raises no
                // notification and does not call the hook.
                if (ReferenceEquals(_apDevice, value))
                {
                    return;
                }

                var oldValue = _apDevice;
                _apDevice = value;
                OnPropertyChanged(nameof(ApDevice));
                // The hook runs after PropertyChanged, so bindings already see the new value when
                // a derived class reacts.
                OnApDeviceChanged(oldValue, _apDevice);
            }
        }

        /// <summary>
        /// Override point for derived pages; the base does nothing. Either argument may be null.
        /// </summary>
        protected virtual void OnApDeviceChanged(ILazyRequest<IApDevice> oldDevice, ILazyRequest<IApDevice> newDevice)
        {
        }
        #endregion
        #endregion
    }
}
