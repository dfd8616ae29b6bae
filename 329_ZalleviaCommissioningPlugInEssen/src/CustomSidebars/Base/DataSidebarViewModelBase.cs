/*
 * Keeps a sidebar view model in step with data models that it gets through factory delegates,
 * covering its parameter-backed properties, its availability and its essential-attribute reports.
 * On resume it binds parameter properties after the base pre-resume step, and it checks essentials
 * and writability before the base post-resume step. On suspend it releases them after the base
 * pre-suspend step. Data-model and active-role notifications are ignored unless the model is among
 * DataModels. Otherwise a Pre, main and Post sequence runs through ContinueWith: Pre deregisters
 * handlers and rebuilds parameter properties, and Post rechecks essentials and writability and
 * then registers handlers again. Subclasses hook in through the virtual check, report and change
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.AutomationSuite;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomSidebars.Base
{
    public class DataSidebarViewModelBase : SidebarViewModelBase, IDataViewModel
    {
        /// <summary>
        /// These fields hold delegates rather than instances, so each use below calls Invoke and
        /// gets whatever the delegate returns at that moment. A null delegate is treated as no
        /// value.
        /// </summary>
        private Func<IParameterWrapperManager> _parameterWrapperManager;
        private Func<IEnumerable<IDataModel>> _dataModels;
        private Func<IExternalSourcesResolver> _externalSourcesResolver;

        private Func<IDialogManager> _dialogManager;
        public Func<IDialogManager> DialogManager
        {
            get => _dialogManager;
            set
            {
                // Setting a delegate equal to the current one raises no PropertyChanged.
                if (Equals(value, _dialogManager)) return;
                _dialogManager = value;
                OnPropertyChanged(nameof(DialogManager));
            }
        }

        /// <summary>
        /// Invoked afresh by resume, checks and notifications. A null delegate or a null result
        /// means no data models, and the membership checks then skip every notification.
        /// </summary>
        public Func<IEnumerable<IDataModel>> DataModels
        {
            get => _dataModels;
            set
            {
                if (_dataModels == value) return;
                _dataModels = value;
                OnPropertyChanged(nameof(DataModels));
            }
        }

        public Func<IParameterWrapperManager> ParameterWrapperManager
        {
            get => _parameterWrapperManager;
            set
            {
                if (_parameterWrapperManager == value) return;
                _parameterWrapperManager = value;
                OnPropertyChanged(nameof(ParameterWrapperManager));
            }
        }

        public Func<IExternalSourcesResolver> ExternalSourcesResolver
        {
            get => _externalSourcesResolver;
            set
            {
                if (_externalSourcesResolver == value) return;
                _externalSourcesResolver = value;
                OnPropertyChanged(nameof(ExternalSourcesResolver));
            }
        }

        /// <summary>
        /// Passes the current ParametersWritable flag and the static class analysis to the helper,
        /// which applies it to the parameter-backed members.
        /// </summary>
        protected virtual void UpdateParametersWritable()
        {
            UpdateItemsHelper.UpdateParametersWritable(this, StaticClassAnalysis, ParametersWritable);
        }

        /// <summary>
        /// Starts writable, so a fresh instance allows edits until told otherwise.
        /// </summary>
        private bool _parametersWritable = true;

        public bool ParametersWritable
        {
            get => _parametersWritable;
            set
            {
                if (_parametersWritable == value) return;
                _parametersWritable = value;
                OnPropertyChanged(nameof(ParametersWritable));

                // Runs only on a real change, after the notification, so bound members follow the
                // new flag at once.
                UpdateParametersWritable();
            }
        }

        /// <summary>
        /// Passed as an extra filter to the essential checks. The default adds no condition.
        /// </summary>
        protected virtual bool AdditionalCheckForEssentialParameters(IParameter parameter, EssentialType essentialType, string essentialGroup)
        {
            return true;
        }

        /// <summary>
        /// ANDed with the helper result in CheckForEssentials, and called only when that result is
        /// true. Returning false marks the sidebar unavailable.
        /// </summary>
        protected virtual bool AdditionalChecksForEssentials()
        {
            return true;
        }

        /// <summary>
        /// A null sequence is treated as empty. ToList takes a snapshot before any hook runs.
        /// </summary>
        private void ReportGroupEssentialAttributeList(IEnumerable<(string Group, bool IsAvailable)> groupEssentialStateList)
        {
            foreach (var (group, isAvailable) in groupEssentialStateList?.ToList() ?? new List<(string Group, bool IsAvailable)>())
            {
                ReportGroupEssentialAttributeValid(isAvailable, group);
            }
        }

        private void ReportSingleEssentialAttributeList(IEnumerable<(string PropertyName, bool IsAvailable)> singleEssentialStateList)
        {
            foreach (var (propertyName, isAvailable) in singleEssentialStateList?.ToList() ?? new List<(string PropertyName, bool IsAvailable)>())
            {
                ReportSingleEssentialAttributeValid(isAvailable, propertyName);
            }
        }

        /// <summary>
        /// Empty hooks that let subclasses react to each group or property result.
        /// </summary>
        protected virtual void ReportGroupEssentialAttributeValid(bool groupIsAvailable, string group)
        {
        }

        protected virtual void ReportSingleEssentialAttributeValid(bool propertyIsAvailable, string propertyName)
        {
        }

        /// <summary>
        /// Derives availability from the essential-information helper ANDed with
        /// AdditionalChecksForEssentials, then reports the per-group and per-item results and
        /// refreshes the commands for required methods.
        /// </summary>
        private void CheckForEssentials()
        {
            // Materialised once, so every check below sees the same list of models. The list may
            // be null.
            var dataModels = DataModels?.Invoke()?.ToList();

            var essentialsState = CheckAttributeEssentialsHelper.HasAllEssentialInformation(
                GetType(),
                this,
                dataModels,
                AdditionalCheckForEssentialParameters) && AdditionalChecksForEssentials();

            // Notifies only on a flip. For example, going from true to false raises IsAvailable,
            // IsAvailableTitle and IsAvailableMessage, while an unchanged state raises none of
            // them.
            if (_isAvailable != essentialsState)
            {
                _isAvailable = essentialsState;
                OnPropertyChanged(nameof(IsAvailable));
                OnPropertyChanged(nameof(IsAvailableTitle));
                OnPropertyChanged(nameof(IsAvailableMessage));
            }

            // The reports run on every check, even when availability did not change, so the hooks
            // always receive the full current results.
            ReportGroupEssentialAttributeList(CheckAttributeEssentialsHelper.CheckForGroupEssentials(this, StaticClassAnalysis, AdditionalCheckForEssentialParameters));
            ReportSingleEssentialAttributeList(CheckAttributeEssentialsHelper.CheckForSingleEssentialsParameters(this, StaticClassAnalysis, AdditionalCheckForEssentialParameters));
            ReportSingleEssentialAttributeList(CheckAttributeEssentialsHelper.CheckForSingleEssentialsMethodsDefinitons(this, StaticClassAnalysis, dataModels));
            // Relay commands are refreshed with the same snapshot that the essential checks used.
            UpdateItemsHelper.UpdateRequiredMethodsRelayCommands(this, StaticClassAnalysis, dataModels);
        }

        protected override void PreResume()
        {
            base.PreResume();
            // Parameter properties are bound before PostResume runs CheckForEssentials, because
            // the checks read those properties.
            RepresentsParameterHelper.InitPropertyParameters(this, StaticClassAnalysis, DataModels?.Invoke()?.ToList(), ParameterWrapperManager?.Invoke(), ExternalSourcesResolver?.Invoke());
        }

        protected override void PostResume()
        {
            // Essentials and writability are settled before the base post-resume step runs.
            CheckForEssentials();
            UpdateParametersWritable();
            base.PostResume();
        }

        protected override void PreSuspend()
        {
            base.PreSuspend();
            // Released after the base suspend step, using the same manager delegate that bound
            // them.
            RepresentsParameterHelper.CleanupPropertyParameters(this, StaticClassAnalysis, ParameterWrapperManager?.Invoke());
        }

        /// <summary>
        /// Acts only when the model belongs to this sidebar. A null delegate or a null result
        /// compares as not true and does nothing. The three steps run as one unit queued through
        /// ContinueWith.
        /// </summary>
        public async Task DataModelChangedAsync(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            if (DataModels?.Invoke()?.Contains(dataModel) == true)
                await ContinueWith(() =>
                {
                    PreDataModelChanged(dataModel, args);
                    DataModelChanged(dataModel, args);
                    PostDataModelChanged(dataModel, args);
                }).ConfigureAwait(false);
        }

        /// <summary>
        /// Rebuilds only for a full load, or when an added or removed parameter's ToString matches
        /// one of this instance's essential address strings, compared ordinally. For example,
        /// ParametersAdded with no matching address returns here, and so does any other kind of
        /// args, including null.
        /// </summary>
        protected virtual void PreDataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            var addressTexts = GetAllEssentialAddressStringsFromInstance();

            if (!(args is FullDataModelLoadedMessageArgs) &&
                (!(args is ParametersAddedDataModelLoadedMessageArgs parameterAdded) ||
                 !parameterAdded.ParameterAddresses.Any(x => addressTexts.Any(y => string.Equals(x.ToString(), y, StringComparison.Ordinal)))) &&
                (!(args is ParametersRemovedDataModelLoadedMessageArgs parameterDeleted) ||
                 !parameterDeleted.ParameterAddresses.Any(x => addressTexts.Any(y => string.Equals(x.ToString(), y, StringComparison.Ordinal)))))
            {
                return;
            }

            // Handlers are deregistered before their parameters are cleaned up and rebuilt, so
            // none stay attached to released parameters.
            EventHandlersByAttributeHelper.DeregisterEventHandlersByAttributes(this, StaticClassAnalysis);
            RepresentsParameterHelper.CleanupPropertyParameters(this, StaticClassAnalysis, ParameterWrapperManager?.Invoke());
            RepresentsParameterHelper.InitPropertyParameters(this, StaticClassAnalysis, DataModels?.Invoke()?.ToList(), ParameterWrapperManager?.Invoke(), ExternalSourcesResolver?.Invoke());
        }

        protected virtual void DataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
        }

        protected virtual void PostDataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            // Fetches the address list again and applies the same test as PreDataModelChanged.
            var addressTexts = GetAllEssentialAddressStringsFromInstance();

            if (!(args is FullDataModelLoadedMessageArgs) &&
                (!(args is ParametersAddedDataModelLoadedMessageArgs parameterAdded) ||
                 !parameterAdded.ParameterAddresses.Any(x => addressTexts.Any(y => string.Equals(x.ToString(), y, StringComparison.Ordinal)))) &&
                (!(args is ParametersRemovedDataModelLoadedMessageArgs parameterDeleted) ||
                 !parameterDeleted.ParameterAddresses.Any(x => addressTexts.Any(y => string.Equals(x.ToString(), y, StringComparison.Ordinal)))))
            {
                return;
            }

            CheckForEssentials();
            UpdateParametersWritable();
            // Handlers are registered last, after parameters are rebuilt and checked.
            EventHandlersByAttributeHelper.RegisterEventHandlersByAttributes(this, StaticClassAnalysis);
        }

        /// <summary>
        /// Uses the same membership test as DataModelChangedAsync, but applies no address filter,
        /// so every matching role change leads to a full rebuild.
        /// </summary>
        public async Task ActiveRoleChangedAsync(IDataModel dataModel, IRoleDefinition role)
        {
            if (DataModels?.Invoke()?.Contains(dataModel) == true)
                await ContinueWith(() =>
                {
                    PreActiveRoleChanged(dataModel,role);
                    ActiveRoleChanged(dataModel, role);
                    PostActiveRoleChanged(dataModel, role);
                }).ConfigureAwait(false);
        }

        /// <summary>
        /// Feeds the address filters in the Pre and Post data-model steps. Overriding it changes
        /// which parameter additions and removals cause a rebuild.
        /// </summary>
        public virtual IEnumerable<string> GetAllEssentialAddressStringsFromInstance()
        {
            return GetType().GetAllEssentialAddressStrings(this, StaticClassAnalysis);
        }

        protected virtual void PreActiveRoleChanged(IDataModel dataModel, IRoleDefinition role)
        {
            EventHandlersByAttributeHelper.DeregisterEventHandlersByAttributes(this, StaticClassAnalysis);
            RepresentsParameterHelper.CleanupPropertyParameters(this, StaticClassAnalysis, ParameterWrapperManager?.Invoke());
            RepresentsParameterHelper.InitPropertyParameters(this, StaticClassAnalysis, DataModels?.Invoke()?.ToList(), ParameterWrapperManager?.Invoke(), ExternalSourcesResolver?.Invoke());
        }

        protected virtual void ActiveRoleChanged(IDataModel dataModel, IRoleDefinition role)
        {
        }

        protected virtual void PostActiveRoleChanged(IDataModel dataModel, IRoleDefinition role)
        {
            CheckForEssentials();
            UpdateParametersWritable();
            EventHandlersByAttributeHelper.RegisterEventHandlersByAttributes(this, StaticClassAnalysis);
        }
    }
}
