/*
 * Builds a tabbed axis page. After base initialization, InitSP adds a limits tab and the axis
 * options tab, each keyed by a translation ID and given as a page type.
 */
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.Axis
{
  public partial class AxisPage : CmmoBaseTabableMainPage
  {
    public AxisPage()
    {
      InitializeComponent();
    }

    protected override void SetupHelp()
    {
      HelpInfo.HelpFile = "AxisPage";
    }

    protected override void InitSP()
    {
      base.InitSP();

      AddTabPage(Translations.ParameterPageAxisLimits.ID, typeof(AxisLimitsPage));
      AddTabPage(Translations.ParameterPageAxisOptions.ID, typeof(AxisOptionsPage));
    }
  }
}
