using Zallevia.Parameter.Views;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfiguration
{
	/// <summary>
	/// Interaction logic for TraceChannelConfigurationParameterGroupControl.xaml.
	/// </summary>
	public partial class TraceChannelConfigurationParameterGroupControl : ParameterGroup
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="TraceChannelConfigurationParameterGroupControl"/> class.
		/// </summary>
		public TraceChannelConfigurationParameterGroupControl()
		{
			// Loads the layout from the accompanying markup; must run before any named element of
			// the panel is touched.
			this.InitializeComponent();
		}
	}
}
