/*
 * Adapts the generic Connection base class to CmmtAs devices. It does this by supplying the CmmtAs
 * message types to each client operation: connect, login, logout, time synchronisation and
 * connection id lookup. Every override forwards through Client with a null-conditional call. When
 * Client is null, nothing is sent and no callback is invoked, and the connect override returns
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.CmmtAs.Communication.Messages;
using Zallevia.Tool.Drives.CommunicationBase;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;

namespace Zallevia.Tool.CmmtAs.Communication
{
    public class CmmtAsConnection : Connection
    {
        /// <summary>
        /// The XSD version sequence is copied into a list before it reaches the client; a null
        /// sequence, from both sources, goes through as null.
        /// </summary>
        protected override IConnectionResult ConnectToClient(string address, IToolParameter nocCodeReadParameter,
            IEnumerable<string> supportedDeviceEngPXsdVersions, Drives.Interfaces.ArchitectureSpecific.IZipContainerHandler zipContainerHandler,
            Action<int> fileProgressCallback, bool silent = false)
        {
            // The XSD versions and zip handler passed in as arguments are used; when either is null
            // it is taken from the architecture-specific request delegate instead, and becomes null
            // when any link in that chain is null.
            return Client?.Connect<CmmtAsReadParameterMessage, CmmtAsReadParameterArrayMessage>(address,
                nocCodeReadParameter,
                (supportedDeviceEngPXsdVersions ?? this.ArchitectureSpecificRequestDelegate?.Invoke()?.SchemaValidatorFactory?.SupportedDeviceEngPXsdVersions)?.ToList(),
                zipContainerHandler ?? this.ArchitectureSpecificRequestDelegate?.Invoke()?.ZipContainerHandler, fileProgressCallback, silent);
        }

        /// <summary>
        /// The password arrives already hashed and the user name as raw bytes; both are passed to
        /// the client unchanged.
        /// </summary>
        protected override void LoginToClientAsync(uint passwordHash, byte[] usernameBytes,
            Action<Drives.Interfaces.Communication.MethodReturnCode, uint> callback)
        {
            Client?.LoginAsync<CmmtAsLoginMessage>(passwordHash, usernameBytes, callback);
        }

        protected override void LogoutFromClientAsync(Action<Drives.Interfaces.Communication.MethodReturnCode> callback)
        {
            Client?.LogoutAsync<CmmtAsLogoutMessage>(callback);
        }

        protected override void SynchroniseTimeAsyncFromClient(Action<Drives.Interfaces.Communication.MethodReturnCode> callback)
        {
            Client?.SynchroniseTimeAsync<CmmtAsSynchroniseTimeMessage>(callback);
        }

        /// <summary>
        /// The callback receives the return code together with the connection id read from the
        /// device.
        /// </summary>
        protected override void GetConnectionIdFromClientAsync(
            Action<Drives.Interfaces.Communication.MethodReturnCode, uint> callback)
        {
            Client?.GetConnectionIdMessageAsync<CmmtAsGetConnectionIdMessage>(callback);
        }
    }
}
