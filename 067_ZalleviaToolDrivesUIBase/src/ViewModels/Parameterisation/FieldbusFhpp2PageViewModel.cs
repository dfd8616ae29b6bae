/*
 * An abstract page view model for an FHPP2 fieldbus page, deriving from
 * ParameterisationPageViewModel. Every hook it overrides has an empty body, so online-state,
 * data-model, role, resume, suspend, essential-attribute and property-change notifications cause
 * nothing at this level. A derived page that needs any of them must override it again.
 */
namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    using System.Windows;
    using Zallevia.Tool.CommonUIComponents.Helpers;
    using Zallevia.Tool.Drives.Interfaces;
    using Zallevia.Tool.Drives.LogicBase.Data;
    using Zallevia.Tool.Drives.LogicBase.Interfaces;
    using Zallevia.Tool.Drives.LogicBase.Utilities;
    using Zallevia.Tool.Drives.UIBase.Helpers;

    /// <summary>
    /// Provides the ViewModel of the pageFieldbusFhpp2.
    /// </summary>
    public abstract class FieldbusFhpp2PageViewModel : ParameterisationPageViewModel
    {
        /// <inheritdoc/>
        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        /// <inheritdoc />
        protected override void DeviceDataModelChanged()
        {
        }

        /// <inheritdoc/>
        protected override void InternalDataModelChanged()
        {
        }

        /// <summary>
        /// Left empty, so a change of the active role triggers nothing here unless a derived page
        /// overrides this again.
        /// </summary>
        protected override void ActiveRoleChanged()
        {
        }

        /// <inheritdoc/>
        protected override void ResumeAsync()
        {
        }

        /// <inheritdoc />
        protected override void SuspendAsync()
        {
        }

        /// <summary>
        /// The group name and its availability flag are accepted and dropped; nothing is stored or
        /// shown for them.
        /// </summary>
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        /// <summary>
        /// Single-property availability reports are ignored in the same way as group reports.
        /// </summary>
        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        /// <inheritdoc/>
        protected override void HandlePropertyChanges(string propertyName)
        {
        }
    }
}
