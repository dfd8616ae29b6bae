using System;

namespace Zallevia.Connection.Contract.ScanControl
{
    /// <summary>
    /// Ids of the scan control view.
    /// </summary>
    public struct ScanControlView
    {
        /// <summary>
        /// Host instance id
        /// </summary>
        public static readonly Guid HostInstanceGuid = new Guid("6D8312F6-E1D0-411B-BB03-308B4C7B9906");

        /// <summary>
        /// Scan control view id
        /// </summary>
        public static readonly Guid ScanControlViewGuid = Guid.Parse("CE68BD61-2C86-4112-8EA9-8F7C221FF663");
    }
}
