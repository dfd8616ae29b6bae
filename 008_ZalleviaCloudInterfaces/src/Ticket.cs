/*
 * Ticket record with product key, order id, a creation date kept as a string, URL, error text and
 * its list of License records.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.Cloud.Interfaces
{
    public class Ticket
    {
        public string Id { get; set; }
        public string Version { get; set; }
        public string ProductKey { get; set; }
        public string CreationDate { get; set; }
        public string OrderId { get; set; }

        public Uri Url { get; set; }

        public string ErrorText { get; set; }

        public List<License> Licenses { get; set; }
    }
}
