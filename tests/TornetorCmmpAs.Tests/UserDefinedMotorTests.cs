using System.IO;
using System.Windows.Forms;
using Xunit;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.UserDefinedMotorManagement;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs;

namespace TornetorCmmpAs.Tests
{
    /// <summary>User-defined motors (their defaults, their files and the management dialog) and the interface settings.</summary>
    public class UserDefinedMotorTests
    {
        [Fact]
        public void NewUserDefinedMotorTakesTheControllersValues()
        {
            using (var open = new OpenPlugIn())
            {
                open.Configure();
                using (var dialog = new UserDefinedMotorSettingsDialog(open.Data))
                {
                    var parameters = Constants.Params.Runtime.Plugin.Configuration.UserDefinedMotor.Parameters;
                    open.PlugIn.DefaultsManager.ResetUserDefinedMotorData(parameters);
                    Assert.Equal(560, parameters.NominalVoltage.GetValue(open.Data));
                    Assert.Equal(2.5, parameters.RatedCurrentTemp.DisplayValue.GetValue(open.Data), 3);
                    Assert.Equal(2000.0, parameters.TemperatureMonitoringAnalogueResistance25.DisplayValue.GetValue(open.Data), 3);
                    // another sensor family: its resistances
                    parameters.TemperatureMonitoringAnalogueSensorType.SetValue(open.Data, Constants.Enums.TemperatureMonitoringAnalogueSensorType.KTY841xx);
                    open.PlugIn.DefaultsManager.ResetAnalogSensorResistanceValues(parameters);
                    Assert.Equal(603.0, parameters.TemperatureMonitoringAnalogueResistance25.DisplayValue.GetValue(open.Data), 3);
                }
            }
        }

        [Fact]
        public void SavedUserDefinedMotorIsListedInTheManagementDialog()
        {
            using (var open = new OpenPlugIn())
            {
                string folder = ((DrivesDataManager)open.Data).UserDefinedMotorFilesPath;
                open.Data.CreateDirectoryIfNecessary(folder);
                var document = new UserDefinedMotorDocumentV10 { UserDefinedMotor = new UserDefinedMotor("ServoTest") { NominalVoltage = 560, RatedCurrent = 2 } };
                string file = Path.Combine(folder, "ServoTest.xml");
                document.Save(file);
                try
                {
                    var read = new UserDefinedMotorDocumentManager().GetUserDefinedMotors(folder);
                    Assert.True(read.Count >= 1);
                    using (var dialog = new UserDefinedMotorManagementDialog(open.Data) { ServiceProvider = open.Data })
                    {
                        var list = OpenPlugIn.Find<ListView>(dialog);
                        Assert.Contains("ServoTest", string.Join(",", System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<ListViewItem>(list.Items), i => i.Text)));
                    }
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }

        [Fact]
        public void InterfaceSettingsOfferSerialAndUsb()
        {
            using (var open = new OpenPlugIn(show: true))
            using (CmmpComPortSelectionDialog dialog = open.Gui.CreateCommunicationSettingsDialog())
            {
                dialog.Show(open.Window);
                Application.DoEvents();
                Assert.NotNull(dialog.ActiveSettingsControl);
                Assert.NotNull(OpenPlugIn.Find<Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Controls.USBInterfaceSettingsControl>(dialog));
                dialog.Close();
            }
        }
    }
}
