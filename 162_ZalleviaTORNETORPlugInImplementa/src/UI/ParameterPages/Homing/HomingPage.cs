using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.Homing
{
	/// <summary>
	/// Parameter page for homing.
	/// </summary>
	public partial class HomingPage : CmmoBaseTabableMainPage
	{
		/// <summary>
		/// See ctor header of base.
		/// </summary>
		public HomingPage()
		{
			InitializeComponent();
		}


		///<inheritdoc/>
		protected override void SetupHelp()
		{
			HelpInfo.HelpFile = "Homing";
		}


		///<inheritdoc/>
		protected override void InitSP()
		{
			base.InitSP();

			// Tabs appear in the order they are added, so the homing method tab comes before the
			// settings tab that depends on its target choice.
			AddTabPage(Translations.ParameterPageHomingMethod.ID, typeof(CmmoBase.UI.ParameterPages.Homing.HomingMethodPage));
			AddTabPage(Translations.ParameterPageHomingSettings.ID, typeof(HomingSettingsPage));
		}
	}
}
