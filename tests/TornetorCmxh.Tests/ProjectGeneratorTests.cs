using System;
using System.IO;
using Xunit;
using Zallevia.TornetorProjectGenerator.Contracts;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInImplementation.CmmoBase;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh;
using Zallevia.TORNETOR.PlugInImplementation.Cmxh.UI.ParameterPages;

namespace TornetorCmxh.Tests
{
    /// <summary>The project generator creates a CMXH device (controller, gantry motor and axis, workspace) through the plug-in.</summary>
    public class ProjectGeneratorTests
    {
        private class DriveConfiguration : IDriveConfiguration
        {
            public DriveController Controller { get; set; }
            public DriveMotor Motor { get; set; }
            public DriveGear Gear { get; set; }
            public DriveAxis Axis { get; set; }
            public DriveMountingKit MountingKit { get; set; }
            public DriveMotorCable MotorCable { get; set; }
        }

        /// <summary>The size-30 gantry by its order numbers (motor 24860, axis 80836: id ÷ 4).</summary>
        private static DriveConfiguration Gantry30(int controller)
        {
            return new DriveConfiguration
            {
                Controller = new DriveController { SapCacosId = controller },
                Motor = new DriveMotor { SapCacosId = 6215 },
                Axis = new DriveAxis { SapCacosId = 20209, Length1 = 300, Length2 = 200, Load = 1 }
            };
        }

        [Fact]
        public void TheProjectGeneratorCreatesTheSize30GantryFromItsOrderNumbers()
        {
            var creator = (ITornetorPlugInComponentDataCreator)new CmxhPlugIn();
            string path = Path.Combine(Path.GetTempPath(), "TornetorCmxhTests", Guid.NewGuid().ToString("N"));
            creator.Initialize(path, "CMXH");
            var plugin = (CmxhPlugIn)creator;
            try
            {
                foreach (int controller in new[] { 13049, 11861 })
                {
                    creator.Reset();
                    creator.SetConfiguration(Gantry30(controller));
                    CMMOBaseVarsT.CmmoBaseT.DataT.IConfigurationT configuration = plugin.Params.CmmoBase.Data.Configuration;
                    Assert.Equal(601, configuration.Controller.TypeID.Value);
                    Assert.Equal(24860, configuration.Motor.TypeID.Value);
                    Assert.Equal(80836, configuration.Axis.TypeID.Value);
                    Assert.Equal(CMMOBaseVarsT.ExcmSizesEnum.EXCM_30, configuration.Excm.Size.Value);
                    Assert.Equal(300, configuration.Excm.WorkspaceX.Value);
                    Assert.Equal(200, configuration.Excm.WorkspaceY.Value);
                }
                // the created project, saved and opened as the host opens it (--project), shows its configuration page
                string file = Path.Combine(path, "cmxh.xml");
                plugin.DataManager.GlobalVariables.SaveData(file);
                var saved = new CmxhPlugIn();
                try
                {
                    saved.Initialize(null);
                    saved.DataManager.LoadProjectData(file, new System.Collections.ArrayList());
                    saved.Open();
                    using (var page = new ConfigurationPage())
                    {
                        page.ServiceProvider = ((DrivesGuiManager)saved.GUIManager).ServiceProvider;
                    }
                }
                finally
                {
                    saved.Exit();
                }
                // a controller the database lacks keeps its message
                var unknown = Assert.Throws<NotSupportedException>(() => creator.SetConfiguration(Gantry30(1)));
                Assert.Equal("Controller (SapCacosID=1) not found in database.", unknown.Message);
            }
            finally
            {
                plugin.Dispose();
            }
        }
    }
}
