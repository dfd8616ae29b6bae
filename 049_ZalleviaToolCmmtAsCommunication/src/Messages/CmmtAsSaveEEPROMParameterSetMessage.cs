/*
 * Binds the inherited save-parameter-set message to one fixed method address and adds no other
 * behaviour. The constructor forwards axis, memory id, memory instance and messenger unchanged to
 * the base class, and the override supplies the address the base type asks for.
 */
using Zallevia.Tool.CmmtAs.CommonLib;
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{
    /// <summary>
    /// Lists the address string this message depends on, in the dotted form of the constant
    /// returned below.
    /// </summary>
    [EssentialAddressesForMessage(new[] {
        "M0.573.0"})]
    public class CmmtAsSaveEEPROMParameterSetMessage : SaveEEPROMParameterSetMessage
    {
        public CmmtAsSaveEEPROMParameterSetMessage(ushort axis
                                                  , ushort memoryId
                                                  , ushort memoryInstance
                                                  , IMessenger messenger):
                                                  base(axis
                                                       , memoryId
                                                       , memoryInstance
                                                       , messenger)
        {
        }

        public override MethodAddress MethodAddress => MethodAddresses.M0_573_0;
    }
}
