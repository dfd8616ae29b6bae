using System;
using System.IO;
using System.Linq;
using System.Net;
using CmmpAsDriveStandIn;
using Xunit;
using Zallevia.TORNETOR.PlugInBase.Communication;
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

        private long Object(int index, int sub = 0)
        {
            return Convert.ToInt64(drive.GetCanObject(index, sub), 16);
        }

        private static void Send(OpenPlugIn open, string command, object parameter = null)
        {
            open.PlugIn.DataManager.SendCommand(command, new Zallevia.EditorSDK.CommandEventArgs(parameter));
        }

        [Fact]
        public void OnlinePagesOperateTheDrive()
        {
            using (var open = Connect())
            {
                Assert.True(open.PlugIn.CommManager.GoOnline());
                // TORNETOR control: taken and read back
                Send(open, "ToggleTornetorControl");
                Assert.Equal(1, Object(0x2F00));
                Assert.True(open.Params.Drives.MultiDevice[0].Status.TORNETORControl.Value);
                // enable operation through the device state's switch
                open.PlugIn.DataManager.SetEnableOperationInDevice(true);
                Assert.Equal(1, Object(0x2F01));
                Assert.True(open.Params.Drives.MultiDevice[0].Status.EnableOperation.Value);
                // jog, stop, homing, acknowledge
                Send(open, "ManualMoveContRight");
                Assert.Equal(1, Object(0x2F09));
                Send(open, "StopCommand");
                Assert.Equal(0, Object(0x2F09));
                Assert.Equal(1, Object(0x2F0B));
                Send(open, "Homing");
                Assert.Equal(1, Object(0x2F0C));
                drive.LoadCanObjectLine("2F0200 1");
                drive.LoadCanObjectLine("2F0400 3A");
                Send(open, "AcknowledgeErrorCommand");
                Assert.Equal(1, Object(0x2F08));
                Assert.True(open.Params.Drives.MultiDevice[0].Status.Error.Value);
                Assert.Equal(0x3A, open.Params.Drives.MultiDevice[0].Data.ErrorCode.Value);
                // velocity profile mode
                Send(open, "StartVelocityProfileMode");
                Assert.Equal(1, Object(0x2F11));
                // TORNETOR control given back
                Send(open, "ToggleTornetorControl");
                Assert.Equal(0, Object(0x2F00));
                Assert.False(open.Params.Drives.MultiDevice[0].Status.TORNETORControl.Value);
            }
        }

        [Fact]
        public void CiTerminalSendsTelegramsAndShowsTheAnswer()
        {
            using (var open = Connect())
            {
                Assert.True(open.PlugIn.CommManager.GoOnline());
                var args = new Zallevia.EditorSDK.CommandEventArgs("?2F2100");
                open.PlugIn.DataManager.SendCommand("SendTerminalCommand", args);
                Assert.StartsWith("=2F2100:00010004", (string)args.ReturnValue);
            }
        }

        [Fact]
        public void DownloadWritesAndUploadReadsTheParameters()
        {
            using (var open = Connect())
            {
                Assert.True(open.PlugIn.CommManager.GoOnline());
                var comm = (DrivesCommManager)open.PlugIn.CommManager;
                var adapters = open.Gui.GetCommunicationAdapters();
                var jog = open.Params.Cmmx.Axis.Controller.JogMode;
                // the project's values go to the device: a whole number and a number with a fraction
                jog.Jerk.Percentage.Value = 80;
                jog.SlowMovingTime.Value = 1500.5;
                Assert.True(comm.Download(adapters), string.Join("\n", open.Output));
                Assert.True(open.Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value);
                Assert.Equal(80, Object(0x2026));
                Assert.Equal("1500.5", drive.GetCanObject(0x2027, 0));
                // the device's values come to the project
                drive.LoadCanObjectLine("202600 32");
                drive.LoadCanObjectLine("202700 '1250.25'");
                Assert.True(comm.Upload(adapters), string.Join("\n", open.Output));
                Assert.True(open.Params.Drives.Plugin.Status.LastUploadDownloadSyncStoreOperationSucceeded.Value);
                Assert.Equal(50, jog.Jerk.Percentage.Value);
                Assert.Equal(1250.25, jog.SlowMovingTime.Value, 3);
            }
        }

        [Fact]
        public void SyncWritesTheProjectWhereTheDeviceDiffers()
        {
            using (var open = Connect())
            {
                Assert.True(open.PlugIn.CommManager.GoOnline());
                var comm = (DrivesCommManager)open.PlugIn.CommManager;
                var adapters = open.Gui.GetCommunicationAdapters();
                open.Params.Cmmx.Axis.Controller.JogMode.Jerk.Percentage.Value = 80;
                Assert.True(comm.Download(adapters));
                drive.LoadCanObjectLine("202600 32");
                Assert.True(comm.Sync(adapters), string.Join("\n", open.Output));
                Assert.Equal(80, Object(0x2026));
                Assert.Equal(80, open.Params.Cmmx.Axis.Controller.JogMode.Jerk.Percentage.Value);
            }
        }

        [Fact]
        public void RecordedTraceIsUploadedToTheTracePage()
        {
            using (var open = Connect(show: true))
            {
                Assert.True(open.PlugIn.CommManager.GoOnline());
                var traceNode = open.TreeNodes().First(n => n.DrivesMainPageType == typeof(Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Panels.TracePanel));
                open.Gui.MainControl.DeviceTree.SelectedNode = traceNode;
                System.Windows.Forms.Application.DoEvents();
                Send(open, "TraceEnable");
                Assert.Equal(1, Object(0x2F0E));
                Assert.True(open.Params.Cmmx.Axis.Controller.TraceConfiguration.TraceActive.Value);
                // the drive has recorded both channels
                drive.LoadCanObjectLine("2F0F00 3");
                var control = FindTraceControl(traceNode.DrivesMainPage);
                var until = DateTime.Now.AddSeconds(20);
                while (control.TraceManager.Traces.Count == 0 && DateTime.Now < until)
                {
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.Single(control.TraceManager.Traces);
                Assert.False(open.Params.Cmmx.Axis.Controller.TraceConfiguration.TraceActive.Value);
                Assert.Equal(0, Object(0x2F0E));
            }
        }

        [Fact]
        public void MemoryCardOperationsWaitForAnInitialisedCard()
        {
            using (var open = Connect(show: true))
            {
                var page = JobsTests.Find<Zallevia.TORNETOR.PlugInImplementation.CmmxBase.OutputPages.OutputPageMemoryCard>(open.Gui.MainControl.OutputTabs);
                open.Gui.MainControl.OutputTabs.SelectedTab = (System.Windows.Forms.TabPage)page.Parent;
                var readAfterStartup = page.Controls.Find("checkBoxReadAfterStartup", true).Single();
                Assert.False(readAfterStartup.Enabled);
                Assert.True(open.PlugIn.CommManager.GoOnline());
                // the page has taken the online state
                JobsTests.Pump(() => readAfterStartup.Enabled);
                Assert.True(readAfterStartup.Enabled);
                Assert.False(open.Params.Runtime.Device.Data.MemoryCard.Initialized.Value);
                Assert.False(page.Controls.Find("buttonRead", true).Single().Enabled);
                Assert.False(page.Controls.Find("buttonReadLatest", true).Single().Enabled);
                Assert.False(page.Controls.Find("buttonWrite", true).Single().Enabled);
            }
        }

        [Fact]
        public void RawCommandTakesTheAnswerThatComesAfterTheFirstLook()
        {
            var method = new Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers.RawDataCommunicationMethod("VER?", 100, 100);
            MethodProcessedEventHandler sent;
            method.SetEncodeQueue(new System.Collections.Queue(), out sent);
            var decoder = new LateAnswerQueue("V1.4\r");
            method.SetDecodeQueue(decoder, out decoder.Received);
            method.Send += (s, e) => sent(s, e);
            string answer = null;
            method.Data += (s, e) => answer = e.Data;
            method.Invoke();
            Assert.Equal("V1.4\r", answer);
        }

        /// <summary>A decode queue whose answer arrives (and is signalled) just after it was first found empty.</summary>
        private sealed class LateAnswerQueue : System.Collections.Queue
        {
            public MethodProcessedEventHandler Received;
            private string answer;

            public LateAnswerQueue(string answer)
            {
                this.answer = answer;
            }

            public override int Count
            {
                get
                {
                    int count = base.Count;
                    if (answer != null)
                    {
                        foreach (char c in answer) Enqueue(c);
                        answer = null;
                        Received(this, new MethodProcessEventArgs());
                    }
                    return count;
                }
            }
        }

        private static Zallevia.EditorSDK.Forms.Trace.TraceControl FindTraceControl(System.Windows.Forms.Control parent)
        {
            foreach (System.Windows.Forms.Control child in parent.Controls)
            {
                var trace = child as Zallevia.EditorSDK.Forms.Trace.TraceControl ?? FindTraceControl(child);
                if (trace != null) return trace;
            }
            return null;
        }
    }
}
