/*
 * Scan progress report: a percentage that may be null, plus a localized message.
 */
using System;
using Zallevia.Common.Contract;

namespace Zallevia.Engt.Contract.EngtTopology
{
    [Serializable]
    public struct EngtScanProgress
    {
        public int? Percentage { get; set; }
        public LocalizedString Message { get; set; }
    }
}
