using System;
using System.IO;
using System.Net;
using CmmpAsDriveStandIn;
using Xunit;
using Zallevia.TORNETOR.PlugInBase.Drives;

namespace TornetorCmmx.Tests
{
    /// <summary>The CMMX plug-in online against the drive stand-in's parameter text channel (CANopen object telegrams).</summary>
    public class OnlineTests : IDisposable
    {
        private readonly CmmpAsDrive drive = new CmmpAsDrive(IPAddress.Loopback, 0);
        private readonly ParTextServer par;

        public OnlineTests()
        {
            par = new ParTextServer(drive, IPAddress.Loopback, 0);
            drive.LoadCanObjects(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "cmmx-objects.txt"));
        }

        public void Dispose()
        {
            par.Dispose();
            drive.Dispose();
        }

        private OpenPlugIn Connect(bool show = false)
        {
            var open = new OpenPlugIn(show: show);
            open.PlugIn.DataManager.GlobalVariables[DrivesDataManager.DefaultComSettingsVariableName + ".Port"].Value = par.Port;
            return open;
        }

        [Fact]
        public void GoingOnlineReadsTheDeviceInformation()
        {
            using (var open = Connect())
            {
                Assert.True(open.PlugIn.CommManager.GoOnline(), string.Join("\n", open.Output));
                Assert.True(open.Params.Drives.Device.Status.Online.Value);
                Assert.Equal(0x10004L, open.Params.Cmmx.Configuration.Controller.Information.FirmwareVersion.Value);
                Assert.Equal(0x12D687L, open.Params.Cmmx.Configuration.Controller.Information.SerialNumber.Value);
                open.PlugIn.CommManager.GoOffline();
                Assert.False(open.Params.Drives.Device.Status.Online.Value);
            }
        }
    }
}
