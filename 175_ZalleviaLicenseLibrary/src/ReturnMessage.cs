/*
 * Status block carried by every typed reply: return code, error texts, internal error details and
 * version, all as strings.
 */
using System;

namespace Zallevia.LicenseLibrary
{
    public class ReturnMessage
    {
        public string ReturnCode { get; set; }
        public string ErrorText { get; set; }
        public string InternalErrorCode { get; set; }
        public string InternalErrorText { get; set; }
        public string Version { get; set; }

    }
}
