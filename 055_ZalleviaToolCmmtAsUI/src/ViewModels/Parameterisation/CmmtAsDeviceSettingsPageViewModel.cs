/*
 * Backs a device settings page with a set of wrapper properties, each tagged with a
 * RepresentsParameter attribute carrying a parameter or value identifier. Each setter stores the
 * new wrapper and raises a property change under the property's own name, so anything bound to
 * that property picks up a replaced wrapper. The class also overrides base members that give the
 * method address for firmware download and decide, from the servo drive's load voltage, whether a
 * supply voltage entry is required.
 */
using System.Windows;
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.CmmtAs.CommonLib.Resources;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Drives.DriveConfiguration.Enums;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveComponents;
using Zallevia.Tool.Drives.Interfaces.Logic.DriveParameters.Values;
using Zallevia.Tool.Drives.Localisation.Resources;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.Tool.Drives.UIBase.ViewModels.Wrappers.Commands;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using MethodAddresses = Zallevia.Tool.CmmtAs.CommonLib.MethodAddresses;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Parameterisation
{
    public class CmmtAsDeviceSettingsPageViewModel : DeviceSettingsPageViewModel
    {
        #region Wrappers

        private ToolParameterWrapper _rSelectorSetWrapper;
        /// <summary>
        /// Wrapper used by the UI to handle P0.658.0.0
        /// </summary>
        [RepresentsParameter("P0.658.0.0", EssentialType.isEssential, "")]
        public ToolParameterWrapper RSelectorSetWrapper
        {
            get { return _rSelectorSetWrapper; }
            set
            {
                _rSelectorSetWrapper = value;
                // Notifying after the field is written means a listener reading the getter sees
                // the new wrapper; nameof keeps the notified name in step with the property if it
                // is renamed.
                OnPropertyChanged(nameof(RSelectorSetWrapper));
            }
        }

        protected override MethodAddress[] FirmwareDownloadCommandMethodAddresses
        {
            get
            {
                // A fresh one-element array is built on every read, so callers cannot change what
                // later reads return by editing the array they got.
                return new[] { MethodAddresses.M0_960_0 };
            }
        }

        private ToolValueWrapper _supplyVoltageToolValueWrapper;
        /// <summary>
        /// Wrapper used by the UI to handle I57
        /// </summary>
        [RepresentsParameter("I57", EssentialType.isEssential, "")]
        public override ToolValueWrapper SupplyVoltageToolValueWrapper
        {
            get { return _supplyVoltageToolValueWrapper; }
            set
            {
                // The override keeps its own backing field and raises the change under this
                // property's name, so bindings to SupplyVoltageToolValueWrapper refresh when it is
                // replaced.
                _supplyVoltageToolValueWrapper = value;
                OnPropertyChanged(nameof(SupplyVoltageToolValueWrapper));
            }
        }

        private ToolParameterWrapper _enableModeWrapper;
        [RepresentsParameter("P1.10232.0.0", EssentialType.isEssential, "")]
        public override ToolParameterWrapper EnableModeWrapper
        {
            get { return _enableModeWrapper; }
            set
            {
                _enableModeWrapper = value;
                OnPropertyChanged(nameof(EnableModeWrapper));
            }
        }

        public override bool IsSupplyVoltageRequired
        {
            get
            {
                // The null-conditional chain yields null when the delegate is unset, when it
                // returns null, or when the drive components are not IElectricDriveComponents, and
                // each of these cases falls to false.
                IElectricDriveComponents electricDriveComponents = LogicRequestDelegate?.Invoke()?.DriveComponents as IElectricDriveComponents;
                if (electricDriveComponents == null)
                    return false;

                // Any null along the chain makes the lifted comparison false, so a missing
                // container, drive or load voltage also means not required; a load voltage of 230
                // gives true, while 360 and 400 give false because the test is strictly below 360.
                return electricDriveComponents.ServoDriveConfigurationContainer?.ServoDrive?.LoadVoltage < 360;

            }
        }

        private ToolParameterWrapper _dcDischargeFastWrapper;
        [RepresentsParameter("P0.4816.0.0", EssentialType.isEssential, "")]
        public ToolParameterWrapper DcDischargeFastWrapper
        {
            get { return _dcDischargeFastWrapper; }
            set
            {
                // Like the other setters here, this replaces the wrapper object itself and
                // notifies even when the same instance is assigned again.
                _dcDischargeFastWrapper = value;
                OnPropertyChanged(nameof(DcDischargeFastWrapper));
            }
        }

        private ToolParameterWrapper _dcVoltageSourceWrapper;
        [RepresentsParameter("P0.5113.0.0", EssentialType.isEssential, "")]
        public ToolParameterWrapper DcVoltageSourceWrapper
        {
            get { return _dcVoltageSourceWrapper; }
            set
            {
                _dcVoltageSourceWrapper = value;
                OnPropertyChanged(nameof(DcVoltageSourceWrapper));
            }
        }

        private ToolParameterWrapper _eLimExtWrapper;
        [RepresentsParameter("P0.6512.0.0", EssentialType.isEssential, "")]
        public ToolParameterWrapper ELimExtWrapper
        {
            get { return _eLimExtWrapper; }
            set
            {
                // The attribute string on each property is its only link to a parameter, so
                // changing an identifier changes which parameter the property is marked as
                // representing while its name stays the same.
                _eLimExtWrapper = value;
                OnPropertyChanged(nameof(ELimExtWrapper));
            }
        }

        private ToolParameterWrapper _pNomExtWrapper;
        [RepresentsParameter("P0.6511.0.0", EssentialType.isEssential, "")]
        public ToolParameterWrapper PNomExtWrapper
        {
            get { return _pNomExtWrapper; }
            set
            {
                _pNomExtWrapper = value;
                OnPropertyChanged(nameof(PNomExtWrapper));
            }
        }

        private ToolParameterWrapper _rExtWrapper;
        [RepresentsParameter("P0.6510.0.0", EssentialType.isEssential, "")]
        public ToolParameterWrapper RExtWrapper
        {
            get { return _rExtWrapper; }
            set
            {
                _rExtWrapper = value;
                OnPropertyChanged(nameof(RExtWrapper));
            }
        }

        private ToolParameterWrapper _dcVoltageLimitLowUserWrapper;
        [RepresentsParameter("P0.4814.0.0", EssentialType.isEssential, "")]
        public ToolParameterWrapper DcVoltageLimitLowUserWrapper
        {
            get { return _dcVoltageLimitLowUserWrapper; }
            set
            {
                // Because it is essential like every parameter tag in this class, it is marked
                // with EssentialType.isEssential and an empty final attribute argument.
                _dcVoltageLimitLowUserWrapper = value;
                OnPropertyChanged(nameof(DcVoltageLimitLowUserWrapper));
            }
        }

        #endregion
    }
}
