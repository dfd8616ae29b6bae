/*
 * Binds the shared time synchronisation to this device's method address. The time value and the
 * messenger go straight to the base constructor.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    [EssentialAddressesForMessage("M0.13612.0")]
    public class CmmtAsSynchroniseTimeMessage : SynchroniseTimeMessage
    {
        public CmmtAsSynchroniseTimeMessage(long time, IMessenger messenger)
            : base(time, messenger) { }

        /// <summary>
        /// This matches the attribute's "M0.13612.0", with dots written as underscores.
        /// </summary>
        public override MethodAddress MethodAddress => MethodAddresses.M0_13612_0;
    }
}
