/*
 * Holds a name of size 256, an unsigned check period and a notification Severity; Severity comes
 * from one of the imported namespaces.
 */
namespace Arp.System.Monitoring.Services.Internal
{
    using File = Arp.Base.Rsc.Commons.Services.MaxStringSizeAttribute;
    using Arp.System.Nm.Services;
    using Arp.System.Acf.Services.Internal;

    public struct CommonEventConfigParam
    {
        [File(256)]
        public string Name;
        public uint CheckPeriodMs;
        public Severity NotifySeverity;

    }
}
