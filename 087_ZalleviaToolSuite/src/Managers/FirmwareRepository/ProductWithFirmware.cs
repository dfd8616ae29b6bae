namespace Zallevia.ToolSuite.Managers.FirmwareRepository
{
    using Zallevia.Cloud.Interfaces;
    using Zallevia.ToolSuite.Core.Common;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    /// <summary>
    /// Represents device or plugin product with information about its available firmware versions
    /// </summary>
    public class ProductWithFirmware
    {
        #region Members
        readonly string _nullVersion = "0.0.0.0";
        #endregion

        #region Constructor
        /// <summary>
        /// Creates instance of <see cref="ProductWithFirmware"/> 
        /// </summary>
        public ProductWithFirmware()
        {
            // Starts empty rather than null so the status getter can run its LINQ queries before
            // any firmware is added.
            FirmwareInfoList = new List<DocumentInfo>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets the status of the product firmware
        /// </summary>
        public ProductFirmwareStatus ProductFirmwareStatus
        {
            // Recomputed on every read, so the result follows later changes to the list and the
            // online status.
            get { return CalculateFirmwareRepositoryStatus(); }
        }

        /// <summary>
        /// Gets or sets the My-Projects connection status code
        /// </summary>
        public OnlineStatusType MyProjectsStatusCode { get; set; }

        /// <summary>
        /// Gets or sets product information
        /// </summary>
        public ProductInfo ProductInfo { get; set; }

        /// <summary>
        ///  Gets or sets information on all firmware files
        /// </summary>
        public IList<DocumentInfo> FirmwareInfoList { get; set; }

        /// <summary>
        /// True, if only local status available.
        /// </summary>
        public bool OnlyLocalStatusAvailable { get; set; }
        #endregion

        #region Methods
        /// <summary>
        /// Combines independent flags; an empty list yields NoFirmwareAvailable and never
        /// AllFirmwareVersionsAvailable.
        /// </summary>
        ProductFirmwareStatus CalculateFirmwareRepositoryStatus()
        {
            var status = ProductFirmwareStatus.None;

            // Max  version number on local system 
            string localMax = FirmwareInfoList
                            .Where(f => f.DocumentInfoLocation.HasFlag(ItemLocationType.Local))
                            .Select(f => f.Version)
                            .DefaultIfEmpty(_nullVersion).Aggregate((a, b) => CompareVersions(a, b) >= 0 ? a : b);

            // Max  version number in the online firmware repository
            string remoteMax = FirmwareInfoList
                            .Where(f => !f.DocumentInfoLocation.HasFlag(ItemLocationType.Local))
                            .Select(f => f.Version)
                            .DefaultIfEmpty(_nullVersion).Aggregate((a, b) => CompareVersions(a, b) >= 0 ? a : b);

            // Check if all firmware versions are available
            bool isAllVersionsAvailable = FirmwareInfoList.All(f => f.DocumentInfoLocation.HasFlag(ItemLocationType.Local))
                                   && FirmwareInfoList.Any();

            // Check if no firmware versions are known at all
            bool isNotingAvailable = !FirmwareInfoList.Any();


            // All() is true on an empty list, hence the extra Any() check above.
            if (isAllVersionsAvailable)
            {
                status |= ProductFirmwareStatus.AllFirmwareVersionsAvailable;
            }

            if (isNotingAvailable)
            {
                status |= ProductFirmwareStatus.NoFirmwareAvailable;
            }


            if (CompareVersions(localMax, remoteMax) < 0)
            {
                status |= ProductFirmwareStatus.LatestFirmwareVersionAvailable;
            }

            // Any status other than GenerallyReachable marks the online data as unreliable, even
            // when local files exist.
            if (MyProjectsStatusCode != OnlineStatusType.GenerallyReachable)
            {
                status |= ProductFirmwareStatus.InformationDownloadError;
            }

            return status;
        }

        /// <summary>
        /// Compares dotted versions component by component, numerically where both parts are numbers.
        /// </summary>
        static int CompareVersions(string a, string b)
        {
            string[] pa = (a ?? string.Empty).Split('.');
            string[] pb = (b ?? string.Empty).Split('.');
            for (int i = 0; i < Math.Max(pa.Length, pb.Length); i++)
            {
                string sa = i < pa.Length ? pa[i] : "0";
                string sb = i < pb.Length ? pb[i] : "0";
                long na, nb;
                int c = long.TryParse(sa, out na) && long.TryParse(sb, out nb)
                    ? na.CompareTo(nb)
                    : String.Compare(sa, sb, StringComparison.InvariantCultureIgnoreCase);
                if (c != 0)
                {
                    return c;
                }
            }
            return 0;
        }
        #endregion
    }
}
