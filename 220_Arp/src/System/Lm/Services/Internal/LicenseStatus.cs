/*
 * Bundles a bool license status with a LicenseServiceResult; GetLicenseStatusWithErrorInfo returns
 * it.
 */
using Arp.Base.Rsc.Commons.Services;

namespace Arp.System.Lm.Services.Internal
{
    [WbmAttribute]
    public struct LicenseStatus
    {
        public bool Status;
        public LicenseServiceResult Result;
    }
}
