/*
 * Four file-exchange message subclasses for reading a file and ending a write. Each passes the
 * caller's MethodAddress and messenger straight to its base, so no address is fixed in these
 * classes. Each attribute lists an empty array of essential addresses, matching that the address
 * comes in per instance.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage(new string[] { })]
    public class CmmtAsReadFileMessage : ReadFileMessage
    {
        // The caller picks the address; this class neither checks nor changes it.
        public CmmtAsReadFileMessage(MethodAddress methodAddress, IMessenger messenger) : base(methodAddress, messenger)
        {
        }
    }

    [EssentialAddressesForMessage(new string[] { })]
    public class CmmtAsReadFileStartMessage : ReadFileStartMessage
    {
        public CmmtAsReadFileStartMessage(MethodAddress methodAddress, IMessenger messenger) : base(methodAddress, messenger)
        {
        }
    }
    /// <summary>
    /// Same pass-through shape as the read and read-start messages, with its own base type.
    /// </summary>
    [EssentialAddressesForMessage(new string[] { })]
    public class CmmtAsReadFileEndMessage : ReadFileEndMessage
    {
        public CmmtAsReadFileEndMessage(MethodAddress methodAddress, IMessenger messenger) : base(methodAddress, messenger)
        {
        }
    }

    /// <summary>
    /// As with the read messages, the address arrives from the caller and is handed on as given.
    /// </summary>
    [EssentialAddressesForMessage(new string[] { })]
    public class CmmtAsWriteFileEndMessage : WriteFileEndMessage
    {
        public CmmtAsWriteFileEndMessage(MethodAddress methodAddress, IMessenger messenger) : base(methodAddress, messenger)
        {
        }
    }
}
