namespace Arp.Plc.Commons.Meta
{
    /// <summary>
    /// TypeInfo, DataTag and ChildTypeInfo carry it. Its members are the controller's and nothing here reads them.
    /// </summary>
    public struct TypeIdentifier
    {
    }
}
