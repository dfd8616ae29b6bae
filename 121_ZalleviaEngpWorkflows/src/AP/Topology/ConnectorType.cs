/*
 * Kinds of AP topology connector; Unknown is the default zero value.
 */
namespace Zallevia.Engp.Workflows.AP.Topology
{
    public enum ConnectorType
    {
        Unknown,
        Unused,
        NotAvailable,
        Internal,
        Backplane,
        Socket,
        Vtux,
        ApRj45,
        Other
    }
}
