// The drives protocol's application gateway, whose parameters stand at indexer 0, the indexer of the generated parameter
// addresses; the CMMT-AS cam switch page (055) addresses the cam switch's parameters with it when the page shows no
// single component.
namespace Zallevia.Tool.Drives.CommonLibBase
{
    public static class DrivesProtocol
    {
        public static class APPLICATION_GATEWAY
        {
            public const ushort INDEXER = 0;
        }
    }
}
