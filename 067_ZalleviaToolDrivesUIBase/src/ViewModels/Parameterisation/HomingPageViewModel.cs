/*
 * An abstract page view model for the homing parameterisation page, deriving from
 * ParameterisationPageViewModel. It declares no properties of its own. Each lifecycle, change and
 * essential-attribute hook it overrides has an empty body, so all page behaviour comes from the
 * base class or from a derived page that overrides these hooks again.
 */
namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    using System.Runtime.CompilerServices;
    using Zallevia.Tool.Drives.Interfaces;
    using Zallevia.Tool.Drives.LogicBase.Interfaces;
    using Zallevia.Tool.Drives.LogicBase.Utilities;
    using Zallevia.Tool.Drives.UIBase.Controls.Diagrams;
    using Zallevia.Tool.Drives.UIBase.Helpers;

    /// <summary>
    /// Provides the ViewModel of the parameterisationHoming page.
    /// </summary>
    public abstract class HomingPageViewModel : ParameterisationPageViewModel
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

        /// <inheritdoc />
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
        /// The group and its availability flag are accepted and ignored.
        /// </summary>
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        /// <summary>
        /// Single-property availability reports are accepted and ignored.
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
