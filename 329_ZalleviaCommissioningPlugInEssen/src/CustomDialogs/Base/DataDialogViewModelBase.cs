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
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.Base;

using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using JetBrains.Annotations;
using IDialogManager = Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces.IDialogManager;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.Base
{
    /// <inheritdoc cref="DialogViewModelBase" />
    /// <summary>
    /// Base class for data dialog viewmodels. Supports attribute handling.
    /// </summary>
    public abstract class DataDialogViewModelBase : DialogViewModelBase, IDataViewModel
    {
        #region private vars

        /// <summary>
        /// The four providers are stored as factories and invoked at each use, so every refresh
        /// sees whatever the host supplies at that moment; any of them may be null and every use
        /// guards with ?. .
        /// </summary>
        private Func<IParameterWrapperManager> _parameterWrapperManager;
        private Func<IEnumerable<IDataModel>> _dataModels;
        private Func<IExternalSourcesResolver> _externalSourcesResolver;
        private Func<IDialogManager> _dialogManager;

        #endregion private vars

        /// <inheritdoc />
        /// <summary>
        /// Used by data dialog handling to show various cusom dialogs
        /// </summary>
        public Func<IDialogManager> DialogManager
        {
            get => _dialogManager;
            set
            {
                // Equals is used here while the sibling setters compare with ==; for delegates
                // both compare target and method, so reassigning an equivalent delegate raises no
                // change notification.
                if (Equals(value, _dialogManager))
                {
                    return;
                }
                _dialogManager = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public Func<IEnumerable<IDataModel>> DataModels
        {
            get => _dataModels;
            set
            {
                if (_dataModels == value)
                {
                    return;
                }
                _dataModels = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        /// <summary>
        /// Used to modify the parameters and visibility of parameters during runtime.
        /// </summary>
        public Func<IParameterWrapperManager> ParameterWrapperManager
        {
            get => _parameterWrapperManager;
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

        /// <inheritdoc />
        /// <summary>
        /// The resolver for the external source handling.
        /// </summary>
        public Func<IExternalSourcesResolver> ExternalSourcesResolver
        {
            get => _externalSourcesResolver;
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

        #region parameter writable

        /// <summary>
        /// Updates the bindable parameters & parameter wrappers
        /// </summary>
        protected virtual void UpdateParametersWritable()
        {
            UpdateItemsHelper.UpdateParametersWritable(this, StaticClassAnalysis, ParametersWritable);
        }

        /// <summary>
        /// Starts true, so until a caller sets it otherwise the bound parameters are treated as
        /// writable.
        /// </summary>
        private bool _parametersWritable = true;

        /// <inheritdoc />
        /// <summary>
        /// True, if all bindable parameters and parameter wrappers are writable
        /// </summary>
        [PublicAPI]
        public bool ParametersWritable
        {
            get => _parametersWritable;
            set
            {
                if (_parametersWritable == value)
                {
                    return;
                }

                // The field is stored and the change announced before the helper runs, so the
                // helper reads the new value through this instance.
                _parametersWritable = value;
                OnPropertyChanged();

                // Only runs on a real change; the lifecycle and refresh paths call
                // UpdateParametersWritable directly so a resumed or rebound dialog is updated even
                // when the flag did not change.
                UpdateParametersWritable();
            }
        }

        #endregion

        #region update essential parameters

        /// <summary>
        /// Checks for each essential parameter and group of parameter if the parameters are available for the essential handling.
        /// You should check here if hardware is available etc.
        /// </summary>
        /// <param name="parameter">The parameter to check</param>
        /// <param name="essentialType">The type of the essential information</param>
        /// <param name="essentialGroup">The group of the essential parameters</param>
        /// <returns>True, if the essential information should be handled as available</returns>
        protected virtual bool AdditionalCheckForEssentialParameters(IParameter parameter,
            EssentialType essentialType, string? essentialGroup)
        {
            // Default accepts every parameter; an override returning false makes that parameter,
            // and the group or dialog depending on it, count as unavailable.
            return true;
        }


        /// <summary>
        /// Checks for each essential account for additional checks.
        /// You should check here if hardware is available etc.
        /// </summary>
        /// <returns></returns>
        protected virtual bool AdditionalChecksForEssentials()
        {

            return true;
        }


        private void ReportGroupEssentialAttributeList(IEnumerable<(string groupName, bool isValidEssentialGroup)>?
            groupEssentialStateList)
        {
            // Materialized once so the sequence produced by the helper is enumerated a single time
            // while reporting.
            groupEssentialStateList = groupEssentialStateList?.ToList();

            if (groupEssentialStateList == null)
            {
                return;
            }

            foreach ((string groupName, bool isValidEssentialGroup) in groupEssentialStateList)
            {
                ReportGroupEssentialAttributeValid(isValidEssentialGroup, groupName);
            }
        }


        private void ReportSingleEssentialAttributeList(
            IEnumerable<(string propertyName, bool essentialMissing)>? singleEssentialStateList)
        {
            singleEssentialStateList = singleEssentialStateList?.ToList();

            if (singleEssentialStateList == null)
            {
                return;
            }

            // The tuple name from the caller says "missing" but the value is forwarded unchanged
            // as propertyIsAvailable; the helpers in CheckForEssentials pass it as isValid.
            foreach ((string propertyName, bool isValidEssential) in singleEssentialStateList)
            {
                ReportSingleEssentialAttributeValid(isValidEssential, propertyName);
            }

        }

        /// <summary>
        /// Informs after each check of updated information for the corresponding
        /// essential groups
        /// </summary>
        /// <param name="groupIsAvailable">The updated value of the group</param>
        /// <param name="group">The name of the group</param>
        [PublicAPI]
        protected virtual void ReportGroupEssentialAttributeValid(bool groupIsAvailable, string? group)
        {
        }

        /// <summary>
        /// Informs after each check of updated information for the corresponding
        /// essential properties                                       
        /// </summary>
        /// <param name="propertyIsAvailable">Value of the updated property</param>
        /// <param name="propertyName">The name of the property</param>
        [PublicAPI]
        protected virtual void ReportSingleEssentialAttributeValid(bool propertyIsAvailable,
            string? propertyName)
        {
        }

        /// <summary>
        /// Checks the essential information of the parameters and sets the availability state
        /// </summary>
        [UsedImplicitly]
        private void CheckForEssentials()
        {
            // Snapshot the data models once so the availability check, the method checks and the
            // command update all use the same list; null when no provider is set.
            List<IDataModel>? dataModels = DataModels?.Invoke()?.ToList();
            // The attribute helper runs first and the additional check is skipped when it already
            // fails, because && short-circuits.
            bool isValid =
                CheckAttributeEssentialsHelper.HasAllEssentialInformation(GetType(), this, dataModels,
                    AdditionalCheckForEssentialParameters) && AdditionalChecksForEssentials();
            // Notifications are raised only on an actual change, and for title and message as well
            // because bindings to them may depend on availability.
            if (_isAvailable != isValid)
            {
                _isAvailable = isValid;
                OnPropertyChanged(nameof(IsAvailable));
                OnPropertyChanged(nameof(IsAvailableTitle));
                OnPropertyChanged(nameof(IsAvailableMessage));
            }

            // Group and single reports run on every check, not only when availability changed, so
            // overrides always receive the current state.
            IEnumerable<(string groupName, bool isValidEssentialGroup)>? groupEssentialStateList =
                CheckAttributeEssentialsHelper.CheckForGroupEssentials(this, StaticClassAnalysis,
                    AdditionalCheckForEssentialParameters);
            ReportGroupEssentialAttributeList(groupEssentialStateList);

            IEnumerable<(string propertyName, bool isValid)>? singleEssentialStateList =
                CheckAttributeEssentialsHelper.CheckForSingleEssentialsParameters(this, StaticClassAnalysis,
                    AdditionalCheckForEssentialParameters);
            ReportSingleEssentialAttributeList(singleEssentialStateList);

            IEnumerable<(string propertyName, bool isValid)>? singleEssentialStateListMethodsDefs =
                CheckAttributeEssentialsHelper.CheckForSingleEssentialsMethodsDefinitons(this,
                    StaticClassAnalysis, dataModels);
            ReportSingleEssentialAttributeList(singleEssentialStateListMethodsDefs);

            // Sets the CanExecute state of the DelegateCommands for all required methodsdefinitions
            UpdateItemsHelper.UpdateRequiredMethodsRelayCommands(this, StaticClassAnalysis, dataModels);
        }

        #endregion


        #region pre & post handling

        /// <inheritdoc />
        /// <summary>
        /// Preparations to start (e.g. checking for hardware). Initializes the parameterwrappers.
        /// </summary>
        protected override void PreResume()
        {
            base.PreResume();

            // Wrappers are initialized after the base preparation and before PostResume, so the
            // essential check in PostResume sees bound parameters.
            RepresentsParameterHelper.InitPropertyParameters(this, StaticClassAnalysis,
                DataModels?.Invoke()?.ToList(),
                ParameterWrapperManager?.Invoke(), ExternalSourcesResolver?.Invoke());
        }

        /// <inheritdoc />
        /// <summary>
        /// Checks for the essential information, updates parameter writable and does anything which has to be done next
        /// </summary>
        protected override void PostResume()
        {
            // Availability is computed before writability and before the base continues, so the
            // base post handling sees the updated state.
            CheckForEssentials();
            UpdateParametersWritable();
            base.PostResume();
        }

        /// <inheritdoc />
        /// <summary>
        /// Cleans up event handler, deinitializes the parameterwrappers
        /// </summary>
        protected override void PreSuspend()
        {
            // Base suspension runs first, then the wrappers are released through the manager
            // current at this moment.
            base.PreSuspend();

            RepresentsParameterHelper.CleanupPropertyParameters(this, StaticClassAnalysis,
                ParameterWrapperManager?.Invoke());
        }

        #endregion pre & post handling

        /// <inheritdoc />
        /// <summary>
        /// Handles a data model change of the data model which triggers the call
        /// </summary>
        /// <param name="dataModel">The triggering data model - for filtering and checking</param>
        /// <param name="args"></param>
        public async Task DataModelChangedAsync(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            // Messages from data models not belonging to this dialog are ignored; with no provider
            // or a null list nothing is handled.
            if (DataModels?.Invoke()?.Contains(dataModel) != true)
            {
                return;
            }

            // The three steps run in order inside one continuation, so overrides of the middle
            // step see freshly rebuilt parameters.
            await ContinueWith(() =>
            {
                PreDataModelChanged(dataModel, args);
                DataModelChanged(dataModel, args);
                PostDataModelChanged(dataModel, args);
            }).ConfigureAwait(false);
        }


        /// <summary>
        /// Handles the preparation of the data model change
        /// </summary>
        /// <param name="dataModel">The new datamodel</param>
        /// <param name="args"></param>
        protected virtual void PreDataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            IEnumerable<string> addressTexts = GetAllEssentialAddressStringsFromInstance();

            // Rebinding happens for a full reload, or when an added or removed address matches one
            // of this dialog's essential addresses by exact ordinal text; other changes leave
            // bindings untouched.
            if (args is FullDataModelLoadedMessageArgs ||
                (args is ParametersAddedDataModelLoadedMessageArgs paramAddedArgs &&
                 paramAddedArgs.ParameterAddresses.Any(y =>
                     addressTexts.Any(x => string.Equals(y.ToString(), x, StringComparison.Ordinal)))) ||
                (args is ParametersRemovedDataModelLoadedMessageArgs paramRemovedArgs &&
                 paramRemovedArgs.ParameterAddresses.Any(y =>
                     addressTexts.Any(x => string.Equals(y.ToString(), x, StringComparison.Ordinal)))))
            {
                // Attribute-driven handlers are removed before wrappers are torn down so no
                // handler fires on a parameter being replaced; PostDataModelChanged registers them
                // again under the same condition.
                EventHandlersByAttributeHelper.DeregisterEventHandlersByAttributes(this, StaticClassAnalysis);
                RepresentsParameterHelper.CleanupPropertyParameters(this, StaticClassAnalysis,
                    ParameterWrapperManager?.Invoke());
                RepresentsParameterHelper.InitPropertyParameters(this, StaticClassAnalysis,
                    DataModels?.Invoke()?.ToList(),
                    ParameterWrapperManager?.Invoke(), ExternalSourcesResolver?.Invoke());
            }
        }

        /// <summary>
        /// Handles the datamodel change event
        /// </summary>
        /// <param name="dataModel">The new datamodel</param>
        /// <param name="args"></param>
        protected virtual void DataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
        }

        /// <summary>
        /// Handles the post processing of the new datamodel
        /// </summary>
        /// <param name="dataModel">The datamodel</param>
        /// <param name="args"></param>
        protected virtual void PostDataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            IEnumerable<string> addressTexts = GetAllEssentialAddressStringsFromInstance();

            // This condition must stay identical to the one in PreDataModelChanged, otherwise
            // handlers are deregistered without being registered again, or registered twice.
            if (args is FullDataModelLoadedMessageArgs ||
                (args is ParametersAddedDataModelLoadedMessageArgs paramAddedArgs &&
                 paramAddedArgs.ParameterAddresses.Any(y =>
                     addressTexts.Any(x => string.Equals(y.ToString(), x, StringComparison.Ordinal)))) ||
                (args is ParametersRemovedDataModelLoadedMessageArgs paramRemovedArgs &&
                 paramRemovedArgs.ParameterAddresses.Any(y =>
                     addressTexts.Any(x => string.Equals(y.ToString(), x, StringComparison.Ordinal)))))
            {
                CheckForEssentials();
                UpdateParametersWritable();
                EventHandlersByAttributeHelper.RegisterEventHandlersByAttributes(this, StaticClassAnalysis);
            }
        }


        /// <inheritdoc />
        /// <summary>
        /// Refreshes bindings and does further processing when the active role changed
        /// </summary>
        /// <param name="dataModel">The triggering data model</param>
        /// <param name="role">The new role definition</param>
        public async Task ActiveRoleChangedAsync(IDataModel dataModel, IRoleDefinition role)
        {
            // Role changes from foreign data models are ignored, matching DataModelChangedAsync.
            if (DataModels?.Invoke()?.Contains(dataModel) != true)
            {
                return;
            }

            await ContinueWith(() =>
            {
                PreActiveRoleChanged(dataModel, role);
                ActiveRoleChanged(dataModel, role);
                PostActiveRoleChanged(dataModel, role);
            }).ConfigureAwait(false);
        }

        /// <inheritdoc />
        /// <summary>
        /// Gets all addresses which are essential for this dialog
        /// </summary>
        public virtual IEnumerable<string> GetAllEssentialAddressStringsFromInstance()
        {
            return CheckAttributeEssentialsHelper.GetAllEssentialAddressStrings(GetType(), this, StaticClassAnalysis);
        }

        /// <summary>
        /// Handles the preparation of the active role change
        /// </summary>
        /// <param name="dataModel">The new datamodel</param>
        /// <param name="role">The new role definition</param>
        protected virtual void PreActiveRoleChanged(IDataModel dataModel, IRoleDefinition role)
        {
            // Unlike a data model change, every role change rebinds unconditionally, since access
            // rights can change for any parameter.
            EventHandlersByAttributeHelper.DeregisterEventHandlersByAttributes(this, StaticClassAnalysis);

            RepresentsParameterHelper.CleanupPropertyParameters(this, StaticClassAnalysis,
                ParameterWrapperManager?.Invoke());
            RepresentsParameterHelper.InitPropertyParameters(this, StaticClassAnalysis,
                DataModels?.Invoke()?.ToList(),
                ParameterWrapperManager?.Invoke(), ExternalSourcesResolver?.Invoke());
        }

        /// <summary>
        /// Handles the active role change event
        /// </summary>
        /// <param name="dataModel">The new datamodel</param>
        /// <param name="role">The new role definition</param>
        protected virtual void ActiveRoleChanged(IDataModel dataModel, IRoleDefinition role)
        {
        }

        /// <summary>
        /// Handles the post processing of the active role change
        /// </summary>
        /// <param name="dataModel">The new datamodel</param>
        /// <param name="role">The new role definition</param>
        protected virtual void PostActiveRoleChanged(IDataModel dataModel, IRoleDefinition role)
        {
            // Availability and writability are recomputed for the new role before handlers are
            // registered again.
            CheckForEssentials();
            UpdateParametersWritable();
            EventHandlersByAttributeHelper.RegisterEventHandlersByAttributes(this, StaticClassAnalysis);
        }
    }
}
