/*
 * Four ignore lists of string key-value pairs, each paired with a check of whether a given
 * parameter address belongs to that list. Messenger, initialization and data models reach the
 * manager through its base interfaces.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ParameterRestrictions
{
    /// <summary>
    /// Marked obsolete without the error flag, so any use still compiles but raises a warning.
    /// </summary>
    [Obsolete("Interface shall not be used. Please provide an own solution in your plug-in")]
    public interface IParameterRestrictionsManager : IManager, INeedMessenger, INeedInitialization, INeedDataModels
    {
        /// <summary>
        /// Each ignore list is a plain sequence of pairs, so the type does not rule out duplicate
        /// keys.
        /// </summary>
        IEnumerable<KeyValuePair<string, string>> AllEssentialParametersAndMethodsAreAvailableIgnoreList { get; }

        IEnumerable<KeyValuePair<string, string>>
            RoleAccessIgnoreList { get; }

        IEnumerable<KeyValuePair<string, string>>
            AllStorageClass0ParametersToBeReadonlyIgnoreList { get; }

        IEnumerable<KeyValuePair<string, string>>
            AllEssentialWritableParametersAreCorrectStorageClassIgnoreList { get; }

        bool IsInAllEssentialParametersAndMethodsAreAvailableIgnoreList(IParameterAddress parameterAddress);

        bool IsInRoleAccessIgnoreList(IParameterAddress parameterAddress);

        bool IsInAllStorageClass0ParametersToBeReadonlyIgnoreList(IParameterAddress parameterAddress);

        bool IsInAllEssentialWritableParametersAreCorrectStorageClassIgnoreList(IParameterAddress parameterAddress);
    }
}
