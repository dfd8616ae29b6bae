/*
 * Declares the connection service. Connect takes an address, a controller parameter and a file
 * progress callback and returns a result object. Login, logout, connection id and time sync report
 * a MethodReturnCode through callbacks, and login and connection id also pass a uint. It exposes
 * the client and a buffer size calculator, and starts or stops a job server.
 */
namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    using BIN1._0;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using Zallevia.Tool.Drives.Interfaces.Communication.Results;
    using Zallevia.Tool.Drives.Interfaces.DataModel;
    using Zallevia.Tool.Drives.Interfaces.ToolService;
    using System;

    public interface IConnection : INeedMessenger
    {
        bool IsConnected { get; }

        IConnectionResult Connect(string address, IToolParameter contollerNocCode, Action<int> fileProgressCallback, bool silent = false);

        bool Disconnect();

        void LoginAsync(uint passwordHash, byte[] usernameBytes, Action<MethodReturnCode, uint> callback);

        void LogoutAsync(Action<MethodReturnCode> callback);

        void GetConnectionIdMessageAsync(Action<MethodReturnCode, uint> callback);

        void SynchroniseTimeAsync(Action<MethodReturnCode> callback);

        ICommunicationClient Client { get; }

        bool RestartInvoked { get; set; }

        IBufferSizeCalculator BufferSizeCalculator { get; }

        void StartJobServer();

        void StopJobServer();
    }
}
