namespace Arp.Plc.Commons.Meta
{
    /// <summary>
    /// Written from its callers (TypeInfo, DataTag and ChildTypeInfo carry it); the checkout does not hold it. Its members are
    /// the controller's and nothing here reads them.
    /// </summary>
    public struct TypeIdentifier
    {
    }
}
