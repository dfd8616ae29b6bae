/*
 * Backed by a byte; None is 0 and so is the value of an unset Category.
 */
namespace Arp.System.Acf
{
    using Arp.Base.Rsc.Commons.Services;

    [Ignore]
    public enum ComponentCategory : byte
    {
        None = 0,
        System = 1,
        Service = 2,
        Custom = 3
    }
}
