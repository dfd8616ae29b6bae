/*
 * Holds three collections of parameter addresses: errors, warnings and parameters whose active
 * value differs. Each count is worked out from its collection whenever it is read.
 */
using Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Commissioning.DataModel.DataIssues
{
    public class IssueCounts : IIssueCounts
    {
        /// <summary>
        /// The sequences are stored as given, so each count property calls Count() on every read,
        /// and a lazy sequence is enumerated again each time.
        /// </summary>
        public IssueCounts(IEnumerable<IParameterAddress> parameterErrorAddresses, IEnumerable<IParameterAddress> parameterWarningAddresses, IEnumerable<IParameterAddress> parameterActiveValueIsDifferentAddresses)
        {
            ParameterErrorAddresses                  = parameterErrorAddresses;
            ParameterWarningAddresses                = parameterWarningAddresses;
            ParameterActiveValueIsDifferentAddresses = parameterActiveValueIsDifferentAddresses;
        }

        public IEnumerable<IParameterAddress> ParameterErrorAddresses                  { get; }
        public IEnumerable<IParameterAddress> ParameterWarningAddresses                { get; }
        public IEnumerable<IParameterAddress> ParameterActiveValueIsDifferentAddresses { get; }

        /// <summary>
        /// A null collection counts as zero; the int from Count() is cast to uint.
        /// </summary>
        public uint Errors                  => (uint)(ParameterErrorAddresses?.Count()                  ?? 0);
        public uint Warnings                => (uint)(ParameterWarningAddresses?.Count()                ?? 0);
        public uint ActiveValueIsDifferences => (uint)(ParameterActiveValueIsDifferentAddresses?.Count() ?? 0);
    }
}
