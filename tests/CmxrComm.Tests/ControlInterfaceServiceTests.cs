using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ControlInterface;
using Evvario.Communication.Sdr;
using Xunit;

namespace CmxrComm.Tests
{
    /// <summary>118, 184, 228: the browse, system and file services of ControlInterface on a connection.</summary>
    public class ControlInterfaceServiceTests : IDisposable
    {
        private readonly ControllerFixture controller = new ControllerFixture();
        private readonly IConnection connection;

        public ControlInterfaceServiceTests()
        {
            connection = controller.Connect();
        }

        public void Dispose()
        {
            connection.Disconnect();
            controller.Dispose();
        }

        [Fact]
        public void Browse_WalksTheNodeTreeAndReadsAndWritesAValue()
        {
            BrowseService browse = BrowseService.GetInstance(connection);
            List<string> top = new List<string>();
            INode plc = null;
            foreach (INode node in Enumerate(browse.Browse(browse.GetRoot())))
            {
                top.Add(node.Name);
                if (node.Name == "PLC")
                    plc = node;
            }
            Assert.Equal(new[] { "CAT", "PLC" }, top);

            INode speed = null;
            foreach (INode node in Enumerate(browse.Browse(plc)))
            {
                if (node.Name == "speedOverride")
                    speed = node;
            }
            Assert.True(speed.IsLeaf);

            IAttribute value;
            Assert.False(browse.GetValueAttribute(speed, out value).IsFailed);
            Assert.Equal(100, value.Value);
            value.Value = 75;
            Assert.False(browse.Write(value).IsFailed);
            Assert.Equal(75, controller.StandIn.State.Variables.Value("PLC.speedOverride"));
        }

        [Fact]
        public void TranslateBrowsePath_FindsTheOrderNumberAsThePlugInReadsIt()
        {
            BrowseService browse = BrowseService.GetInstance(connection);
            INode node;
            Assert.False(browse.TranslateBrowsePathToNode((INode)null, "CAT:System.orderNo", string.Empty, out node).IsFailed);
            IAttribute attribute;
            Assert.False(browse.GetValueAttribute(node, out attribute).IsFailed);
            Assert.Equal(typeof(int), attribute.ValueType);
            Assert.Equal(570000, attribute.Value);

            Assert.True(browse.TranslateBrowsePathToNode((INode)null, "CAT:System.nothing", string.Empty, out node).IsFailed);
        }

        [Fact]
        public void SystemService_ReadsPropertiesSetsTheClockAndFollowsTheRunState()
        {
            SystemService system = SystemService.GetInstance(connection);
            Assert.Equal("CMXR-C2 CPU", system.GetProperty(SystemService.cCpuType));
            Assert.Equal(3u, system.GetProperty(SystemService.cHardwareRevisionNumber));
            Assert.Equal(1234u, system.GetProperty(SystemService.cOperatingHourmeter));
            Assert.Null(system.GetProperty("NoSuchProperty"));

            DateTime time = new DateTime(2021, 3, 4, 5, 6, 7, 500);
            Assert.True(system.SetSystemTime(time));
            Assert.InRange((system.GetSystemTime() - time).TotalSeconds, 0, 5);

            Assert.Equal(ControlState.Stop, system.GetState());
            controller.StandIn.State.SystemState = TSysSmSystemState.eSysSm_SystemStateRun;
            Assert.Equal(ControlState.Run, system.GetState());
            controller.StandIn.State.LastError = 17;
            Assert.Equal(ControlState.Error, system.GetState());

            Assert.True(system.ExecuteAction(ControlAction.SystemStop));
            controller.StandIn.State.LastError = 0;
            Assert.Equal(ControlState.Stop, system.GetState());
            Assert.True(system.ExecuteAction(ControlAction.Restart));
            Assert.Equal(1, controller.StandIn.State.Restarts);
        }

