/*
 * Page view model that exposes three I/O state parameters as wrappers. Each wrapper is tied by
 * RepresentsParameter to an address and raises PropertyChanged when it is replaced. Unlike the
 * other pages, it derives directly from BasePageViewModel and overrides the lifecycle, change,
 * availability and key handling hooks shown here with empty bodies. It returns null for both lists
 * of additional update addresses, so it adds no behaviour of its own beyond holding the wrappers.
 */
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.Helpers;
using Zallevia.Tool.Drives.UIBase.ViewModels;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.EssentialTypes;
using System.Collections.Generic;
using System.Windows.Input;

namespace Zallevia.Tool.CmmtAs.UI.ViewModels.Diagnosis
{
    public class DiagnosisIoStatePageViewModel : BasePageViewModel
    {
        /// <summary>
        /// These backing fields are assigned only through the property setters below.
        /// </summary>
        private ToolParameterWrapper _x1AValue;
        private ToolParameterWrapper _x1CValue;
        private ToolParameterWrapper _x1A2Value;

        /// <summary>
        /// Bound to P0.10151.0.0.
        /// </summary>
        [RepresentsParameter("P0.10151.0.0", EssentialType.NA)]
        public ToolParameterWrapper X1AValue
        {
            get
            {
                return _x1AValue;
            }
            set
            {
                _x1AValue = value;
                OnPropertyChanged(nameof(X1AValue));
            }
        }

        /// <summary>
        /// Bound to P0.10152.0.0, the address right after X1AValue.
        /// </summary>
        [RepresentsParameter("P0.10152.0.0", EssentialType.NA)]
        public ToolParameterWrapper X1CValue
        {
            get
            {
                return _x1CValue;
            }
            set
            {
                _x1CValue = value;
                OnPropertyChanged(nameof(X1CValue));
            }
        }

        /// <summary>
        /// This property is read from a P1 address, while the other two use P0 addresses.
        /// </summary>
        [RepresentsParameter("P1.9912.0.0", EssentialType.NA)]
        public ToolParameterWrapper X1A2Value
        {
            get
            {
                return _x1A2Value;
            }
            set
            {
                _x1A2Value = value;
                OnPropertyChanged(nameof(X1A2Value));
            }
        }

        /// <summary>
        /// The pre-initialise and initialise hooks do nothing, so no wrapper is created in this
        /// class.
        /// </summary>
        protected override void PreInitialiseViewModel()
        {
        }

        protected override void InitialiseViewModel()
        {
        }

        /// <summary>
        /// Translation, configuration validity and data model changes are all ignored by this page.
        /// </summary>
        protected override void OnTranslationContainerChanged()
        {
        }

        protected override void ConfigurationIsValidChanged()
        {
        }

        protected override void InternalDataModelChanged()
        {
        }

        protected override void DeviceDataModelChanged()
        {
        }

        /// <summary>
        /// Role changes and the suspend and resume hooks do nothing here.
        /// </summary>
        protected override void ActiveRoleChanged()
        {
        }

        protected override void SuspendAsync()
        {
        }

        protected override void ResumeAsync()
        {
        }

        /// <summary>
        /// Reports of group and single attribute availability are ignored, so unavailable
        /// parameters change nothing on this page.
        /// </summary>
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        /// <summary>
        /// Property changes, including the ones raised by the setters above, get no extra handling
        /// here.
        /// </summary>
        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        /// <summary>
        /// Online state changes are ignored.
        /// </summary>
        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        /// <summary>
        /// Every key combination is ignored because the page defines no keyboard actions.
        /// </summary>
        public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
        {
        }

        /// <summary>
        /// This returns null, not an empty sequence, so no extra fast-update addresses are named.
        /// </summary>
        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            return null;
        }

        /// <summary>
        /// Likewise returns null, so no extra urgent-update addresses are named.
        /// </summary>
        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }
    }
}
