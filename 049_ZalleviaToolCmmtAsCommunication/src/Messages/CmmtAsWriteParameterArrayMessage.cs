/*
 * Binds the generic parameter-array write to this device's method address. The array identifier
 * and its values pass straight through to the base message.
 */
using System.Collections.Generic;
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.CmmtAs.DeviceDescription;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    /// <summary>
    /// Dotted form of M0_4_0, which MethodAddress returns. Keep the two in step.
    /// </summary>
    [EssentialAddressesForMessage("M0.4.0")]
    public class CmmtAsWriteParameterArrayMessage : WriteParameterArrayMessage
    {
        /// <summary>
        /// Hands the identifier, the value list and the messenger unchanged to the base
        /// constructor. This class adds no checks of its own on them.
        /// </summary>
        public CmmtAsWriteParameterArrayMessage(
            ParameterArrayIdentifier parameterArrayIdentifier, 
            List<object> values, 
            IMessenger messenger) :
            base(parameterArrayIdentifier, values, messenger)
        {
        }

        public override MethodAddress MethodAddress => MethodAddresses.M0_4_0;
    }
}
