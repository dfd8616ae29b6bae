/*
 * A message subclass that passes all its arguments unchanged to EmptyContentMessage.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    /// <summary>
    /// Four address strings are listed for this one class; the constructor takes no address of its
    /// own.
    /// </summary>
    [EssentialAddressesForMessage(new[] { "M1.10101.0", "M1.10102.0", "M1.10105.0", "M1.10106.0" })]
    public class CmmtAsEmptyContentMessage : EmptyContentMessage
    {
        public CmmtAsEmptyContentMessage(IMessenger messenger, ushort axisId, uint id, ushort indexer) : base(messenger, axisId, id, indexer)
        {
        }
    }
}
