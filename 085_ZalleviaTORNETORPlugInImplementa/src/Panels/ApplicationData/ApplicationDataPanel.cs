// The GUI manager puts it under the tree node "Application data". The page's two parts (OperationModePanel,
// MessagesPanel) are separate panels; this page
// shows them as tabs, as the motor page shows its parts.
namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.ApplicationData
{
    /// <summary>The application data of the axis: the operating mode settings and the messages, each on a tab.</summary>
    public class ApplicationDataPanel : TabableAxisPage
    {
        public ApplicationDataPanel()
        {
            Name = "ApplicationDataPanel";
        }

        public ApplicationDataPanel(AxisPageConfiguration configuration)
            : base(configuration)
        {
            Name = "ApplicationDataPanel";
        }

        protected override void InitSP()
        {
            base.InitSP();
            AddTabPage(Translations.ApplicationDataOperatingModeSettings.ID, typeof(OperationModePanel), PageConfiguration);
            AddTabPage(Translations.ApplicationDataMessages.ID, typeof(MessagesPanel), PageConfiguration);
        }
    }
}
