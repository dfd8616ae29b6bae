/*
 * Implements every BasePageViewModel hook with no behaviour, so this debug page holds no state,
 * subscribes to no messages and returns null for both extra parameter address lists. Whatever the
 * page shows must come from BasePageViewModel or the view itself.
 */
using System.Collections.Generic;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.UIBase.ViewModels.DEBUG
{
    public class PluginInternalsPageViewModel : BasePageViewModel
    {

        /// <summary>
        /// Nothing is prepared before or during initialisation, because the page has no fields to
        /// set up.
        /// </summary>
        protected override void PreInitialiseViewModel()
        {
        }

        protected override void InitialiseViewModel()
        {
        }

        /// <summary>
        /// Role, translation and online state changes leave the page unchanged.
        /// </summary>
        protected override void ActiveRoleChanged()
        {
        }

        protected override void OnTranslationContainerChanged()
        {
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        /// <summary>
        /// Key input published to the page is ignored.
        /// </summary>
        public override void PublishAction(System.Windows.Input.ModifierKeys modifierKeys, System.Windows.Input.Key dataKey)
        {
        }

        protected override void InternalDataModelChanged()
        {
        }

        protected override void DeviceDataModelChanged()
        {
        }

        /// <summary>
        /// This method returns all additional parameters that should be updated fast.
        /// </summary>
        protected override IEnumerable<ParameterAddress> GetAdditionalFastUpdateParameterAddresses() => null;

        /// <summary>
        /// This method returns all additional parameters that should be updated urgent.
        /// </summary>
        protected override IEnumerable<ParameterAddress> GetAdditionalUrgentUpdateParameterAddresses() => null;

        /// <summary>
        /// Suspend and resume do no work because there are no subscriptions or loaded data to
        /// release or restore.
        /// </summary>
        protected override void SuspendAsync()
        {
        }

        protected override void ResumeAsync()
        {
        }

        /// <summary>
        /// Reports about missing essential attributes, whether for a group or a single property,
        /// are ignored.
        /// </summary>
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        protected override void HandlePropertyChanges(string propertyName)
        {
        }

        protected override void ConfigurationIsValidChanged()
        {
        }
    }
}
