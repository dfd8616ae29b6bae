/*
 * Error report response entry adding a label, a hash code and a URL to the ModelBase identity.
 */
using System;

namespace Zallevia.Cloud.Interfaces
{
    public class ErrorreportInfo : ResponseInfoBase
    {
        public string Label { get; set; }

        public string Hashcode { get; set; }

        public Uri Url { get; set; }
    }

}