        [Fact]
        public void FileService_CopiesFilesInAndOutAndManagesFolders()
        {
            FileService files = FileService.GetInstance(connection);
            Assert.Equal(FileServiceResult.OK, files.CreateDirectory("appldisk"));
            Assert.Equal(FileServiceResult.OK, files.CreateDirectory("appldisk/Demo.tt"));
            Assert.Equal(FileServiceResult.DirExitsts, files.CreateDirectory("appldisk/Demo.tt"));

            // Larger than one transfer block, so the stream writes and reads in parts.
            byte[] content = Encoding.ASCII.GetBytes(new string('x', 2500) + "END");
            int block;
            using (Stream target = files.OpenFile("appldisk/Demo.tt/Main.tip", FileAccess.Write, FileMode.Create, out block))
                target.Write(content, 0, content.Length);
            Assert.Equal(content, File.ReadAllBytes(Path.Combine(controller.Root, "appldisk", "Demo.tt", "Main.tip")));

            MemoryStream read = new MemoryStream();
            using (Stream source = files.OpenFile("appldisk/Demo.tt/Main.tip", FileAccess.Read, FileMode.Open, out block))
            {
                byte[] buffer = new byte[block];
                int n;
                while ((n = source.Read(buffer, 0, buffer.Length)) > 0)
                    read.Write(buffer, 0, n);
            }
            Assert.Equal(content, read.ToArray());

            bool isDirectory;
            Assert.True(files.FileExists("appldisk/Demo.tt/Main.tip", out isDirectory));
            Assert.False(isDirectory);
            Assert.True(files.FileExists("appldisk/Demo.tt", out isDirectory));
            Assert.True(isDirectory);
            FileService.FileAttributes attributes;
            Assert.Equal(FileServiceResult.OK, files.GetAttributes("appldisk/Demo.tt/Main.tip", out attributes));
            Assert.InRange((DateTime.Now - attributes.ModifiedDate).TotalMinutes, -1, 1);

            Assert.Equal(FileServiceResult.OK, files.RenameFile("appldisk/Demo.tt/Main.tip", "Start.tip"));
            List<string> names = new List<string>();
            FileService.EntryEnumerator entries = files.GetDirectoryEntries("appldisk/Demo.tt");
            while (entries.MoveNext())
                names.Add(entries.Current.ToString());
            Assert.Equal(new[] { "Start.tip (File)" }, names);

            Assert.Equal(FileServiceResult.DirNotEmpty, files.DeleteDirectory("appldisk/Demo.tt"));
            Assert.Equal(FileServiceResult.OK, files.DeleteDirectory("appldisk/Demo.tt", true));
            Assert.False(files.FileExists("appldisk/Demo.tt", out isDirectory));
            Assert.Equal(FileServiceResult.FileNotFound, files.DeleteFile("appldisk/none.tip"));
        }

        [Fact]
        public void FileService_OpenLeavesAMissingFileMissingAndAClosedStreamDisposesQuietly()
        {
            FileService files = FileService.GetInstance(connection);
            Assert.Equal(FileServiceResult.OK, files.CreateDirectory("appldisk"));
            int block;
            Assert.ThrowsAny<Exception>(() => files.OpenFile("appldisk/None.tip", FileAccess.Read, FileMode.Open, out block));
            Assert.False(File.Exists(Path.Combine(controller.Root, "appldisk", "None.tip")));

            using (Stream target = files.OpenFile("appldisk/Main.tip", FileAccess.Write, FileMode.Create, out block))
            {
                target.Write(new byte[] { 1, 2 }, 0, 2);
                target.Close();
            }
            Assert.Equal(new byte[] { 1, 2 }, File.ReadAllBytes(Path.Combine(controller.Root, "appldisk", "Main.tip")));
        }

        private static IEnumerable<INode> Enumerate(BrowseService.NodeEnumerator enumerator)
        {
            while (enumerator.MoveNext())
                yield return enumerator.Current;
        }
    }
}
