using Arp.Base.Rsc.Commons.Services;
using System;

namespace Arp.Services.Testing.Services.Internal
{
    /// <summary>
    /// Represents a single entry in the assertion records of a TestResult.
    /// </summary>
    public struct Assertion
    {
        /// <summary>
        /// Message provided by the source code when an assertion is triggered.
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string Message;

        /// <summary>
        /// File where the assertion was triggered.
        /// </summary>
        [MaxStringSizeAttribute(512)]
        public string SourceFile;

        /// <summary>
        /// Line number inside the source where the assertion was raised.
        /// </summary>
        public int LineNumber;

        /// <summary>
        /// Holds the timestamp of the assertion.
        /// </summary>
        public DateTime Timestamp;

        /// <summary>
        /// Definition of the assertion boolean result - true for success, false otherwise.
        /// </summary>
        public bool Result;
    }
}
