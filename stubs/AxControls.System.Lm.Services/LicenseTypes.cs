// Stand-in for the data types of the controller's "AxControls" licence services (not in the
// checkout): only the members Zallevia.PLCnext.Rsc.Connection reads.
using System;

namespace AxControls.System.Lm.Services
{
    /// <summary>
    /// None is the value the caller tests for; the number is this build's.
    /// </summary>
    public enum LicenseServiceError
    {
        None = 0,
    }

    public struct LicenseServiceResult
    {
        public LicenseServiceError Error;
    }

    /// <summary>
    /// The outcome of an update per container; the caller does not read it.
    /// </summary>
    public struct LicenseUpdateResult
    {
    }

    public struct Container
    {
        public string CmActId;
    }

    public struct FirmItem
    {
        public uint FirmCode;
        public string Text;
    }

    public struct ProductItem
    {
        public uint ProductCode;
        public string Text;
        public ushort ProductItemReference;
        public uint FeatureMap;
        public DateTime ActivationTime;
        public DateTime ExpirationTime;
        public uint UnitCounter;
        public uint UsagePeriod;
        public uint LicenseQuantity;
        public DateTime MaintenancePeriodStart;
        public DateTime MaintenancePeriodEnd;
        public bool LicenseStatus;
    }
}
