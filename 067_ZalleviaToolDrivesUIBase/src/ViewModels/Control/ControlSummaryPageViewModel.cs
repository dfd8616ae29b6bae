/*
 * Supplies an abstract page view model for control summary pages in which every listed base hook
 * is overridden to do nothing. A derived page ignores initialisation, translation, validity,
 * online-state, role, data-model, suspend and resume notifications, and property changes, unless
 * it overrides that hook again. It also adds no fast-update or urgent-update parameter addresses.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.Control
{
    public abstract class ControlSummaryPageViewModel : BasePageViewModel
    {
        protected override void PreInitialiseViewModel()
        {
            
        }

        protected override void InitialiseViewModel()
        {
            
        }

        protected override void OnTranslationContainerChanged()
        {
            
        }

        protected override void ConfigurationIsValidChanged()
        {
           
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
            
        }

        /// <summary>
        /// Key presses published to this page are ignored, whatever the modifiers.
        /// </summary>
        public override void PublishAction(ModifierKeys modifierKeys, Key dataKey)
        {
            
        }

        protected override void InternalDataModelChanged()
        {
            
        }

        protected override void DeviceDataModelChanged()
        {
            
        }

        protected override void ActiveRoleChanged()
        {
            
        }

        protected override void SuspendAsync()
        {
            
        }

        protected override void ResumeAsync()
        {
            
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string @group)
        {
            
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
            
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
            
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses()
        {
            // Returns null rather than an empty sequence, so callers receive null for the extra
            // fast-update addresses; the urgent-update override below does the same.
            return null;
        }

        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses()
        {
            return null;
        }
    }
}
