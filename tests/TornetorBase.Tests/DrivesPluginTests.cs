using System;
using System.Net;
using CmmpAsDriveStandIn;
using Xunit;
using Zallevia.EditorSDK.Data;
using Zallevia.TORNETOR.PlugInBase;
using Zallevia.TORNETOR.PlugInBase.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives;
using Zallevia.TORNETOR.PlugInBase.Drives.Communication;
using Zallevia.TORNETOR.PlugInBase.Drives.Forms;
using Zallevia.TORNETOR.PlugInBase.Drives.Manager;

namespace TornetorBase.Tests
{
    /// <summary>
    /// The drive plug-in base as a plug-in uses it: its comm manager fills MethodList from the channel file, goes online
    /// over a channel to the CMMP-AS stand-in and uploads through the adapters of its GUI manager.
    /// </summary>
    public class DrivesPluginTests : IDisposable
    {
        private readonly CmmpAsDrive drive = new CmmpAsDrive(IPAddress.Loopback, 0);
        private readonly ParTextServer par;

        public DrivesPluginTests()
        {
            par = new ParTextServer(drive, IPAddress.Loopback, 0);
        }

        public void Dispose()
        {
            par.Dispose();
            drive.Dispose();
        }

        private class TestData : DrivesDataManager
        {
            protected override VariableCollection CreateVariables()
            {
                return Fixtures.Variables(new UIntVar("DeviceType"));
            }
        }

        private class TestComm : DrivesCommManager
        {
            public int Port;
            public string Errors = "";

            protected override void AfterInit()
            {
                string dir = Fixtures.NewDirectory();
                var objects = Fixtures.Objects(dir, Fixtures.CanOpenObjectType(dir), Fixtures.CanOpenObject("DeviceType", "1018", "02", "Unsigned32", "ReadOnly"));
                var file = Fixtures.ChannelFile(dir, "Id='ReadIdentity' Class='GenericPARCommunicationMethod' RuleSet='Zallevia.TORNETOR.PlugInBase.Communication.MeldaLixet'",
                                                Fixtures.Item("ast", "Read", "DeviceType", "DeviceType"));
                MethodList.AddRange(file.CreateMethods(Plugin.DataManager.GlobalVariables, objects, new CalculatorFactory()));
            }

            protected override void OpenInterface()
            {
                Channel = CommunicationChannel.ConnectTcp("127.0.0.1", Port);
            }

            protected override void ShowCommunicationError(CommStatus commStatus, string message, CallErrorEventArgs args)
            {
                Errors += commStatus + ":" + message;
            }
        }

        private class TestGui : DrivesGuiManager
        {
            protected override MainControl CreateMainControl()
            {
                return null;
            }

            public override CommunicationAdapter[] GetCommunicationAdapters()
            {
                return new[] { new CommunicationAdapter("ReadIdentity") };
            }
        }

        private class TestPlugin : DrivesPlugin
        {
            public int Port;
            protected override DataManager CreateDataManager() { return new TestData(); }
            protected override CommManager CreateCommManager() { return new TestComm { Port = Port }; }
            protected override GUIManager CreateGuiManager() { return new TestGui(); }
            public void RunUpload() { Upload(); }
            public void RunToggleOnline() { ToggleOnline(); }
        }

        [Fact]
        public void PluginGoesOnlineAndUploadsThroughItsAdapters()
        {
            var plugin = new TestPlugin { Port = par.Port };
            plugin.Initialize(null);
            plugin.Open();
            Assert.NotNull(plugin.CommManager.MethodList["ReadIdentity"]);

            // offline: the upload does not reach the drive
            int requests = drive.Requests;
            plugin.RunUpload();
            Assert.Equal(requests, drive.Requests);

            plugin.RunToggleOnline();
            Assert.True(plugin.CommManager.Online);
            plugin.RunUpload();
            Assert.Equal(0x2005u, plugin.DataManager.GlobalVariables["DeviceType"].Value.UIntValue);
            Assert.Equal("", ((TestComm)plugin.CommManager).Errors);

            // the drive's answers lack the checksum the rule checks: the failure reaches ShowCommunicationError
            drive.ChecksumAnswers = false;
            plugin.RunUpload();
            Assert.NotEqual("", ((TestComm)plugin.CommManager).Errors);
            plugin.Exit();
            Assert.False(plugin.CommManager.Online);
        }
    }
}
