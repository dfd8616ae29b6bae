/*
 * Backs the hardware switches step of the first-setup wizard. It exposes the homing-switch and
 * limit-switch parameters for binding and notifies their bindings again once the device reports
 * that it is configured. On each resume it removes the invalid limit-switch configuration entry
 * from the choices offered, unless that entry is the current value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Wizards.WizardBase.ViewModels;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.DriveConfiguration.Wizards.FirstSetup.ViewModels
{
    public abstract class HardwareSwitchesViewModel : WizardBasePageViewModel, IHardwareSwitchesViewModel
    {
        #region Methods

        public string IdentCode => Translation.HardwareSwitchesConfigurationPageViewModelSelectText;

        #endregion Methods
        /// <summary>
        /// The attribute names ToolParameter_PropertyChanged as the change handler for this
        /// property.
        /// </summary>
        [PropertyChangedEventHandler(nameof(ToolParameter_PropertyChanged))]
        public abstract ToolParameterWrapper IsDeviceConfigured { get; set; }

        private void ToolParameter_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == string.Empty || e.PropertyName == "ObjectValue")
            {
                // The refresh happens only when the device-configured parameter itself changes to
                // true; a change to false leaves the bound wrappers as they are.
                if (sender == IsDeviceConfigured && IsDeviceConfigured != null && IsDeviceConfigured.GetAs<bool>())
                {
                    OnPropertyChanged(nameof(HomingSwitchWrapper));
                    OnPropertyChanged(nameof(LimitSwitchesWrapper));
                }
            }
        }

        public abstract ToolParameterWrapper HomingSwitchWrapper { get; set; }
        public abstract ToolValueWrapper LimitSwitchesWrapper { get; set; }
        public abstract EnumEntry LimitSwitchConfigurationInvalidEnumEntry { get; }

        protected override void ResumeAsync()
        {
            base.ResumeAsync();
            InitInternalParameters();
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        private void InitInternalParameters()
        {
            // Skips the filtering while LimitSwitchesWrapper is not yet bound.
            if (LimitSwitchesWrapper != null && !Equals(LimitSwitchesWrapper.ObjectValue, LimitSwitchConfigurationInvalidEnumEntry))
            {
                // If the invalid entry is currently selected, the choices stay unfiltered so the
                // current value remains among them. Otherwise the entry is dropped, for example
                // choices A, Invalid, B become A, B.
                var legalPossibilities =
                    LimitSwitchesWrapper?.LegalPossibilities?.Cast<object>()
                        .Where(x => !Equals(x, LimitSwitchConfigurationInvalidEnumEntry))
                        .ToList();

                LimitSwitchesWrapper?.SetLegalPossibilitiesOverride(legalPossibilities);
            }
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            // This page adds no parameters beyond the base set for fast or urgent updates.
            return null;
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }
    }
}
