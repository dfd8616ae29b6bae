using System;
using System.Diagnostics;
using System.IO;
using Xunit;
using Zallevia.TORNETOR.PlugInImplementation.CmmpAs.OutputPages.Controls;

namespace TornetorCmmpAs.Tests
{
    /// <summary>The plug-in against the CMMP-AS drive stand-in: going online, the pages' uploads and downloads.</summary>
    public class OnlineTests
    {
        [Fact]
        public void ExampleHostOpensTheCmmpAsPlugInAndGoesOnline()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            using (var drive = new Drive())
            {
                var start = new ProcessStartInfo("mono",
                    "\"" + Path.Combine(dir, "TornetorHostExample.exe") + "\" \"" + Path.Combine(dir, "Zallevia.TORNETOR.PlugInImplementation.CmmpAs.dll") +
                    "\" Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CmmpAsPlugIn --device-path \"" + OpenPlugIn.NewDirectory() +
                    "\" --device 127.0.0.1:" + drive.Par.Port + " --online --exit")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    WorkingDirectory = dir
                };
                using (Process host = Process.Start(start))
                {
                    string output = host.StandardOutput.ReadToEnd();
                    string errors = host.StandardError.ReadToEnd();
                    Assert.True(host.WaitForExit(120000));
                    Assert.True(host.ExitCode == 0, output + errors);
                    Assert.Contains("initialized: Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CmmpAsPlugIn", output);
                    Assert.Contains("window shows: Zallevia.TORNETOR.PlugInBase.Drives.Forms.MainControl", output);
                    Assert.Contains("online: True", output);
                    Assert.Contains("closed", output);
                }
            }
        }

        [Fact]
        public void PageValueIsDownloadedAndReadBack()
        {
            using (var drive = new Drive())
            using (var open = new OpenPlugIn())
            {
                open.Configure();
                Assert.True(open.GoOnline(drive));
                var adapter = open.Adapter(open.Data.Translations.TreeViewJogMode.ID);
                var velocity = open.Params.CmmpAs.Controller.JogMode.Positive.Velocity;
                // download: the jog velocity goes to its object
                velocity.Value = 12.5;
                Assert.True(open.Comm().Download(new[] { adapter }));
                Assert.Equal("12.5", drive.ValueOf(velocity.FullName));
                // upload: the drive's value comes back into the project
                drive.Set(velocity.FullName, "'33.25'");
                Assert.True(open.Comm().Upload(new[] { adapter }));
                Assert.Equal(33.25, open.Params.CmmpAs.Controller.JogMode.Positive.Velocity.Value, 3);
            }
        }

        [Fact]
        public void AllPagesAreUploadedFromTheDrive()
        {
            using (var drive = new Drive())
            using (var open = new OpenPlugIn())
            {
                open.Configure();
                Assert.True(open.GoOnline(drive));
                drive.Set(open.Params.CmmpAs.Controller.PositionTable.PositionList[5].Position.FullName, "'7.5'");
                Assert.True(open.Comm().Upload(open.Gui.GetCommunicationAdapters()));
                Assert.Equal(7.5, open.Params.CmmpAs.Controller.PositionTable.PositionList[5].Position.Value, 3);
                // the device information: the drive's name and versions (CANopen identity objects)
                Assert.True(open.Comm().ExecuteSyncMethod("ReadDeviceInformation").Success);
                Assert.Equal("CMMP-AS-C2-3A-M3", open.Params.Runtime.Device.Data.Manufacturer.Value);
                Assert.Equal("4.0.1501.1.2", open.Params.Runtime.Device.Data.FirmwareVersionText.Value);
            }
        }
    
        [Fact]
        public void CamDiscIsLoadedIntoTheDrive()
        {
            using (var drive = new Drive())
            using (var open = new OpenPlugIn(show: true))
            {
                open.Configure();
                Assert.NotNull(open.Select("CamEditorPanel"));
                Assert.True(open.GoOnline(drive));
                // one cam disc of ten points (its data points as the cam designer leaves them)
                var cam = open.Params.CamMotionPlanData.CamTable.CamList[0];
                cam.ValidCourse.Value = (int)Zallevia.TORNETOR.PlugInImplementation.CmmpAs.CMMPASVarsT.ValidCourseEnum.Course;
                var points = open.Data.CamData.CamDataPoints[0];
                points.CamDiscPoints = new long[] { 0, 1000, 2000, 3000, 4000, 5000, 6000, 7000, 8000, 9000 };
                points.LobePoints = new byte[10];
                Assert.True(open.Comm().DownloadCamData());
                // the drive took the number of cams (its object 04B4) and the disc's length (04B8)
                Assert.Equal(1, drive.Device.GetValue(0, 0x04B4));
                Assert.Equal(10, drive.Device.GetValue(0, 0x04B8));
            }
        }
    
        [Fact]
        public void OnlinePagesShowWhileOnline()
        {
            using (var drive = new Drive())
            using (var open = new OpenPlugIn(show: true))
            {
                open.Configure();
                Assert.True(open.GoOnline(drive));
                var tabs = open.Gui.MainControl.OutputTabs;
                Assert.True(tabs.TabPages.Count >= 8, "online pages: " + tabs.TabPages.Count);
                int requests = drive.Device.Requests;
                // the first page is selected at the start: from the last to the first
                for (int i = tabs.TabPages.Count - 1; i >= 0; i--)
                {
                    System.Windows.Forms.TabPage page = tabs.TabPages[i];
                    tabs.SelectedTab = page;
                    OpenPlugIn.Pump(() => open.Gui.ShownOutputPage == page.Controls[0]);
                    Assert.Same(page.Controls[0], open.Gui.ShownOutputPage);
                }
                // the pages' cyclic uploads (manual move, optimisation, regulation, memory card) read the drive
                OpenPlugIn.Pump(() => drive.Device.Requests > requests);
                Assert.True(drive.Device.Requests > requests);
            }
        }

        [Fact]
        public void BrakeOfAMotorWithBrakeIsShownOnTheOperatePage()
        {
            using (var drive = new Drive())
            using (var open = new OpenPlugIn(show: true))
            {
                open.Configure();
                Assert.True(open.GoOnline(drive));
                var tabs = open.Gui.MainControl.OutputTabs;
                var state = OpenPlugIn.Find<DeviceStateControl>(tabs);
                System.Windows.Forms.Control page = state;
                while (!(page is System.Windows.Forms.TabPage)) page = page.Parent;
                tabs.SelectedTab = (System.Windows.Forms.TabPage)page;
                open.Params.CmmpAs.Configuration.Motor.IsBrakeInstalled.Value = true;
                OpenPlugIn.Pump(() => state.BrakeVisible);
                Assert.True(state.BrakeVisible);
                open.Params.CmmpAs.Configuration.Motor.IsBrakeInstalled.Value = false;
                Assert.False(state.BrakeVisible);
            }
        }
    }
}
