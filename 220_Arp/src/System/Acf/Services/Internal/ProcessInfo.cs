/*
 * Names one process and gives its int Id; GetProcessesInfo returns an array of these.
 */
namespace Arp.System.Acf.Services.Internal
{
    using Arp.Base.Rsc.Commons.Services;

    public struct ProcessInfo
    {
        [MaxStringSize(128)]
        public string Name;

        public int Id;
    }
}
