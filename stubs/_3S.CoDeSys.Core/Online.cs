// Stand-in for the online layer of the CODESYS SDK (_3S.CoDeSys.Core.Online): online devices reached through a gateway,
// services made of tagged data sent to them, and the PLC shell. The IDE's gateway protocol can't be had here; an online
// device of this stand-in sends each service over TCP to the controller at its address ("host:port", set by the host from
// its settings), each message preceded by its int32 length: request = int32 group, int32 service, int32 tag count, per
// tag int32 id, int32 length, bytes; reply = int32 tag count and the tags (all little-endian). The PLC shell is service group PlcShellServiceGroup, service 1,
// tag 0 = the command line, reply tag 0 = the shell's text. The device stand-ins in stubs/ answer this framing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace _3S.CoDeSys.Core.Online
{
    public class DeviceConnectFailedException : Exception
    {
        public DeviceConnectFailedException(string stMessage, Exception inner) : base(stMessage, inner) { }
    }

    public class DeviceNotConnectedException : Exception
    {
        public DeviceNotConnectedException(string stMessage) : base(stMessage) { }
    }

    /// <summary>Creates the online devices and knows the online state of the applications.</summary>
    public interface IOnlineManager
    {
        /// <summary>The online device for a device object of the primary project.</summary>
        IOnlineDevice CreateOnlineDevice(Guid deviceObjectGuid);

        /// <summary>The online device at an address behind a gateway.</summary>
        IOnlineDevice CreateOnlineDevice(string stGatewayName, string stDeviceAddress);

        IOnlineApplication GetApplication(Guid applicationObjectGuid);
    }

    public enum ApplicationState
    {
        Unknown,
        Stop,
        Running,
        Exception
    }

    /// <summary>The online state of an application.</summary>
    public interface IOnlineApplication
    {
        Guid ApplicationGuid { get; }
        bool IsLoggedIn { get; }
        ApplicationState ApplicationState { get; }

        /// <summary>Writes the download (boot application) of the compiled application.</summary>
        void StreamDownloadCommand(BinaryWriter writer);
    }

    /// <summary>An object of a project that is an application on a device.</summary>
    public interface IOnlineApplicationObject : _3S.CoDeSys.Core.Objects.IObject
    {
        string Name { get; }
        Guid ParentApplicationGuid { get; }
    }

    public interface IOnlineApplicationObject2 : IOnlineApplicationObject
    {
        string ApplicationName { get; }
    }

    public interface IOnlineApplicationObject4 : IOnlineApplicationObject2
    {
        Guid ApplicationGuid { get; }
        bool CreateBootProjectWithParent(bool bDefault);
    }

    public class OnlineManagerException : Exception
    {
        public OnlineManagerException(string stMessage) : base(stMessage) { }
    }



    /// <summary>A gateway of the communication settings.</summary>
    public interface IGateway
    {
        string Name { get; }
    }

    /// <summary>The identification a device reports in a network scan.</summary>
    public interface ITargetIdent
    {
        long Id { get; }
    }

    /// <summary>A device found in a network scan.</summary>
    public interface ITargetDescription2
    {
        string VendorName { get; }
        string TypeName { get; }
        ITargetIdent Ident { get; }
        string Address { get; }
    }

    public enum ContentAlignment
    {
        Align40 = 4,
        Align80 = 8
    }

    /// <summary>Writes the content of one data tag of a service.</summary>
    public interface IDataNodeWriter
    {
        void Write(byte value);
        void Write(ushort value);
        void Write(uint value);
        void Write(byte[] data);
        void Write(string stText, Encoding encoding);
        /// <summary>Pads the tag up to the alignment it was added with.</summary>
        void AlignWithFillByte(byte fill);
    }

    /// <summary>A service request being put together.</summary>
    public interface ITaggedServiceWriter
    {
        IDataNodeWriter AddDataTag(int nTagId, ContentAlignment alignment);
    }

    /// <summary>One tag of a service reply.</summary>
    public interface IServiceTagReader
    {
        bool IsDataTag { get; }
        int TagId { get; }
        byte ReadByte();
        ushort ReadUShort();
        byte[] ReadBytes();
        byte[] ReadBytes(int nCount);
    }

    /// <summary>A device the IDE is connected to (or can connect to).</summary>
    public interface IOnlineDevice
    {
        bool IsConnected { get; }
        void Connect();
        void Disconnect();
        ITaggedServiceWriter CreateService(int nServiceGroup, int nService);
        IEnumerable<IServiceTagReader> ExecuteService(ITaggedServiceWriter service);
        IAsyncResult BeginExecuteService(ITaggedServiceWriter service, AsyncCallback callback, object state);
        IEnumerable<IServiceTagReader> EndExecuteService(IAsyncResult result);
    }

    public interface IOnlineDevice9 : IOnlineDevice
    {
    }

    public enum PLCShellError
    {
        NoError,
        DeviceConnectionFailed,
        DeviceNotConnected,
        RequestPending,
        CommandFailed
    }

    public class PLCShellEventArgs : EventArgs
    {
        public PLCShellEventArgs(PLCShellError error, List<PLCShellRequest.Data> cmdDataList, int nErrorCmdIndex)
        {
            Error = error;
            CmdDataList = cmdDataList;
            ErrorCmdIndex = nErrorCmdIndex;
        }

        public PLCShellError Error { get; private set; }
        public List<PLCShellRequest.Data> CmdDataList { get; private set; }
        /// <summary>The command that failed, -1 when none did.</summary>
        public int ErrorCmdIndex { get; private set; }
    }

    /// <summary>
    /// Runs PLC shell commands on a device one after the other in the background; Finished is raised (in the primary
    /// thread) with the replies.
    /// </summary>
    public class PLCShellRequest
    {
        /// <summary>The service group of the PLC shell in this stand-in's framing.</summary>
        public const int PlcShellServiceGroup = 0x11;

        private volatile bool running;

        /// <summary>One shell command and its reply.</summary>
        public class Data
        {
            public Data(string stShellCmd) : this(stShellCmd, null) { }

            public Data(string stShellCmd, string stArguments)
            {
                ShellCmd = stShellCmd;
                Arguments = stArguments;
            }

            public string ShellCmd { get; private set; }
            public string Arguments { get; private set; }
            public string Reply { get; set; }
        }

        public event EventHandler<PLCShellEventArgs> Finished;

        /// <summary>The device of the last request.</summary>
        public IOnlineDevice9 OnlineDevice { get; private set; }

        public PLCShellError BeginExecuteShellCmd(IOnlineDevice9 onlineDevice, string stShellCmd, string stArguments)
        {
            return BeginExecuteShellCmd(onlineDevice, new List<Data> { new Data(stShellCmd, stArguments) });
        }

        public PLCShellError BeginExecuteShellCmd(IOnlineDevice9 onlineDevice, List<Data> cmdList)
        {
            if (running)
                return PLCShellError.RequestPending;
            OnlineDevice = onlineDevice;
            if (!onlineDevice.IsConnected)
            {
                try
                {
                    onlineDevice.Connect();
                }
                catch (DeviceConnectFailedException)
                {
                    return PLCShellError.DeviceConnectionFailed;
                }
                if (!onlineDevice.IsConnected)
                    return PLCShellError.DeviceNotConnected;
            }
            running = true;
            new Thread(() => Run(onlineDevice, cmdList)) { IsBackground = true, Name = "PLCShellRequest" }.Start();
            return PLCShellError.NoError;
        }

        private void Run(IOnlineDevice9 onlineDevice, List<Data> cmdList)
        {
            PLCShellError error = PLCShellError.NoError;
            int errorIndex = -1;
            for (int i = 0; i < cmdList.Count && error == PLCShellError.NoError; i++)
            {
                try
                {
                    ITaggedServiceWriter service = onlineDevice.CreateService(PlcShellServiceGroup, 1);
                    string line = cmdList[i].Arguments == null ? cmdList[i].ShellCmd : cmdList[i].ShellCmd + " " + cmdList[i].Arguments;
                    service.AddDataTag(0, ContentAlignment.Align40).Write(line, Encoding.ASCII);
                    IServiceTagReader reply = onlineDevice.ExecuteService(service).FirstOrDefault(t => t.IsDataTag && t.TagId == 0);
                    if (reply == null)
                    {
                        error = PLCShellError.CommandFailed;
                        errorIndex = i;
                    }
                    else
                    {
                        cmdList[i].Reply = Encoding.ASCII.GetString(reply.ReadBytes()).TrimEnd('\0');
                    }
                }
                catch (DeviceNotConnectedException)
                {
                    error = PLCShellError.DeviceNotConnected;
                    errorIndex = i;
                }
                catch (Exception)
                {
                    error = PLCShellError.CommandFailed;
                    errorIndex = i;
                }
            }
            running = false;
            PLCShellEventArgs args = new PLCShellEventArgs(error, cmdList, errorIndex);
            Action raise = () =>
            {
                EventHandler<PLCShellEventArgs> handler = Finished;
                if (handler != null)
                    handler(this, args);
            };
            IEngine engine = SystemInstances.Engine;
            if (engine != null)
                engine.InvokeInPrimaryThread(raise, new object[0], false);
            else
                raise();
        }
    }

    /// <summary>A service request of this stand-in's framing.</summary>
    internal class TaggedServiceWriter : ITaggedServiceWriter
    {
        internal readonly int Group;
        internal readonly int Service;
        internal readonly List<DataNodeWriter> Tags = new List<DataNodeWriter>();

        internal TaggedServiceWriter(int nGroup, int nService)
        {
            Group = nGroup;
            Service = nService;
        }

        public IDataNodeWriter AddDataTag(int nTagId, ContentAlignment alignment)
        {
            DataNodeWriter tag = new DataNodeWriter(nTagId, (int)alignment);
            Tags.Add(tag);
            return tag;
        }

        internal byte[] ToBytes()
        {
            MemoryStream stream = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(stream);
            writer.Write(Group);
            writer.Write(Service);
            writer.Write(Tags.Count);
            foreach (DataNodeWriter tag in Tags)
            {
                byte[] content = tag.Content.ToArray();
                writer.Write(tag.TagId);
                writer.Write(content.Length);
                writer.Write(content);
            }
            return stream.ToArray();
        }
    }

    internal class DataNodeWriter : IDataNodeWriter
    {
        internal readonly int TagId;
        private readonly int alignment;
        internal readonly MemoryStream Content = new MemoryStream();

        internal DataNodeWriter(int nTagId, int nAlignment)
        {
            TagId = nTagId;
            alignment = nAlignment;
        }

        public void Write(byte value) { Content.WriteByte(value); }
        public void Write(ushort value) { Write(BitConverter.GetBytes(value)); }
        public void Write(uint value) { Write(BitConverter.GetBytes(value)); }
        public void Write(byte[] data) { Content.Write(data, 0, data.Length); }
        public void Write(string stText, Encoding encoding) { Write(encoding.GetBytes(stText)); }

        public void AlignWithFillByte(byte fill)
        {
            while (Content.Length % alignment != 0)
                Content.WriteByte(fill);
        }
    }

    internal class ServiceTagReader : IServiceTagReader
    {
        private readonly BinaryReader reader;
        private readonly byte[] content;

        internal ServiceTagReader(int nTagId, byte[] content)
        {
            TagId = nTagId;
            this.content = content;
            reader = new BinaryReader(new MemoryStream(content));
        }

        public bool IsDataTag { get { return true; } }
        public int TagId { get; private set; }
        public byte ReadByte() { return reader.ReadByte(); }
        public ushort ReadUShort() { return reader.ReadUInt16(); }
        public byte[] ReadBytes(int nCount) { return reader.ReadBytes(nCount); }

        /// <summary>The rest of the tag.</summary>
        public byte[] ReadBytes()
        {
            return reader.ReadBytes(content.Length - (int)reader.BaseStream.Position);
        }
    }

    /// <summary>An online device at "host:port", speaking the framing described at the top of this file.</summary>
    internal class OnlineDevice : IOnlineDevice9
    {
        private readonly string address;
        private TcpClient client;
        private readonly object sync = new object();

        internal OnlineDevice(string stAddress)
        {
            address = stAddress;
        }

        public bool IsConnected
        {
            get { return client != null && client.Connected; }
        }

        public void Connect()
        {
            if (IsConnected)
                return;
            try
            {
                if (string.IsNullOrEmpty(address))
                    throw new InvalidOperationException("No address is set for this device.");
                int colon = address.LastIndexOf(':');
                client = new TcpClient();
                client.Connect(address.Substring(0, colon), int.Parse(address.Substring(colon + 1)));
            }
            catch (Exception exc)
            {
                client = null;
                throw new DeviceConnectFailedException("Connection to the device at '" + address + "' failed: " + exc.Message, exc);
            }
        }

        public void Disconnect()
        {
            if (client != null)
                client.Close();
            client = null;
        }

        public ITaggedServiceWriter CreateService(int nServiceGroup, int nService)
        {
            return new TaggedServiceWriter(nServiceGroup, nService);
        }

        public IEnumerable<IServiceTagReader> ExecuteService(ITaggedServiceWriter service)
        {
            lock (sync)
            {
                if (!IsConnected)
                    throw new DeviceNotConnectedException("The device at '" + address + "' is not connected.");
                NetworkStream stream = client.GetStream();
                byte[] request = ((TaggedServiceWriter)service).ToBytes();
                byte[] length = BitConverter.GetBytes(request.Length);
                stream.Write(length, 0, 4);
                stream.Write(request, 0, request.Length);
                BinaryReader reader = new BinaryReader(new MemoryStream(ReadExactly(stream, BitConverter.ToInt32(ReadExactly(stream, 4), 0))));
                int count = reader.ReadInt32();
                List<IServiceTagReader> tags = new List<IServiceTagReader>();
                for (int i = 0; i < count; i++)
                {
                    int id = reader.ReadInt32();
                    tags.Add(new ServiceTagReader(id, reader.ReadBytes(reader.ReadInt32())));
                }
                return tags;
            }
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                    throw new IOException("The device closed the connection.");
                read += n;
            }
            return buffer;
        }

        public IAsyncResult BeginExecuteService(ITaggedServiceWriter service, AsyncCallback callback, object state)
        {
            Func<ITaggedServiceWriter, IEnumerable<IServiceTagReader>> execute = ExecuteService;
            return new ServiceCall(execute.BeginInvoke(service, callback == null ? null : new AsyncCallback(r => callback(new ServiceCall(r, execute, state))), state), execute, state);
        }

        public IEnumerable<IServiceTagReader> EndExecuteService(IAsyncResult result)
        {
            ServiceCall call = (ServiceCall)result;
            return call.Execute.EndInvoke(call.Inner);
        }

        /// <summary>The running service call, with the caller's state.</summary>
        private class ServiceCall : IAsyncResult
        {
            internal readonly IAsyncResult Inner;
            internal readonly Func<ITaggedServiceWriter, IEnumerable<IServiceTagReader>> Execute;
            private readonly object state;

            internal ServiceCall(IAsyncResult inner, Func<ITaggedServiceWriter, IEnumerable<IServiceTagReader>> execute, object state)
            {
                Inner = inner;
                Execute = execute;
                this.state = state;
            }

            public object AsyncState { get { return state; } }
            public WaitHandle AsyncWaitHandle { get { return Inner.AsyncWaitHandle; } }
            public bool CompletedSynchronously { get { return false; } }
            public bool IsCompleted { get { return Inner.IsCompleted; } }
        }
    }
}

