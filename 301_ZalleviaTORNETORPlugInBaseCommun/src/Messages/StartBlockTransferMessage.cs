/*
 * A header-only request: RequestDataLength stays 0, and base ParseResponse requires a 14-byte
 * reply.
 */
namespace Zallevia.TORNETOR.PlugInBase.Communication.FedpRules.Messages
{
    public class StartBlockTransferMessage : Message
    {
        public override ServiceId ServiceId
        {
            get { return ServiceId.StartBlockTransfer; }
        }
    }
}
