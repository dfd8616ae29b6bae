/*
 * Data holders for license lookups: one item per product item in a container, mapping ticket ids
 * to the licenses found under each ticket, with dates already converted to DateTime.
 */
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Core.Services
{
    public class LicenseItems
    {
        public string ContainerId { get; set; }
        public string ItemId { get; set; }
        public string ItemComment { get; set; }
        public string Name { get; set; }
        public string CmactId { get; set; }
        public int FirmCode { get; set; }
        /// <summary>
        /// Keyed by ticket id; each list holds that ticket's licenses for this item.
        /// </summary>
        public Dictionary<string, List<TicketLicenseEntry>> Tickets { get; set; }
        public string ContainerName { get; set; }
    }

    public class TicketLicenseEntry
    {
        public int LicenseId { get; set; }
        public ActionMask ActionMask { get; set; }
        public System.DateTime ActivationTime { get; set; }
        public System.DateTime ExpirationDate { get; set; }
    }
}
