/*
 * An abstract page view model for the modulo page with no members of its own. Each overridden hook
 * is empty, so online, data-model, role, suspend, resume, attribute and property changes cause
 * nothing at this level.
 */
namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    /// <summary>
    /// Provides the ViewModel of the pageModulo.
    /// </summary>
    public abstract class ModuloPageViewModel : ParameterisationPageViewModel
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
        /// Group availability reports have no effect here.
        /// </summary>
        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string group)
        {
        }

        /// <summary>
        /// Single-property availability reports have no effect here.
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
