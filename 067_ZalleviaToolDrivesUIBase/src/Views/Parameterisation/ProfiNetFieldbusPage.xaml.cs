using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.Views;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.SuiteUI.Contract.Navigation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
	/// <summary>
	/// Represents the PROFINET fieldbus - page within the drive configurator.
	/// </summary>
	[PageViewModelType(typeof(ProfiNetFieldbusPageViewModel))]
	public partial class ProfiNetFieldbusPage : ParameterisationPage
	{
		#region public ProfiNetFieldbusPage()
		/// <summary>
		/// Represents the PROFINET fieldbus - page within the drive configurator.
		/// </summary>
		public ProfiNetFieldbusPage() : base()
		{
			// InitializeComponent creates ExpertsListControlView from the XAML, so it must run
			// before anything uses that field, including a call to FilterTargetRefreshMethod.
			this.InitializeComponent();
		}
		#endregion

		#region protected override void FilterTargetRefreshMethod()
		/// <summary>
		/// Overrides the method to reset the filter within the Experts-list if the target range changes.
		/// </summary>
		protected override void FilterTargetRefreshMethod() 
		{
			// Only the list view is refreshed; this page holds no filter state of its own, so a
			// change of target range just makes the experts list re-evaluate its filter.
			this.ExpertsListControlView.RefreshView();
		}
		#endregion

	}
}
