using System;

namespace Arp.System.Commons.Services.Io
{
    /// <summary>
    /// Flags selecting the traits a read returns; Zallevia.PLCnext.Rsc.Connection reads files asking
    /// for no traits.
    /// </summary>
    [Flags]
    public enum Traits
    {
        None = 0,
    }
}
