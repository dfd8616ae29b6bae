using System;
using System.Drawing;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels;

namespace TornetorCmmx.Tests
{
    /// <summary>
    /// A concrete CMMX plug-in for the tests and the example host: the CMMX base plug-in (085) is abstract and its
    /// concrete plug-ins (CMMS-ST, 194) are another area's. It takes the CMMS-ST controller of the drives database and
    /// shows the base's configuration page.
    /// </summary>
    public class TestCmmxPlugIn : CmmxBasePlugIn
    {
        private readonly TestCmmxPlugInConfiguration configuration = new TestCmmxPlugInConfiguration();

        public TestCmmxPlugIn()
        {
            SetDeviceFamilyName("Zallevia.TORNETOR.PlugInImplementation.CMMX-Test");
        }

        public override CmmxPlugInConfiguration Configuration
        {
            get { return configuration; }
        }

        protected override DataManager CreateDataManager()
        {
            return new TestCmmxDataManager(this);
        }

        protected override GUIManager CreateGuiManager()
        {
            return new TestCmmxGuiManager(this);
        }
    }

    public class TestCmmxDataManager : CmmxBaseDataManager
    {
        public TestCmmxDataManager(TestCmmxPlugIn plugin)
            : base(plugin)
        {
        }

        protected override void SetControllerType()
        {
            Params.Cmmx.Configuration.ControllerType.Value = CMMXBaseVarsT.ControllerTypeEnum.CMMS_ST;
        }

        /// <summary>
        /// A new device gets the plug-in's initial controller of the drives database (in the product the host's
        /// configuration step chooses it before the device opens).
        /// </summary>
        protected override void BeforeOpen()
        {
            base.BeforeOpen();
            if (Params.Cmmx.Configuration.Controller.Id.Value == -1)
            {
                var controller = RepositoryFactory.GetControllerRepository().GetController(((CmmxBasePlugIn)Plugin).Configuration.InitialControllerName);
                if (controller != null) Params.Cmmx.Configuration.Controller.Id.Value = controller.Id;
            }
        }
    }

    public class TestCmmxGuiManager : CmmxBaseGuiManager
    {
        public TestCmmxGuiManager(TestCmmxPlugIn plugin)
            : base(plugin)
        {
        }

        protected override Type ConfigurationPanelPageType
        {
            get { return typeof(ConfigurationPanel); }
        }
    }

    /// <summary>The settings of a CMMS-ST controller (stepper motors, load voltage, the database's CMMS-ST-C8-7).</summary>
    public class TestCmmxPlugInConfiguration : CmmxPlugInConfiguration
    {
        public override string DeviceFamilyShortName { get { return "CMMX-Test"; } }
        public override Image ControllerPicture { get { return new Bitmap(160, 120); } }
        public override Image SmallControllerPicture { get { return new Bitmap(80, 60); } }
        public override bool SaveEncoderSettingsSupported { get { return false; } }
        public override bool LoadVoltageSupported { get { return true; } }
        public override bool MotorRequiresReset { get { return false; } }
        public override bool StepperMotorsSupported { get { return true; } }
        public override bool StatorSettingsNeeded { get { return true; } }
        public override bool TemperatureSensorDisabled { get { return false; } }
        public override bool IgnoreMotorOverheatErrorSupported { get { return true; } }
        public override double ScalingVoltageMinimum { get { return 1.2; } }
        public override double ScalingVoltageMaximum { get { return 153.0; } }
        public override string DatabaseControllerName { get { return "CMMS-ST-C8-7%"; } }
        public override string InitialControllerName { get { return "CMMS-ST-C8-7-G2"; } }
        public override string FirmwareFileFilter { get { return "CMMS-ST Firmware (*.fc)| *.fc"; } }
    }
}
