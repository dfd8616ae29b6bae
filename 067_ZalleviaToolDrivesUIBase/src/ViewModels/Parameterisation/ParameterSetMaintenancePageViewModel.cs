/*
 * Overrides the base page hooks for online state, data models, active role, resume and suspend,
 * essential-attribute reports and property changes, each with an empty body, so derived
 * maintenance pages react to none of them unless they override again.
 */
namespace Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation
{
	/// <summary>
	/// View-model of <see cref="Views.Parameterisation.ParameterisationPageControl"/>
	/// </summary>
	public abstract class ParameterSetMaintenancePageViewModel : ParameterisationPageViewModel 
	{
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

		/// <summary>
		/// Neither essential-attribute report calls the base implementation, so group and
		/// single-property availability are dropped here.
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
	}
}
