using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.Interfaces.Logic.DataIssueHandler
{
    /// <summary>
    /// Tracks parameter errors and warnings. The INeed interfaces supply its dependencies, and
    /// INeedInitialise means it must be initialised before any query.
    /// </summary>
    public interface IDataIssueManager : IManager,
        INeedDataModel,
        INeedArchitectureSpecific,
        INeedCommunication,
        INeedMessenger,
        INeedInitialise
    {
        /// <summary>
        /// Returns true if any device parameter or internal parameter has agigned error.
        /// </summary>
        bool HasAnyParameterErrors { get; }

        /// <summary>
        /// Returns true if any device parameter or internal parameter has agigned warning (not error).
        /// </summary>
        bool HasAnyParameterWarnings { get; }

        /// <summary>
        /// Returns the count of currently unhandled parameter errors.
        /// </summary>
        uint ErrorCount { get; }

        /// <summary>
        /// Returns the count of currently unhandled parameter warnings.
        /// </summary>
        uint WarningCount { get; }

        /// <summary>
        /// Returns information about invalid addresses, errors, warnings.
        /// </summary>
        IIssueCounts GetParameterAddressArraysIssues(IEnumerable<ParameterAddress> deviceParameterAddresses, IEnumerable<InternalParameterAddress> internalParameterAddresses);

        /// <summary>
        /// Returns information about invalid tool parameters, errors, warnings.
        /// The dataIssueManager instance must have been initialized with complete and up to date parameter lists.
        /// The tool can not be used to check parameters that are disappearing, for example.
        /// </summary>
        IIssueCounts GetParameterAddressArraysIssues(IEnumerable<string> parameterAddressStrings);

        /// <summary>
        /// Disables issue reporting using the given token.
        /// If a previously disabled token is disable again, no further property changes are send.
        /// If the last token of a series of enables tokens has gone, or the last of a series of disable tokens has come,
        /// the PropertyChanged.ToolParameterIssueHandler of all tool parameters changes.
        /// </summary>
        void DisableIssueReporting(DisableStateToken token);

        /// <summary>
        /// Enables issue reporting using the given token.
        /// If a previously enabled token is enabled again, no further property changes are send.
        /// If the last token of a series of enables tokens has gone, or the last of a series of disable tokens has come,
        /// the PropertyChanged.ToolParameterIssueHandler of all tool parameters changes.
        /// </summary>
        void EnableIssueReporting(DisableStateToken token);
        
        /// <summary>
        /// The set containing all active disable state holders.
        /// Not really used for anything and therefore not worth to be expensive externally.
        /// </summary>
        IReadOnlyList<DisableStateToken> DisableStateHoldersChacheHistory { get; }

        /// <summary>
        /// Reads the parameter lists again. The string-address overload of
        /// GetParameterAddressArraysIssues needs these lists to be complete and up to date.
        /// </summary>
        void ReadListsNew();
    }

    /// <summary>
    /// Provides information about parameter address arrasy issues.
    /// </summary>
    public interface IIssueCounts
    {
        /// <summary>
        /// The count of parameters with errors.
        /// </summary>
        uint Errors { get; }

        /// <summary>
        /// The count of parameters with warnings.
        /// </summary>
        uint Warnings { get; }
        /// <summary>
        /// These address lists split the Errors and Warnings counts by device parameters and
        /// internal parameters.
        /// </summary>
        IEnumerable<ParameterAddress> DeviceParameterErrorAddresses { get; }
        IEnumerable<InternalParameterAddress> InternalParameterErrorAddresses { get; }
        IEnumerable<ParameterAddress> DeviceParameterWarningAddresses { get; }
        IEnumerable<InternalParameterAddress> InternalParameterWarningAddresses { get; }
    }
}
