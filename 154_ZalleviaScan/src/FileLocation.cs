using System;

namespace Zallevia.Scan
{
    /// <summary>
    /// Indicates the searched location
    /// </summary>
    [Flags]
    public enum FileLocation
    {
        /// <summary>
        /// Firmware File is saved local
        /// </summary>
        Local = 1,
        /// <summary>
        /// Firmware File have to be donwloaded online
        /// </summary>
        Online = 2,
    }
}
