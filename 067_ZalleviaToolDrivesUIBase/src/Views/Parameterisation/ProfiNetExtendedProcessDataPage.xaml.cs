using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Drives.UIBase.Controls.ParameterListControl.Views;
using Zallevia.Tool.Drives.UIBase.Attributes;
using Zallevia.Tool.Drives.UIBase.ViewModels.Parameterisation;
using Zallevia.SuiteUI.Contract.Navigation;

namespace Zallevia.Tool.Drives.UIBase.Views.Parameterisation
{
	/// <summary>
	/// Represents the PROFINET extended process data - page within the drive configurator.
	/// </summary>
	[PageViewModelType(typeof(ProfiNetExtendedProcessDataPageViewModel))]
	public partial class ProfiNetExtendedProcessDataPage : ParameterisationPage
	{
		#region public ProfiNetExtendedProcessDataPage()
		/// <summary>
		/// Represents the PROFINET extended process data - page within the drive configurator.
		/// </summary>
		public ProfiNetExtendedProcessDataPage() : base()
		{
			// InitializeComponent creates ExpertsListControlView from the XAML; until it runs the
			// field is null, so FilterTargetRefreshMethod must not be called before this line.
			this.InitializeComponent();
		}
		#endregion

		#region protected override void FilterTargetRefreshMethod()
		/// <summary>
		/// Overrides the method to reset the filter within the Experts-list if the target range changes.
		/// </summary>
		protected override void FilterTargetRefreshMethod() 
		{
			// Refreshing the list view is all that happens here; the page keeps no filter state
			// itself, so the experts list re-evaluates its filter against the new target range.
			this.ExpertsListControlView.RefreshView();
		}
		#endregion

	}
}
