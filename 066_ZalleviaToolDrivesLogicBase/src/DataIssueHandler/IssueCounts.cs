using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.Drives.Interfaces.Logic.DataIssueHandler;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.DataIssueHandler
{
    /// <summary>
    /// Implementation of <see cref="IIssueCounts"/>.
    /// </summary>
    public class IssueCounts : IIssueCounts
    {
        /// <inheritdoc />
        public IEnumerable<ParameterAddress> DeviceParameterErrorAddresses { get; }

        /// <inheritdoc />
        public IEnumerable<InternalParameterAddress> InternalParameterErrorAddresses { get; }

        /// <inheritdoc />
        public IEnumerable<ParameterAddress> DeviceParameterWarningAddresses { get; }

        /// <inheritdoc />
        public IEnumerable<InternalParameterAddress> InternalParameterWarningAddresses { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="IssueCounts"/> class.
        /// </summary>
        /// <param name="deviceParameterErrorAddresses">The device parameter error addresses.</param>
        /// <param name="internalParameterErrorAddresses">The internal parameter error addresses.</param>
        /// <param name="deviceParameterWarningAddresses">The device parameter warning addresses.</param>
        /// <param name="internalParameterWarningAddresses">The internal parameter warning addresses.</param>
        public IssueCounts(IEnumerable<ParameterAddress> deviceParameterErrorAddresses,
            IEnumerable<InternalParameterAddress> internalParameterErrorAddresses,
            IEnumerable<ParameterAddress> deviceParameterWarningAddresses,
            IEnumerable<InternalParameterAddress> internalParameterWarningAddresses)
        {
            // The sequences are stored as given, without copying or null checks. A null list is
            // kept as null, and Errors and Warnings count it as zero. A lazy sequence is
            // enumerated again on every read of Errors or Warnings, so its count can change
            // between reads.
            DeviceParameterErrorAddresses = deviceParameterErrorAddresses;
            InternalParameterErrorAddresses = internalParameterErrorAddresses;
            // Warnings are tallied separately from errors. An address that appears in both an
            // error list and a warning list adds one to Errors and one to Warnings. For example,
            // two device errors and one internal error give Errors = 3.
            DeviceParameterWarningAddresses = deviceParameterWarningAddresses;
            InternalParameterWarningAddresses = internalParameterWarningAddresses;
        }

        /// <inheritdoc />
        public uint Errors => (uint)(DeviceParameterErrorAddresses?.Count() ?? 0) +
                              (uint)(InternalParameterErrorAddresses?.Count() ?? 0);

        /// <inheritdoc />
        public uint Warnings => (uint)(DeviceParameterWarningAddresses?.Count() ?? 0) +
                                (uint)(InternalParameterWarningAddresses?.Count() ?? 0);
    }
}
