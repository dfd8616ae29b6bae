/*
 * Data holder for one license inside Ticket.Licenses, filled from JSON. Nullable fields stay null,
 * not zero, when the reply omits them or sends null.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.LicenseLibrary
{
    public class License
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ItemId { get; set; }
        public List<int> CmContainerTypeIds { get; set; }
        public int ActionMask { get; set; }
        public string CmContainer { get; set; }
        public long? ActivationDate { get; set; }
        public int? ReplacedLicenseId { get; set; }
        public string ItemComment { get; set; }
        /// <summary>
        /// Elements are typed Object, so Json.NET keeps them as generic JSON token objects, not a
        /// fixed class.
        /// </summary>
        public List<Object> Components { get; set; }
        public long? ExpirationDate { get; set; }
    }
}
