/*
 * A data-bound content view model that links its attribute-described properties to parameters
 * taken from lazily supplied data models. It also works out whether every essential parameter is
 * present. Resuming binds the properties first, then checks essentials and writability; suspending
 * releases the bindings. Data-model and role change notifications for models in DataModels run
 * Pre, main and Post hooks inside one ContinueWith callback. Pre deregisters attribute event
 * handlers and rebinds; Post rechecks essentials and writability and registers the handlers again.
 * The four factory delegates, the writability flag and the availability flag are shared across
 * these paths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ContentEntries.Base
{
    /// <summary>
    /// Base class for contents which depends on a data context.
    /// The associated property editors to this type of content entry define
    /// the data presentation. When the content entry is not active the viewmodel
    /// must be suspend for maintaining its state.
    /// </summary>
    public class DataContentEntryViewModelBase : ContentEntryViewModelBase, IDataViewModel, INeedDialogManager
    {
        /// <summary>
        /// Each of these factories is invoked at the point of use, so every resume, rebind or check
        /// gets whatever the delegate returns then. A null delegate makes the helpers receive null.
        /// </summary>
        private Func<IParameterWrapperManager> _parameterWrapperManager;
        private Func<IEnumerable<IDataModel>> _dataModels;
        private Func<IExternalSourcesResolver> _externalSourcesResolver;
        private Func<IDialogManager> _dialogManager;

        #region Implementation of INeedDialogManager

        /// <inheritdoc />
        public Func<IDialogManager> DialogManager
        {
            get => _dialogManager;
            set
            {
                // Delegate equality compares type, target and method, so assigning an equivalent
                // delegate raises no notification.
                if (Equals(value, _dialogManager)) return;
                _dialogManager = value;
                OnPropertyChanged(nameof(DialogManager));
            }
        }

        #endregion

        public Func<IEnumerable<IDataModel>> DataModels
        {
            get => _dataModels;
            set
            {
                // Unlike DialogManager, this setter compares by reference, so a new but equivalent
                // delegate still counts as a change and notifies.
                if (ReferenceEquals(_dataModels, value)) return;
                _dataModels = value;
                OnPropertyChanged(nameof(DataModels));
            }
        }

        public Func<IParameterWrapperManager> ParameterWrapperManager
        {
            get => _parameterWrapperManager;
            set
            {
                if (ReferenceEquals(_parameterWrapperManager, value)) return;
                _parameterWrapperManager = value;
                OnPropertyChanged(nameof(ParameterWrapperManager));
            }
        }

        public Func<IExternalSourcesResolver> ExternalSourcesResolver
        {
            get => _externalSourcesResolver;
            set
            {
                if (ReferenceEquals(_externalSourcesResolver, value)) return;
                _externalSourcesResolver = value;
                OnPropertyChanged(nameof(ExternalSourcesResolver));
            }
        }

        /// <summary>
        /// Starts as true. Changing it pushes the new value to every bound property parameter
        /// through UpdateParametersWritable.
        /// </summary>
        private bool _parametersWritable = true;

        protected virtual void UpdateParametersWritable()
        {
            // Applies the current ParametersWritable to the properties described by
            // StaticClassAnalysis. It also runs after resume and after each essentials recheck, so
            // freshly bound parameters get the current state.
            UpdateItemsHelper.UpdateParametersWritable(this, StaticClassAnalysis, ParametersWritable);
        }

        /// <summary>
        /// This property set the <see cref="DataModels"/> in readonly mode
        /// </summary>
        public bool ParametersWritable
        {
            get => _parametersWritable;
            set
            {
                // Setting the same value again does nothing: no notification and no push.
                if (_parametersWritable == value) return;
                _parametersWritable = value;
                OnPropertyChanged(nameof(ParametersWritable));
                // Runs after the field is assigned, so the helper reads the new value.
                this.UpdateParametersWritable();
            }
        }

        /// <summary>
        /// Default true, may be overwritten for things like setting some kind of user role (only show certain parameters or dataValueChanged some parameters)
        /// </summary>
        protected virtual bool AdditionalCheckForEssentialParameters(IParameter parameter, EssentialType essentialType, string essentialGroup)
        {
            // Passed as the per-parameter filter to the essentials helpers in CheckForEssentials.
            // The default accepts every parameter.
            return true;
        }

        protected virtual bool AdditionalChecksForEssentials()
        {
            // Joined with && after the helper result, so returning false marks the entry
            // unavailable even when all essentials exist. It is not called at all when the helper
            // already returned false.
            return true;
        }

        private void ReportGroupEssentialAttributeList(IEnumerable<(string, bool)> groupEssentialStateList)
        {
            // Materialized once so the sequence is enumerated a single time. A null sequence
            // reports nothing.
            var list = groupEssentialStateList?.ToList();
            if (list == null) return;
            foreach (var (groupEssential, isGroupEssential) in list)
            {
                // Each tuple is (group name, flag), forwarded unchanged to the overridable hook.
                ReportGroupEssentialAttributeValid(isGroupEssential, groupEssential);
            }
        }

        private void ReportSingleEssentialAttributeList(IEnumerable<(string, bool)> singleEssentialStateList)
        {
            var list = singleEssentialStateList?.ToList();
            if (list == null) return;
            foreach (var (paramName, paramIsSingleEssential) in list)
            {
                ReportSingleEssentialAttributeValid(paramIsSingleEssential, paramName);
            }
        }

        /// <summary>
        /// Empty hooks that overrides can use. CheckForEssentials calls them once per reported
        /// group, parameter or method definition.
        /// </summary>
        protected virtual void ReportGroupEssentialAttributeValid(bool groupIsAvailable, string group)
        {
        }

        protected virtual void ReportSingleEssentialAttributeValid(bool propertyIsAvailable, string propertyName)
        {
        }

        /// <summary>
        /// Checks if all necessary parameters are included in the <see cref="DataModels"/>.
        /// </summary>
        private void CheckForEssentials()
        {
            // The model list is taken once here and reused by every helper below. A null
            // DataModels delegate passes null through.
            var dataModels = DataModels?.Invoke().ToList();

            // The availability result is the helper result combined with
            // AdditionalChecksForEssentials.
            var result = CheckAttributeEssentialsHelper.HasAllEssentialInformation(
                                       GetType(),
                                       this,
                                       dataModels, AdditionalCheckForEssentialParameters) &&
                         AdditionalChecksForEssentials();

            // Notifies only on an actual change, and then raises all three availability properties
            // together.
            if (_isAvailable != result)
            {
                _isAvailable = result;
                OnPropertyChanged(nameof(IsAvailable));
                OnPropertyChanged(nameof(IsAvailableTitle));
                OnPropertyChanged(nameof(IsAvailableMessage));
            }
            // Reports group essentials, then single essential parameters, then single essentials
            // from method definitions. The last call uses the model list instead of the filter,
            // and both single-essential lists go to the same hook.
            ReportGroupEssentialAttributeList(CheckAttributeEssentialsHelper.CheckForGroupEssentials(this, StaticClassAnalysis, AdditionalCheckForEssentialParameters));
            ReportSingleEssentialAttributeList(CheckAttributeEssentialsHelper.CheckForSingleEssentialsParameters(this, StaticClassAnalysis, AdditionalCheckForEssentialParameters));
            ReportSingleEssentialAttributeList(CheckAttributeEssentialsHelper.CheckForSingleEssentialsMethodsDefinitons(this, StaticClassAnalysis, dataModels));

            // Refreshes the relay commands for required methods against the same model snapshot
            // used by the checks.
            UpdateItemsHelper.UpdateRequiredMethodsRelayCommands(this, StaticClassAnalysis, dataModels);
        }

        /// <summary>
        /// Binds properties to parameters after the base pre-resume step. The data models, wrapper
        /// manager and resolver are each invoked at this point.
        /// </summary>
        protected override void PreResume()
        {
            base.PreResume();

            RepresentsParameterHelper.InitPropertyParameters(this, StaticClassAnalysis, DataModels?.Invoke()?.ToList(),
                                                             ParameterWrapperManager?.Invoke(), ExternalSourcesResolver?.Invoke());
        }

        /// <summary>
        /// Essentials are checked only after PreResume has bound the parameters. Writability is
        /// applied to those bindings, and the base post-resume runs last.
        /// </summary>
        protected override void PostResume()
        {
            CheckForEssentials();

            UpdateParametersWritable();

            base.PostResume();
        }

        /// <summary>
        /// The base pre-suspend runs first, then the parameter bindings are cleaned up through the
        /// current wrapper manager.
        /// </summary>
        protected override void PreSuspend()
        {
            base.PreSuspend();

            RepresentsParameterHelper.CleanupPropertyParameters(this, StaticClassAnalysis, ParameterWrapperManager?.Invoke());
        }

        #region Data model changes

        /// <inheritdoc />
        public async Task DataModelChangedAsync(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            // Notifications for models outside this entry's list, or when DataModels is null, are
            // ignored.
            var dataModels = DataModels?.Invoke();
            if (dataModels?.Contains(dataModel) ?? false)
            {
                // The three hooks run in order inside a single callback. ConfigureAwait(false)
                // means this method's continuation does not return to the captured context.
                await ContinueWith(() =>
                {
                    PreDataModelChanged(dataModel, args);
                    DataModelChanged(dataModel, args);
                    PostDataModelChanged(dataModel, args);
                }).ConfigureAwait(false);
            }
        }

        protected virtual void PreDataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            // Rebinding happens for a full load, or when an added or removed address's ToString
            // matches an essential address string by ordinal comparison. For example, adding only
            // addresses that match no essential string skips the rebuild.
            var addressTexts = GetAllEssentialAddressStringsFromInstance();

            if (args is FullDataModelLoadedMessageArgs ||
                args is ParametersAddedDataModelLoadedMessageArgs { ParameterAddresses: var parameterAddresses } &&
                parameterAddresses.Any(y => addressTexts.Any(x => string.Equals(y.ToString(), x, StringComparison.Ordinal))) ||
                args is ParametersRemovedDataModelLoadedMessageArgs { ParameterAddresses: var parameterAddressesRemoved } &&
                parameterAddressesRemoved.Any(y => addressTexts.Any(x => string.Equals(y.ToString(), x, StringComparison.Ordinal))))
            {
                // Handlers are removed before the bindings are rebuilt. They are registered again
                // only in PostDataModelChanged, after the essentials recheck.
                EventHandlersByAttributeHelper.DeregisterEventHandlersByAttributes(this, StaticClassAnalysis);

                RepresentsParameterHelper.CleanupPropertyParameters(this, StaticClassAnalysis, ParameterWrapperManager?.Invoke());
                RepresentsParameterHelper.InitPropertyParameters(this, StaticClassAnalysis, DataModels?.Invoke()?.ToList(),
                                                                 ParameterWrapperManager?.Invoke(), ExternalSourcesResolver?.Invoke());
            }
        }

        /// <summary>
        /// Empty hook that runs between rebinding and the recheck, so overrides see the new
        /// bindings.
        /// </summary>
        protected virtual void DataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
        }

        protected virtual void PostDataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            var addressTexts = GetAllEssentialAddressStringsFromInstance();
            // Same condition as in PreDataModelChanged, recomputed from
            // GetAllEssentialAddressStringsFromInstance. An override of that method changes both
            // filters.
            if (args is FullDataModelLoadedMessageArgs ||
                args is ParametersAddedDataModelLoadedMessageArgs { ParameterAddresses: var parameterAddresses } &&
                parameterAddresses.Any(y => addressTexts.Any(x => string.Equals(y.ToString(), x, StringComparison.Ordinal))) ||
                args is ParametersRemovedDataModelLoadedMessageArgs { ParameterAddresses: var parameterAddressesRemoved } &&
                parameterAddressesRemoved.Any(y => addressTexts.Any(x => string.Equals(y.ToString(), x, StringComparison.Ordinal))))
            {
                CheckForEssentials();
                UpdateParametersWritable();

                EventHandlersByAttributeHelper.RegisterEventHandlersByAttributes(this, StaticClassAnalysis);
            }
        }

        #endregion

        #region Active role changes

        /// <summary>
        /// Uses the same membership filter as DataModelChangedAsync. Role changes carry no address
        /// list, so the Pre and Post hooks act without a condition.
        /// </summary>
        public async Task ActiveRoleChangedAsync(IDataModel dataModel, IRoleDefinition role)
        {
            var dataModels = DataModels?.Invoke();
            if (dataModels?.Contains(dataModel) ?? false)
            {
                await ContinueWith(() =>
                {
                    PreActiveRoleChanged(dataModel, role);
                    ActiveRoleChanged(dataModel, role);
                    PostActiveRoleChanged(dataModel, role);
                }).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Virtual source of the address strings that the data-model change filters compare
        /// against.
        /// </summary>
        public virtual IEnumerable<string> GetAllEssentialAddressStringsFromInstance()
        {
            return CheckAttributeEssentialsHelper.GetAllEssentialAddressStrings(GetType(), this, StaticClassAnalysis);
        }

        protected virtual void PreActiveRoleChanged(IDataModel dataModel, IRoleDefinition role)
        {
            // Unlike the data-model path, role changes always deregister and rebind.
            EventHandlersByAttributeHelper.DeregisterEventHandlersByAttributes(this, StaticClassAnalysis);

            RepresentsParameterHelper.CleanupPropertyParameters(this, StaticClassAnalysis, ParameterWrapperManager?.Invoke());
            RepresentsParameterHelper.InitPropertyParameters(this, StaticClassAnalysis, DataModels?.Invoke()?.ToList(),
                                                             ParameterWrapperManager?.Invoke(), ExternalSourcesResolver?.Invoke());
        }

        protected virtual void ActiveRoleChanged(IDataModel dataModel, IRoleDefinition role)
        {
        }

        protected virtual void PostActiveRoleChanged(IDataModel dataModel, IRoleDefinition role)
        {
            // Order matters: recheck essentials on the new bindings, apply writability, then
            // register the event handlers again last.
            CheckForEssentials();
            UpdateParametersWritable();
            EventHandlersByAttributeHelper.RegisterEventHandlersByAttributes(this, StaticClassAnalysis);
        }

        #endregion
    }
}
