/*
 * Answers whether a parameter address is on one of four ignore lists for the current NOC code.
 * Each check reads the NOC code parameter as a string and keeps only the list entries whose key
 * equals it. It then reports whether any entry's value equals the address's ToString text.
 * Subclasses supply the NOC code address and the four lists, and the manager lifecycle members do
 * nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.SuiteUI.PlugInSide;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Logic.ParameterRestrictions;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.Drives.LogicBase.ParameterRestrictions
{
    /// <summary>
    /// This manager is a common base class for all Tools
    /// It contains the ignorelists for the architecture compliance tests
    /// </summary>
    public abstract class ParameterRestrictionsManager : IParameterRestrictionsManager
    {
        private readonly ILogic _logic;

        public ParameterRestrictionsManager(ILogic logic)
        {
            this._logic = logic;
        }

        public bool IsInAllStorageClass0ParametersToBeReadonlyIgnoreList(ParameterAddress parameterAddress)
        {
            // A missing logic, parameter or value falls back to string.Empty, so only entries
            // keyed by an empty string can match.
            var nocCode = (this._logic?.GetToolParameter(this.NocCodeParameterAddress, true)?.GetAs<string>() ?? string.Empty);
            // If the list is null, the whole ?. chain is null and ?? yields false. With entries
            // ("A","x") and ("B","y"), code "A" and an address whose text is "x", the result is
            // true; for "y" it is false, because that entry's key is "B".
            return this.AllStorageClass0ParametersToBeReadonlyIgnoreList
                ?.Where(x => x.Key == nocCode)
                .Any(x => x.Value == parameterAddress.ToString())
                ?? false;
        }

        public bool IsInAllEssentialWritableParametersAreCorrectStorageClassIgnoreList(ParameterAddress parameterAddress)
        { 
            // The NOC code is read again on every call, so a changed code applies to the next
            // check without any caching.
            var nocCode = (this._logic?.GetToolParameter(this.NocCodeParameterAddress, true)?.GetAs<string>() ?? string.Empty);
            return this.AllEssentialWritableParametersAreCorrectStorageClassIgnoreList
                ?.Where(x => x.Key == nocCode)
                .Any(x => x.Value == parameterAddress.ToString())
                ?? false;
        }

        public bool IsInRoleAccessIgnoreList(ParameterAddress parameterAddress)
        {
            // Matching is ordinal string equality on both key and value, so case or formatting
            // differences in the address text prevent a match.
            var nocCode = (this._logic?.GetToolParameter(this.NocCodeParameterAddress, true)?.GetAs<string>() ?? string.Empty);
            return this.RoleAccessIgnoreList
                ?.Where(x => x.Key == nocCode)
                .Any(x => x.Value == parameterAddress.ToString())
                ?? false;
        }

        public bool IsInAllEssentialParametersAndMethodsAreAvailableIgnoreList(ParameterAddress parameterAddress)
        {
            // Several entries may share a key, and any one matching value is enough.
            var nocCode = (this._logic?.GetToolParameter(this.NocCodeParameterAddress, true)?.GetAs<string>() ?? string.Empty);
            return this.AllEssentialParametersAndMethodsAreAvailableIgnoreList
                ?.Where(x => x.Key == nocCode)
                .Any(x => x.Value == parameterAddress.ToString())
                ?? false;
        }

        /// <summary>
        /// The parameter whose string value selects which ignore list entries apply.
        /// </summary>
        public abstract ParameterAddress NocCodeParameterAddress { get; }
        /// <summary>
        /// Each pair is a NOC code as Key and a parameter address's ToString text as Value.
        /// </summary>
        public abstract IEnumerable<KeyValuePair<string, string>> AllEssentialParametersAndMethodsAreAvailableIgnoreList { get; }
        public abstract IEnumerable<KeyValuePair<string, string>> RoleAccessIgnoreList { get; }
        public abstract IEnumerable<KeyValuePair<string, string>> AllStorageClass0ParametersToBeReadonlyIgnoreList { get; }
        public abstract IEnumerable<KeyValuePair<string, string>> AllEssentialWritableParametersAreCorrectStorageClassIgnoreList { get; }

        public DataModelRequestDelegate DataModelRequestDelegate { get; set; }

        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate { get; set; }

        public CommunicationRequestDelegate CommunicationRequestDelegate { get; set; }

        public IMessenger Messenger { get; set; }

        /// <summary>
        /// The lifecycle members are empty; no messenger registration or cleanup is done here.
        /// </summary>
        public void Initialise()
        {
        }

        public void Dispose()
        {
        }

        public void SuspendEventing()
        {
        }

        public void ResumeEventing()
        {
        }
    }
}
