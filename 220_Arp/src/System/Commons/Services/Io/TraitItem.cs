namespace Arp.System.Commons.Services.Io
{
    /// <summary>
    /// Written from its callers (Zallevia.PLCnext.Rsc.Connection writes files with an empty list of
    /// them); the checkout does not hold it. Its members are the controller's and nothing here reads
    /// them.
    /// </summary>
    public struct TraitItem
    {
    }
}
