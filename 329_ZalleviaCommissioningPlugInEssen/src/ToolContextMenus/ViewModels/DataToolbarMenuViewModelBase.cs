/*
 * Base view model for toolbar menus whose properties are bound to data-model parameters. Its
 * dependencies arrive as provider delegates that are invoked each time they are needed, so a null
 * provider or null result simply passes null to the helpers. On resume it binds the attributed
 * properties to parameters, then checks essential information and writability; on suspend it
 * releases those bindings. Data-model load messages and active-role changes run a pre, main and
 * post step through ContinueWith: the pre step removes attribute-based event handlers and rebinds,
 * the post step rechecks essentials and writability and registers the handlers again. Subclasses
 * hook in through the virtual checks, the report methods and the empty main steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.ToolContextMenus.ViewModels
{
    public class DataToolbarMenuViewModelBase : ToolbarMenuViewModelBase, IDataViewModel
    {
        #region private

        /// <summary>
        /// Parameters start writable; the setter pushes every change to the bound parameters.
        /// </summary>
        private bool _parametersWritable = true;

        private Func<IDialogManager> _dialogManager;
        public Func<IDialogManager> DialogManager
        {
            get { return _dialogManager; }
            set
            {
                // Assigning the same provider again raises no change notification.
                if (object.Equals(value, _dialogManager))
                {
                    return;
                }

                _dialogManager = value;

                OnPropertyChanged();
            }
        }

        private Func<IEnumerable<IDataModel>> _dataModels;
        public Func<IEnumerable<IDataModel>> DataModels
        {
            get { return _dataModels; }
            set
            {
                // Delegate equality compares target and method, so assigning an equivalent
                // delegate raises no notification.
                if (_dataModels == value)
                {
                    return;
                }

                _dataModels = value;

                OnPropertyChanged();
            }
        }

        private Func<IParameterWrapperManager> _parameterWrapperManager;
        public Func<IParameterWrapperManager> ParameterWrapperManager
        {
            get { return _parameterWrapperManager; }
            set
            {
                if (_parameterWrapperManager == value)
                {
                    return;
                }

                _parameterWrapperManager = value;

                OnPropertyChanged();
            }
        }

        private Func<IExternalSourcesResolver> _externalSourcesResolver;
        public Func<IExternalSourcesResolver> ExternalSourcesResolver
        {
            get { return _externalSourcesResolver; }
            set
            {
                if (_externalSourcesResolver == value)
                {
                    return;
                }

                _externalSourcesResolver = value;

                OnPropertyChanged();
            }
        }

        #endregion

        /// <summary>
        /// Pushes the current ParametersWritable value to the attributed parameter properties
        /// through the helper, using this type's StaticClassAnalysis.
        /// </summary>
        protected virtual void UpdateParametersWritable()
        {
            UpdateItemsHelper.UpdateParametersWritable(this, StaticClassAnalysis, ParametersWritable);
        }

        public bool ParametersWritable
        {
            get { return _parametersWritable; }
            set
            {
                if (_parametersWritable == value)
                {
                    return;
                }

                _parametersWritable = value;

                OnPropertyChanged();
                // Listeners are notified before the value is pushed, so they see the new flag
                // while the parameters are still being updated.
                UpdateParametersWritable();
            }
        }

        /// <summary>
        /// An extra per-parameter gate passed to the essential helpers; the default accepts every
        /// parameter.
        /// </summary>
        protected virtual bool AdditionalCheckForEssentialParameters(IParameter parameter, EssentialType essentialType, string essentialGroup)
        {
            return true;
        }

        protected virtual bool AdditionalChecksForEssentials()
        {
            return true;
        }

        /// <summary>
        /// The sequence is materialized once so it is enumerated a single time; a null sequence
        /// reports nothing.
        /// </summary>
        private void ReportGroupEssentialAttributeList(IEnumerable<(string group, bool isAvailable)> groupEssentialStateList)
        {
            groupEssentialStateList = groupEssentialStateList?.ToList();
            if (groupEssentialStateList == null)
            {
                return;
            }

            foreach (var essentialState in groupEssentialStateList)
            {
                var group = essentialState.group;
                var isAvailable = essentialState.isAvailable;

                ReportGroupEssentialAttributeValid(isAvailable, group);
            }
        }

        private void ReportSingleEssentialAttributeList(IEnumerable<(string propertyName, bool isAvailable)> singleEssentialStateList)
        {
            singleEssentialStateList = singleEssentialStateList?.ToList();
            if (singleEssentialStateList == null)
            {
                return;
            }

            foreach (var essentialState in singleEssentialStateList)
            {
                var propertyName = essentialState.propertyName;
                var isAvailable = essentialState.isAvailable;

                ReportSingleEssentialAttributeValid(isAvailable, propertyName);
            }
        }

        /// <summary>
        /// Empty hooks; an override gets one call per group or property reported, each time
        /// essentials are checked.
        /// </summary>
        protected virtual void ReportGroupEssentialAttributeValid(bool groupIsAvailable, string group)
        {
        }

        protected virtual void ReportSingleEssentialAttributeValid(bool propertyIsAvailable, string propertyName)
        {
        }

        /// <summary>
        /// Recomputes availability from attribute metadata and the current data models, then
        /// reports group essentials and single essentials and refreshes the required-method
        /// commands. Single essentials come in two passes, parameters first and method definitions
        /// second, so ReportSingleEssentialAttributeValid can be called for both kinds in one
        /// check.
        /// </summary>
        private void CheckForEssentials()
        {
            // The providers are invoked once here and the list is reused for every helper call in
            // this check.
            var dataModels = DataModels?.Invoke()?.ToList();
            // Because of the short-circuit &&, AdditionalChecksForEssentials runs only when the
            // attribute helper already reports all essentials present.
            var newIsAvailableValue =
                CheckAttributeEssentialsHelper.HasAllEssentialInformation(GetType(), this, dataModels, AdditionalCheckForEssentialParameters)
                &&
                AdditionalChecksForEssentials();

            // For example, a change from true to false raises IsAvailable, IsAvailableTitle and
            // IsAvailableMessage once, while a repeated false raises nothing; the reports below
            // run on every check regardless.
            if (_isAvailable != newIsAvailableValue)
            {
                _isAvailable = newIsAvailableValue;

                OnPropertyChanged(nameof(IsAvailable));
                OnPropertyChanged(nameof(IsAvailableTitle));
                OnPropertyChanged(nameof(IsAvailableMessage));
            }

            ReportGroupEssentialAttributeList(CheckAttributeEssentialsHelper.CheckForGroupEssentials(this, StaticClassAnalysis, AdditionalCheckForEssentialParameters));

            ReportSingleEssentialAttributeList(CheckAttributeEssentialsHelper.CheckForSingleEssentialsParameters(this, StaticClassAnalysis, AdditionalCheckForEssentialParameters));

            ReportSingleEssentialAttributeList(CheckAttributeEssentialsHelper.CheckForSingleEssentialsMethodsDefinitons(this, StaticClassAnalysis, dataModels));

            UpdateItemsHelper.UpdateRequiredMethodsRelayCommands(this, StaticClassAnalysis, dataModels);
        }

        #region viewModel methods

        protected override void PreResume()
        {
            base.PreResume();
            // Binding follows the base pre-resume work and comes before PostResume, whose
            // essentials check reads the bound parameters.
            RepresentsParameterHelper.InitPropertyParameters(this, StaticClassAnalysis, DataModels?.Invoke()?.ToList(), ParameterWrapperManager?.Invoke(), ExternalSourcesResolver?.Invoke());
        }

        protected override void PostResume()
        {
            // Essentials are checked before writability is pushed, and both finish before the base
            // post-resume runs.
            CheckForEssentials();
            UpdateParametersWritable();

            base.PostResume();
        }

        protected override void PreSuspend()
        {
            base.PreSuspend();
            // Bindings are released after the base pre-suspend has run.
            RepresentsParameterHelper.CleanupPropertyParameters(this, StaticClassAnalysis, ParameterWrapperManager?.Invoke());
        }

        public async Task DataModelChangedAsync(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            // Messages from a data model not in DataModels are ignored, and so are all messages
            // when the provider or its result is null.
            if (DataModels?.Invoke()?.Contains(dataModel) == true)
            {
                await ContinueWith(() =>
                {
                    PreDataModelChanged(dataModel, args);
                    DataModelChanged(dataModel, args);
                    PostDataModelChanged(dataModel, args);
                }).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Rebinding happens on a full load, or when an added or removed parameter's address text
        /// equals one of this instance's essential address strings under an ordinal, case-sensitive
        /// comparison. For example, removing a parameter whose address text equals an essential
        /// entry triggers it, but one that differs only in letter case does not. Handlers are
        /// deregistered first so none stay attached to parameters that are about to be released.
        /// </summary>
        protected virtual void PreDataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            var essentialAddressTexts = GetAllEssentialAddressStringsFromInstance();
            if (args is FullDataModelLoadedMessageArgs ||
                (args is ParametersAddedDataModelLoadedMessageArgs parametersAddedDataModelLoadedMessageArgs && parametersAddedDataModelLoadedMessageArgs.ParameterAddresses.Any(essentialAddress => essentialAddressTexts.Any(essentialAddressText => string.Equals(essentialAddress.ToString(), essentialAddressText, StringComparison.Ordinal)))) ||
                (args is ParametersRemovedDataModelLoadedMessageArgs parametersRemovedDataModelLoadedMessageArgs && parametersRemovedDataModelLoadedMessageArgs.ParameterAddresses.Any(essentialAddress => essentialAddressTexts.Any(essentialAddressText => string.Equals(essentialAddress.ToString(), essentialAddressText, StringComparison.Ordinal)))))
            {
                EventHandlersByAttributeHelper.DeregisterEventHandlersByAttributes(this, StaticClassAnalysis);

                RepresentsParameterHelper.CleanupPropertyParameters(this, StaticClassAnalysis, ParameterWrapperManager?.Invoke());
                RepresentsParameterHelper.InitPropertyParameters(this, StaticClassAnalysis, DataModels?.Invoke()?.ToList(), ParameterWrapperManager?.Invoke(), ExternalSourcesResolver?.Invoke());
            }
        }

        protected virtual void DataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
        }

        /// <summary>
        /// Uses the same condition as the pre step, but the essential address strings are
        /// recomputed after rebinding. An override must keep both conditions in step so that each
        /// deregistration in the pre step is matched by a registration here.
        /// </summary>
        protected virtual void PostDataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            var essentialAddressTexts = GetAllEssentialAddressStringsFromInstance();
            if (args is FullDataModelLoadedMessageArgs ||
                (args is ParametersAddedDataModelLoadedMessageArgs parametersAddedDataModelLoadedMessageArgs && parametersAddedDataModelLoadedMessageArgs.ParameterAddresses.Any(essentialAddress => essentialAddressTexts.Any(essentialAddressText => string.Equals(essentialAddress.ToString(), essentialAddressText, StringComparison.Ordinal)))) ||
                (args is ParametersRemovedDataModelLoadedMessageArgs parametersRemovedDataModelLoadedMessageArgs && parametersRemovedDataModelLoadedMessageArgs.ParameterAddresses.Any(essentialAddress => essentialAddressTexts.Any(essentialAddressText => string.Equals(essentialAddress.ToString(), essentialAddressText, StringComparison.Ordinal)))))
            {
                CheckForEssentials();
                UpdateParametersWritable();
                EventHandlersByAttributeHelper.RegisterEventHandlersByAttributes(this, StaticClassAnalysis);
            }
        }

        /// <summary>
        /// Unlike a data-model message, a role change on a listed data model always rebinds, with
        /// no address filter.
        /// </summary>
        public async Task ActiveRoleChangedAsync(IDataModel dataModel, IRoleDefinition role)
        {
            if (DataModels?.Invoke()?.Contains(dataModel) == true)
            {
                await ContinueWith(() =>
                {
                    PreActiveRoleChanged(dataModel, role);
                    ActiveRoleChanged(dataModel, role);
                    PostActiveRoleChanged(dataModel, role);
                });
            }
        }

        /// <summary>
        /// Virtual, so a subclass can widen or narrow which parameter additions and removals
        /// trigger rebinding.
        /// </summary>
        public virtual IEnumerable<string> GetAllEssentialAddressStringsFromInstance()
        {
            return CheckAttributeEssentialsHelper.GetAllEssentialAddressStrings(GetType(), this, StaticClassAnalysis);
        }

        /// <summary>
        /// Follows the same order as a qualifying data-model change: deregister handlers, release
        /// bindings, then bind again.
        /// </summary>
        protected virtual void PreActiveRoleChanged(IDataModel dataModel, IRoleDefinition role)
        {
            EventHandlersByAttributeHelper.DeregisterEventHandlersByAttributes(this, StaticClassAnalysis);

            RepresentsParameterHelper.CleanupPropertyParameters(this, StaticClassAnalysis, ParameterWrapperManager?.Invoke());
            RepresentsParameterHelper.InitPropertyParameters(this, StaticClassAnalysis, DataModels?.Invoke()?.ToList(), ParameterWrapperManager?.Invoke(), ExternalSourcesResolver?.Invoke());
        }

        protected virtual void ActiveRoleChanged(IDataModel dataModel, IRoleDefinition role)
        {
        }

        /// <summary>
        /// Handlers are registered last, after the bindings and checks have been refreshed.
        /// </summary>
        protected virtual void PostActiveRoleChanged(IDataModel dataModel, IRoleDefinition role)
        {
            CheckForEssentials();
            UpdateParametersWritable();

            EventHandlersByAttributeHelper.RegisterEventHandlersByAttributes(this, StaticClassAnalysis);
        }

        #endregion
    }
}
