namespace Arp.System.Commons.Services.Io
{
    /// <summary>
    /// Zallevia.PLCnext.Rsc.Connection writes files with an empty list of them. Its members are the
    /// controller's and nothing here reads them.
    /// </summary>
    public struct TraitItem
    {
    }
}
