/*
 * Describes one licensed product item: its code, text and reference, feature map, activation and
 * expiration times, counters, quantity, maintenance period and a bool license status. The System
 * using brings in DateTime, and in a default instance every DateTime field is DateTime.MinValue.
 */
using System;

namespace Arp.System.Lm.Services.Internal
{
    using File = Arp.Base.Rsc.Commons.Services.MaxStringSizeAttribute;
    using Arp.Base.Rsc.Commons.Services;

    [WbmAttribute]
    public struct ProductItem
    {
        public uint ProductCode;
        [File(512)]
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
