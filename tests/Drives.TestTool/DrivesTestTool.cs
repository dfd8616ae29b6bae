using System;
using System.Collections.Generic;
using System.Composition;
using System.Windows.Threading;
using Zallevia.Plugin.Contract.Annotations;
using Zallevia.Tool.Contract;
using Zallevia.Tool.Drives;
using Zallevia.Tool.Drives.CommunicationBase;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Drives.TestTool
{
    /// <summary>
    /// A drive device tool on the drives tool base, as the CMMT-AS tool (290) is one: the base composes the services
    /// of the assemblies its filters name (here this one) and hands them the messenger and the other services.
    /// </summary>
    [ExportPlugin(typeof(ITool))]
    [Shared]
    public class DrivesTestTool : DrivesTool
    {
        public DrivesTestTool(Dispatcher dispatcher) : base(dispatcher)
        {
        }

        protected override IEnumerable<string> ContractDllFilters => new List<string> { "Drives.TestTool.*.dll" };

        protected override string ApplicationName => "Drives test tool";

        /// <summary>The drive-component database (Drives-Model, shipped with 015) lies beside the tool.</summary>
        protected override bool NeedsModelFolder => true;
    }

    public class DrivesTestToolManifest : DeviceToolManifest
    {
        public static readonly Guid Guid = new Guid("5b0f7c2a-94e1-4f3b-a0d6-2c8e61d7f3a9");

        public DrivesTestToolManifest()
        {
            Id = "Drives.TestTool";
            Version = "1.0";
            ToolGuid = Guid;
            BusinessLogicAssemblyPath = "Drives.TestTool.Manifest.dll";
        }

        public override bool Maintains(string typecode) => typecode != null && typecode.StartsWith("CMMT-AS", StringComparison.Ordinal);
    }

    /// <summary>The tool's communication: only the connection (login, logout, connection id, time) is its own.</summary>
    [Export(typeof(ICommunication))]
    [Shared]
    public class DrivesTestCommunication : Communication
    {
        protected override IConnection CreateConnection() => new DrivesTestConnection();

        protected override IParameterisation CreateParameterisation(IConnection connection, IMessenger messenger) => null;

        protected override IMovement CreateMovement(IConnection connection, IMessenger messenger) => null;

        protected override IDeviceControl CreateDeviceControl(IConnection connection, IMessenger messenger) => null;

        protected override IDataExchange CreateDataExchange(IConnection connection, IMessenger messenger) => null;

        protected override ITrace CreateTrace(IConnection connection, IMessenger messenger) => null;

        protected override IDiagnosis CreateDiagnosis(IConnection connection, IMessenger messenger) => null;

        protected override IAutotuning CreateAutotuning(IConnection connection, IMessenger messenger) => null;
    }

    /// <summary>The connection with this drive's message types, as the CMMT-AS connection (049) has it.</summary>
    public class DrivesTestConnection : Connection
    {
        protected override IConnectionResult ConnectToClient(string address, IToolParameter nocCodeReadParameter,
            IEnumerable<string> supportedDeviceEngPXsdVersions, IZipContainerHandler zipContainerHandler, Action<int> fileProgressCallback, bool silent = false)
        {
            return Client?.Connect<TestReadParameterMessage, TestReadParameterArrayMessage>(address, nocCodeReadParameter,
                supportedDeviceEngPXsdVersions ?? new string[0], zipContainerHandler, fileProgressCallback, silent);
        }

        protected override void LoginToClientAsync(uint passwordHash, byte[] usernameBytes, Action<MethodReturnCode, uint> callback)
        {
            Client?.LoginAsync<TestLoginMessage>(passwordHash, usernameBytes, callback);
        }

        protected override void LogoutFromClientAsync(Action<MethodReturnCode> callback)
        {
            Client?.LogoutAsync<TestLogoutMessage>(callback);
        }

        protected override void SynchroniseTimeAsyncFromClient(Action<MethodReturnCode> callback)
        {
            Client?.SynchroniseTimeAsync<TestSynchroniseTimeMessage>(callback);
        }

        protected override void GetConnectionIdFromClientAsync(Action<MethodReturnCode, uint> callback)
        {
            Client?.GetConnectionIdMessageAsync<TestGetConnectionIdMessage>(callback);
        }
    }

    // The drive's method addresses (those of the CMMT-AS drives, 049).
    public class TestReadParameterMessage : ReadParameterMessage
    {
        public TestReadParameterMessage(IMessenger messenger) : base(messenger) { }

        public override MethodAddress MethodAddress => new MethodAddress(0, 1, 0);
    }

    public class TestReadParameterArrayMessage : ReadParameterArrayMessage
    {
        public TestReadParameterArrayMessage(ParameterArrayIdentifier parameterArrayIdentifier, IMessenger messenger) : base(parameterArrayIdentifier, messenger) { }

        public override MethodAddress MethodAddress => new MethodAddress(0, 2, 0);
    }

    public class TestWriteParameterMessage : WriteParameterMessage
    {
        public TestWriteParameterMessage(IMessenger messenger) : base(messenger) { }

        public override MethodAddress MethodAddress => new MethodAddress(0, 3, 0);
    }

    public class TestLoginMessage : LoginMessage
    {
        public TestLoginMessage(IMessenger messenger) : base(messenger) { }

        public override MethodAddress MethodAddress => new MethodAddress(0, 9010, 0);
    }

    public class TestLogoutMessage : LogoutMessage
    {
        public TestLogoutMessage(IMessenger messenger) : base(messenger) { }

        public override MethodAddress MethodAddress => new MethodAddress(0, 9011, 0);
    }

    public class TestGetConnectionIdMessage : GetConnectionIdMessage
    {
        public TestGetConnectionIdMessage(IMessenger messenger) : base(messenger) { }

        public override MethodAddress MethodAddress => new MethodAddress(0, 1001, 0);
    }

    public class TestSynchroniseTimeMessage : SynchroniseTimeMessage
    {
        public TestSynchroniseTimeMessage(long time, IMessenger messenger) : base(time, messenger) { }

        public override MethodAddress MethodAddress => new MethodAddress(0, 13612, 0);
    }
}
