using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using System;
using System.Collections.Generic;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler
{
    /// <summary>
    /// Result of one issue query. The counts and address lists describe the same set of checked
    /// parameters, so each count is expected to match the number of addresses in its list.
    /// </summary>
    public interface IIssueCounts
    {
        /// <summary>
        /// The amount of errors
        /// </summary>
        uint Errors { get; }

        /// <summary>
        /// The amount of warnings
        /// </summary>
        uint Warnings { get; }

        /// <summary>
        /// The amount of active value is different.
        /// </summary>
        uint ActiveValueIsDifferences { get; }

        /// <summary>
        /// The addresses of the parameters with errors.
        /// </summary>
        IEnumerable<IParameterAddress> ParameterErrorAddresses { get; }

        /// <summary>
        /// The addresses of the parameters with warnings.
        /// </summary>
        IEnumerable<IParameterAddress> ParameterWarningAddresses { get; }

        /// <summary>
        /// The addresses of the parameters with different active values.
        /// </summary>
        IEnumerable<IParameterAddress> ParameterActiveValueIsDifferentAddresses { get; }
    }

    /// <summary>
    /// Counts parameter errors, warnings and differing active values for one data model. It can be
    /// disabled and depends on the online state, so counts are only current after Refresh or the
    /// messenger updates it.
    /// </summary>
    public interface IDataIssueManager : IDisposable,
                                         INeedMessenger,
                                         INeedInitialization,
                                         INeedOnlineState,
                                         IDisablable
    {
        /// <summary>
        /// Whether the DataModel has any parameter errors
        /// </summary>
        bool HasAnyParameterErrors { get; }

        /// <summary>
        /// Whether the DataModel has any parameter warnings
        /// </summary>
        bool HasAnyParameterWarnings { get; }

        /// <summary>
        /// Whether the DataModel has any parameter active value is different.
        /// </summary>
        bool HasAnyParameterActiveValueIsDifferent { get; }

        /// <summary>
        /// The amount of errors
        /// </summary>
        uint ErrorCount { get; }

        /// <summary>
        /// The amount of warnings
        /// </summary>
        uint WarningCount { get; }

        /// <summary>
        /// The amount of active value is different.
        /// </summary>
        uint ActiveValueIsDifferentCount { get; }

        /// <summary>
        /// DataModel connected to DataIssueManager.
        /// </summary>
        IDataModel DataModel { get; }

        /// <summary>
        /// Check the amount of error, warnings, active value is different and their addresses in the DataModel for the given parameter addresses.
        /// </summary>
        /// <param name="parameterAddressesToCheck">Addresses of parameters to check.</param>
        /// <returns>Amount of parameter warnings and errors in the DataModel.</returns>
        IIssueCounts GetParameterIssues(IEnumerable<IParameterAddress> parameterAddressesToCheck);

        /// <summary>
        /// Check the amount of error, warnings, active value is different and their addresses in the DataModel for the given holderProtocolPath strings.
        /// </summary>
        /// <param name="parameterAddressStringsToCheck">Addresses as string to check.</param>
        /// <returns>Amout of parameter warnings and errors in the DataModel.</returns>
        IIssueCounts GetParameterIssues(IEnumerable<string> parameterAddressStringsToCheck);

        /// <summary>
        /// Refreshes the parameter errors, warnings and active value is different .
        /// </summary>
        void Refresh();
    }
}
