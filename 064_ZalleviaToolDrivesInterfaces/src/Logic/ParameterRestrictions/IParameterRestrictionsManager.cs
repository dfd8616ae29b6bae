using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using System;
using System.Collections.Generic;

namespace Zallevia.Tool.Drives.Interfaces.Logic.ParameterRestrictions
{
    /// <summary>
    /// Contract for the manager that holds the parameter ignore lists used by consistency checks,
    /// plus the address of the NOC code parameter.
    /// </summary>
    public interface IParameterRestrictionsManager : IManager, INeedDataModel, INeedArchitectureSpecific, INeedCommunication, INeedMessenger, INeedInitialise, IDisposable
    {
        ParameterAddress NocCodeParameterAddress { get; }

        /// <summary>
        /// Attention:
        /// Use IsInAllEssentialParametersAndMethodsAreAvailableIgnoreList(...) when performing a check.
        /// This will provide an almost unified interface and will make sure that all the differences (e.g. between unit layers) are already handeled.
        /// </summary>
        IEnumerable<KeyValuePair<string, string>> AllEssentialParametersAndMethodsAreAvailableIgnoreList { get; }

        /// <summary>
        /// Attention:
        /// Use IsInRoleAccessIgnoreList(...) when performing a check.
        /// This will provide an almost unified interface and will make sure that all the differences (e.g. between unit layers) are already handeled.
        /// </summary>
        IEnumerable<KeyValuePair<string, string>> RoleAccessIgnoreList { get; }

        /// <summary>
        /// Attention:
        /// Use IsInAllStorageClass0ParametersToBeReadonlyIgnoreList(...) when performing a check.
        /// This will provide an almost unified interface and will make sure that all the differences (e.g. between unit layers) are already handeled.
        /// </summary>
        IEnumerable<KeyValuePair<string, string>> AllStorageClass0ParametersToBeReadonlyIgnoreList { get; }

        /// <summary>
        /// Attention:
        /// Use IsInAllEssentialWritableParametersAreCorrectStorageClassIgnoreList(...) when performing a check.
        /// This will provide an almost unified interface and will make sure that all the differences (e.g. between unit layers) are already handeled.
        /// </summary>
        IEnumerable<KeyValuePair<string, string>> AllEssentialWritableParametersAreCorrectStorageClassIgnoreList { get; }

        /// <summary>
        /// The IsIn checks below are the intended way to query the lists above, since they handle
        /// the differences between unit layers.
        /// </summary>
        bool IsInAllStorageClass0ParametersToBeReadonlyIgnoreList(ParameterAddress parameterAddress);
        bool IsInAllEssentialWritableParametersAreCorrectStorageClassIgnoreList(ParameterAddress parameterAddress);
        bool IsInRoleAccessIgnoreList(ParameterAddress parameterAddress);
        bool IsInAllEssentialParametersAndMethodsAreAvailableIgnoreList(ParameterAddress parameterAddress);
    }
}
