/*
 * Builds a tabbed application-data page. InitSP first runs the base initialization and then adds
 * two tabs: operation modes, and the environment page taken from the CmmoSt namespace through the
 * alias below.
 */
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.ParameterPages;
using EnvironmentPage = Zallevia.TORNETOR.PlugInImplementation.CmmoSt.UI.ParameterPages.ApplicationData.EnvironmentPage;

namespace Zallevia.TORNETOR.PlugInImplementation.Emca.UI.ParameterPages.ApplicationData
{
  public partial class ApplicationDataPage : CmmoBaseTabableMainPage
  {
    public ApplicationDataPage()
    {
      InitializeComponent();
    }

    protected override void SetupHelp()
    {
      HelpInfo.HelpFile = "ApplicationData";
    }

    protected override void InitSP()
    {
      base.InitSP();

      AddTabPage(Translations.ParameterPageApplicationDataOperationModes.ID, typeof(OperationModePage));
      AddTabPage(Translations.ParameterPageApplicationDataEnvironment.ID, typeof(EnvironmentPage));
    }
  }
}
