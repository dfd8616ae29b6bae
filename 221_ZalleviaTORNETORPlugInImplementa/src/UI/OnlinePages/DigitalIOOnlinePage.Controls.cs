namespace Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.OnlinePages
{
    using Controls;
    using Zallevia.TORNETOR.PlugInImplementation.CmmoBase.UI.OnlinePages;

    public partial class DigitalIOOnlinePage : DeviceStatusOnlinePage
    {
        public DigitalIOOnlinePage()
        {
            InitializeComponent();

            // Attention: Do not create a new instance for HelpInfo.
            // If you create a new instance, it has no significance. Because simply it cannot transfer back to this page.
            HelpInfo.HelpFile = "OnlinePageDigitalIO";
            // The three child controls share the page's help file, so F1 on any of them opens the
            // same topic as the page itself.
            deviceStateUserControl.HelpInfo.HelpFile = HelpInfo.HelpFile;
            digitalInputsUserControl.HelpInfo.HelpFile = HelpInfo.HelpFile;
            digitalOutputsUserControl.HelpInfo.HelpFile = HelpInfo.HelpFile;
        }

        protected override void InitSP()
        {
            base.InitSP();

            // The docking variables decide whether the inputs and outputs panels are shown
            // undocked; they are read here because Params is only usable once the service provider
            // is set up.
            digitalInputsUserControl.UndockedVar = Params.CmmoBase.Plugin.Status.Docking.DigitalInputs;
            digitalOutputsUserControl.UndockedVar = Params.CmmoBase.Plugin.Status.Docking.DigitalOutputs;
        }
    }
}
