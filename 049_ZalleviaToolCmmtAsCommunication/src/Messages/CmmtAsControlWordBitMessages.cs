/*
 * Two message subclasses that pin a fixed method address to a component indexer. Each forwards the
 * operation mode and messenger to its base, keeps the indexer, and overrides MethodAddress to call
 * AddressHelpers.GetAddressWithNewIndexer with a constant from MethodAddresses and that indexer.
 * The attribute repeats the constant's address as a string.
 */
using Zallevia.Tool.Drives.CommunicationBase.Attributes;
using Zallevia.Tool.Drives.CommunicationBase.Messages;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.Drives.CommonLibBase;
using Zallevia.Tool.CmmtAs.DeviceDescription;

namespace Zallevia.Tool.CmmtAs.Communication.Messages
{   
    [EssentialAddressesForMessage(new[] { "M1.113038.0" })]
    public class CmmtAsActivateTouchProbeParametersMessage : ActivateTouchProbeParametersMessage
    {
        // Set once in the constructor and read on every MethodAddress access.
        private readonly ushort _componentIndexer;

        public CmmtAsActivateTouchProbeParametersMessage(ushort operationMode, ushort componentIndexer, IMessenger messenger) : base(operationMode, messenger)
        {
            _componentIndexer = componentIndexer;
        }

        // Expression-bodied, so the address is rebuilt from the constant and indexer each time it
        // is read.
        public override MethodAddress MethodAddress => AddressHelpers.GetAddressWithNewIndexer(MethodAddresses.M1_113038_0, _componentIndexer);
    }

    [EssentialAddressesForMessage(new[] { "M1.112738.0" })]
    public class CmmtAsActivateCamTableParametersMessage : ActivateCamTableParametersMessage
    {
        private readonly ushort _componentIndexer;

        public CmmtAsActivateCamTableParametersMessage(ushort operationMode, ushort componentIndexer, IMessenger messenger) : base(operationMode, messenger)
        {
            _componentIndexer = componentIndexer;
        }

        // Same pattern as above with its own constant, so the indexer given to the constructor
        // chooses the component.
        public override MethodAddress MethodAddress => AddressHelpers.GetAddressWithNewIndexer(MethodAddresses.M1_112738_0, _componentIndexer);
    }
}