namespace _3S.CoDeSys.Core.Online.Adapter
{
    using _3S.CoDeSys.Core.TargetSettings;

    /// <summary>Features a device's online layer offers.</summary>
    public enum OnlineFeatureEnum
    {
        CreateBootProject,
        CreateBootApplication = CreateBootProject,
        OfflineMode,
        SingleStep
    }

    /// <summary>Tells whether the device of the active application offers an online feature.</summary>
    public static class OnlineFeatureHelper
    {
        /// <summary>
        /// False without an active application; otherwise what the target settings of the application's device say under
        /// "online\&lt;feature&gt;" (a feature the settings don't name is offered).
        /// </summary>
        public static bool CheckActiveApplication(OnlineFeatureEnum feature)
        {
            IProject project = SystemInstances.Engine.Projects.PrimaryProject;
            if (project == null || project.ActiveApplication == Guid.Empty)
                return false;
            _3S.CoDeSys.Core.Objects.IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, project.ActiveApplication);
            while (stub != null && !typeof(_3S.CoDeSys.DeviceObject.IDeviceObject).IsAssignableFrom(stub.ObjectType))
                stub = stub.ParentObjectGuid == Guid.Empty ? null : SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, stub.ParentObjectGuid);
            if (stub == null)
                return true;
            _3S.CoDeSys.DeviceObject.IDeviceObject device = (_3S.CoDeSys.DeviceObject.IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(project.Handle, stub.ObjectGuid).Object;
            ITargetSettings settings = SystemInstances.TargetSettingsMgr.Settings.GetTargetSettingsById(device.DeviceIdentification);
            return settings == null || settings.GetIntValue("online\\" + feature, 1) != 0;
        }
    }
}
