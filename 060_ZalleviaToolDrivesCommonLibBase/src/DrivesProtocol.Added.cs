// Written for this build from its caller (the CMMT-AS cam switch page, 055, addresses the cam switch's parameters with
// this indexer when the page shows no single component): the drives protocol's application gateway, whose parameters
// stand at indexer 0, the indexer of the generated parameter addresses.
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
