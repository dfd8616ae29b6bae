/*
 * Data holder for one license product item: codes, text, feature map, counters, quantity, status
 * and several activation, expiration and maintenance dates.
 */
using System;

namespace Zallevia.PLCnext.Rsc
{
    /// <summary>
    /// Represents a license product item.
    /// </summary>
    public class ProductItem
    {
        /// <summary>
        /// Setters are internal, so only this assembly fills these values; any DateTime left unset
        /// stays DateTime.MinValue.
        /// </summary>
        public uint ProductCode { get; internal set; }

        public string Text { get; internal set; }

        public ushort ProductItemReference { get; internal set; }

        public uint FeatureMap { get; internal set; }

        public DateTime ActivationTime { get; internal set; }

        public DateTime ExpirationTime { get; internal set; }

        public uint UnitCounter { get; internal set; }

        public uint UsagePeriod { get; internal set; }

        public uint LicenseQuantity { get; internal set; }

        public DateTime MaintenancePeriodStart { get; internal set; }

        public DateTime MaintenancePeriodEnd { get; internal set; }

        public bool LicenseStatus { get; internal set; }
    }
}
