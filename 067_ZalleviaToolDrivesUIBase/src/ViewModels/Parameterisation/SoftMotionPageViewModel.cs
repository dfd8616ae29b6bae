/*
 * Provides an abstract softmotion page base whose overrides of the inherited lifecycle, data model
 * and validation hooks all have empty bodies, so the page ignores online, role, resume and suspend
 * changes unless a subclass overrides them again.
 */
namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
    /// <summary>
    /// Base ViewModel to handle softmotion page.
    /// </summary>
    public abstract class SoftMotionPageViewModel : ParameterisationPageViewModel
    {
        /// <summary>
        /// Protected and empty; construction is only possible from a subclass.
        /// </summary>
        protected SoftMotionPageViewModel()
        {
        }

        protected override void OnlineStateChanged(bool onlineState)
        {
        }

        protected override void DeviceDataModelChanged()
        {
        }

        protected override void InternalDataModelChanged()
        {
        }

        protected override void ActiveRoleChanged()
        {
        }

        protected override void ResumeAsync()
        {
        }

        protected override void SuspendAsync()
        {
        }

        protected override void ReportGroupEssentialAttibuteValid(bool groupIsAvailable, string @group)
        {
        }

        protected override void ReportSingleEssentialAttibuteValid(bool propertyIsAvailable, string propertyName)
        {
        }

        /// <summary>
        /// Property changes are not handled here, whatever the property name.
        /// </summary>
        protected override void HandlePropertyChanges(string propertyName)
        {
        }
    }
}
