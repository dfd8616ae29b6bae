using System;

namespace Arp.System.Commons.Services.Io
{
    /// <summary>
    /// Written from its callers (Zallevia.PLCnext.Rsc.Connection reads files asking for no traits);
    /// the checkout does not hold it. Flags selecting the traits a read returns.
    /// </summary>
    [Flags]
    public enum Traits
    {
        None = 0,
    }
}
