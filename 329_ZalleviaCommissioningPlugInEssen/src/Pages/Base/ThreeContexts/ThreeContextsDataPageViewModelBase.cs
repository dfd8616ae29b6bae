/*
 * A base view model for a three-context page that binds its own properties to data-model
 * parameters and keeps that binding, its availability and its commands current. Collaborators are
 * held as factory delegates and invoked at each use. On resume the bindings are built, then the
 * essential-parameter checks, writability and command states are refreshed. On suspend the
 * bindings are torn down. Data-model and role notifications for models this page uses run a
 * Pre/Changed/Post chain that rebuilds the bindings and re-registers the attribute-based event
 * handlers. Clipboard and file copy/paste go to a copy-paste manager, either through four commands
 * or the Ctrl+Shift+C/V shortcuts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Enumerations;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Localization;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.UI.WPF.Controls;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base.ThreeContexts
{
    /// <summary>
    ///     Abstract ViewModel of a Page based on ThreeContextsPageViewModelBase who contains all parameters
    /// </summary>
    public abstract class ThreeContextsDataPageViewModelBase : ThreeContextsPageViewModelBase, IDataViewModel, INeedDataIssueManagers
    {
        /// <summary>
        /// Collaborator factories are invoked on each use rather than cached, so every call gets
        /// whatever instance the factory returns at that moment. A null factory makes the
        /// `?.Invoke()` calls pass null to the helpers.
        /// </summary>
        private Func<IParameterWrapperManager>? _parameterWrapperManager;
        private Func<IEnumerable<IDataModel>>? _dataModels;
        private Func<IExternalSourcesResolver>? _externalSourcesResolver;
        private Func<AutomationSuite.Interfaces.IDialogManager>? _dialogManager;
        private RelayCommand? _pasteParametersFromClipboardCommand;
        private RelayCommand? _copyParametersToClipboardCommand;
        private RelayCommand? _importParameterListCommand;
        private RelayCommand? _exportParameterListCommand;
        /// <summary>
        /// Backing value for ParametersWritable; it starts false until a caller sets it.
        /// </summary>
        private bool _parametersWritable;

        /// <inheritdoc />
        public Func<IEnumerable<IDataIssueManager>>? DataIssueManagers { get; set; }

        /// <inheritdoc />
        public Func<IDedicatedParameterListCopyPasteManager?>? DedicatedParameterListCopyPasteManager { get; set; }

        /// <inheritdoc />
        public RelayCommand? CopyParametersToClipboardCommand
        {
            get => _copyParametersToClipboardCommand;
            private set
            {
                if (Equals(value, _copyParametersToClipboardCommand))
                {
                    return;
                }

                _copyParametersToClipboardCommand = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public RelayCommand? ImportParameterListCommand
        {
            get => _importParameterListCommand;
            private set
            {
                if (Equals(value, _importParameterListCommand))
                {
                    return;
                }

                _importParameterListCommand = value;
                OnPropertyChanged();
            }
        }

        public RelayCommand? ExportParameterListCommand
        {
            get => _exportParameterListCommand;
            private set
            {
                if (Equals(value, _exportParameterListCommand))
                {
                    return;
                }

                _exportParameterListCommand = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public RelayCommand? PasteParametersFromClipboardCommand
        {
            get => _pasteParametersFromClipboardCommand;
            private set
            {
                if (Equals(value, _pasteParametersFromClipboardCommand))
                {
                    return;
                }

                _pasteParametersFromClipboardCommand = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public Func<AutomationSuite.Interfaces.IDialogManager>? DialogManager
        {
            get => _dialogManager;
            set
            {
                // Delegate Equals compares target and method, so assigning a new delegate over the
                // same method and target raises no notification.
                if (Equals(value, _dialogManager))
                {
                    return;
                }

                _dialogManager = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public Func<IEnumerable<IDataModel>>? DataModels
        {
            get => _dataModels;
            set
            {
                // ReferenceEquals compares delegate identity, so a new delegate instance wrapping
                // the same method still counts as a change and raises PropertyChanged, unlike the
                // Equals check used for DialogManager.
                if (ReferenceEquals(_dataModels, value))
                {
                    return;
                }

                _dataModels = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public Func<IParameterWrapperManager>? ParameterWrapperManager
        {
            get => _parameterWrapperManager;
            set
            {
                if (ReferenceEquals(_parameterWrapperManager, value))
                {
                    return;
                }

                _parameterWrapperManager = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public Func<IExternalSourcesResolver>? ExternalSourcesResolver
        {
            get => _externalSourcesResolver;
            set
            {
                if (ReferenceEquals(_externalSourcesResolver, value))
                {
                    return;
                }

                _externalSourcesResolver = value;
                OnPropertyChanged();
            }
        }

        /// <inheritdoc />
        public bool ParametersWritable
        {
            get => _parametersWritable;
            set
            {
                if (_parametersWritable == value)
                {
                    return;
                }

                _parametersWritable = value;
                OnPropertyChanged();
                // Propagation to parameter-dependent properties happens only on an actual change,
                // after the notification for this property itself.
                UpdateParametersWritable();
            }
        }

        /// <summary>
        ///     Update the writable state of all parameter dependent properties.
        /// </summary>
        protected virtual void UpdateParametersWritable()
        {
            // Pushes the current ParametersWritable value to the properties the helper finds
            // through StaticClassAnalysis; PostResume and both Post handlers also call this after
            // the essentials check.
            UpdateItemsHelper.UpdateParametersWritable(this, StaticClassAnalysis, ParametersWritable);
        }

        /// <summary>
        ///     Check for essential parameters with the same type and group.
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="essentialType"></param>
        /// <param name="essentialGroup"></param>
        protected virtual bool AdditionalCheckForEssentialParameters(IParameter parameter, EssentialType essentialType, string essentialGroup)
        {
            // The default accepts every parameter; an override returning false rejects that
            // parameter in the availability, group and single-parameter essential checks that
            // receive this callback.
            return true;
        }

        /// <summary>
        /// Page-level extra condition. It is ANDed into the availability result, so returning false
        /// makes the page unavailable whatever the helper found.
        /// </summary>
        protected virtual bool AdditionalChecksForEssentials()
        {
            return true;
        }

        private void ReportGroupEssentialAttributeList(IEnumerable<(string Group, bool IsAvailable)>? groupEssentialStateList)
        {
            // Materialized once so the helper's sequence is enumerated a single time; a null
            // result means nothing is reported.
            groupEssentialStateList = groupEssentialStateList?.ToList();

            if (groupEssentialStateList == null)
            {
                return;
            }

            foreach (var (group, isAvailable) in groupEssentialStateList)
            {
                ReportGroupEssentialAttributeValid(isAvailable, group);
            }
        }

        private void ReportSingleEssentialAttributeList(IEnumerable<(string PropertyName, bool IsAvailable)>? singleEssentialStateList)
        {
            // Same pattern as the group list: enumerate once, ignore null.
            singleEssentialStateList = singleEssentialStateList?.ToList();

            if (singleEssentialStateList == null)
            {
                return;
            }

            foreach (var (propertyName, isAvailable) in singleEssentialStateList)
            {
                ReportSingleEssentialAttributeValid(isAvailable, propertyName);
            }
        }

        /// <summary>
        /// No-op hook called once per group result; override to show per-group availability.
        /// </summary>
        protected virtual void ReportGroupEssentialAttributeValid(bool groupIsAvailable, string group)
        {
        }

        /// <summary>
        /// No-op hook called once per property or method-definition result.
        /// </summary>
        protected virtual void ReportSingleEssentialAttributeValid(bool propertyIsAvailable, string propertyName)
        {
        }

        /// <summary>
        ///     MAY be called after loading new data to check if this page has all essential parameters available
        /// </summary>
        private void CheckForEssentials()
        {
            // Null when DataModels is unset or its factory returns null; the helpers receive that
            // null as is.
            var dataModels = DataModels?.Invoke()?.ToList();
            // The && short-circuits, so AdditionalChecksForEssentials runs only when the
            // attribute-based check already passed.
            var isAvailable = CheckAttributeEssentialsHelper.HasAllEssentialInformation(GetType(), this, dataModels, AdditionalCheckForEssentialParameters) && AdditionalChecksForEssentials();

            // Notifications go out only when availability actually flips, and then for IsAvailable
            // together with its title and message properties.
            if (_isAvailable != isAvailable)
            {
                _isAvailable = isAvailable;
                OnPropertyChanged(nameof(IsAvailable));
                OnPropertyChanged(nameof(IsAvailableTitle));
                OnPropertyChanged(nameof(IsAvailableMessage));
            }

            // Group and single-parameter checks use the AdditionalCheckForEssentialParameters
            // callback. The method-definition check gets the data-model list instead. All results
            // go through the report hooks.
            ReportGroupEssentialAttributeList(CheckAttributeEssentialsHelper.CheckForGroupEssentials(this, StaticClassAnalysis, AdditionalCheckForEssentialParameters));
            ReportSingleEssentialAttributeList(CheckAttributeEssentialsHelper.CheckForSingleEssentialsParameters(this, StaticClassAnalysis, AdditionalCheckForEssentialParameters));
            ReportSingleEssentialAttributeList(CheckAttributeEssentialsHelper.CheckForSingleEssentialsMethodsDefinitons(this, StaticClassAnalysis, dataModels));
            // Required-method relay commands are refreshed against the same data-model snapshot
            // used for the checks above.
            UpdateItemsHelper.UpdateRequiredMethodsRelayCommands(this, StaticClassAnalysis, dataModels);
        }

        /// <inheritdoc />
        protected override void PreResume()
        {
            base.PreResume();
            // Bindings are created before PostResume runs, so the essentials check and writability
            // update there see the bound parameters.
            RepresentsParameterHelper.InitPropertyParameters(this, StaticClassAnalysis, DataModels?.Invoke()?.ToList(), ParameterWrapperManager?.Invoke(), ExternalSourcesResolver?.Invoke());
        }

        protected override void PostResume()
        {
            // Essentials are checked before writability is pushed, the commands are re-evaluated,
            // and base.PostResume runs last.
            CheckForEssentials();
            UpdateParametersWritable();

            CopyParametersToClipboardCommand?.InvalidateCanExecuteAsync();
            PasteParametersFromClipboardCommand?.InvalidateCanExecuteAsync();
            ImportParameterListCommand?.InvalidateCanExecuteAsync();
            ExportParameterListCommand?.InvalidateCanExecuteAsync();

            base.PostResume();
        }

        /// <inheritdoc />
        protected override void PreSuspend()
        {
            base.PreSuspend();
            // The base suspend logic runs first, then the property-to-parameter bindings created
            // in PreResume are released.
            RepresentsParameterHelper.CleanupPropertyParameters(this, StaticClassAnalysis, ParameterWrapperManager?.Invoke());
        }

        public override void ClipboardChanged()
        {
            base.ClipboardChanged();

            // Only paste depends on clipboard content, so only its CanExecute is re-evaluated.
            PasteParametersFromClipboardCommand?.InvalidateCanExecuteAsync();
        }

        /// <inheritdoc />
        public async Task DataModelChangedAsync(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            // The `== true` comparison treats a null factory or null result as "not ours", so the
            // notification is ignored. Contains uses the models' default equality.
            if (DataModels?.Invoke()?.Contains(dataModel) == true)
            {
                // Do anything related to data model changes on thread pool thread
                await ContinueWith(() =>
                {
                    // All three steps run in order inside one continuation, so overrides of
                    // DataModelChanged see bindings already rebuilt by PreDataModelChanged.
                    PreDataModelChanged(dataModel, args);
                    DataModelChanged(dataModel, args);
                    PostDataModelChanged(dataModel, args);
                }).ConfigureAwait(false);
            }
        }

        protected virtual void PreDataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            // Only execute if data model provides parameters that are used in this page!
            var addressTexts = GetAllEssentialAddressStringsFromInstance();

            // Full loads always proceed. Added or removed notifications proceed only if some
            // parameter address's ToString() equals an essential address string ordinally; any
            // other args type returns. Example: essentials {"A.1","B.2"}, added address "B.2"
            // proceeds, "C.3" or "b.2" returns.
            if ((!(args is FullDataModelLoadedMessageArgs)
                 && ((!(args is ParametersAddedDataModelLoadedMessageArgs parametersAddedArgs)
                      || !parametersAddedArgs.ParameterAddresses.Any(y => addressTexts.Any(x => string.Equals(y.ToString(), x, StringComparison.Ordinal)))
                     )
                     && (!(args is ParametersRemovedDataModelLoadedMessageArgs parametersRemovedArgs)
                         || !parametersRemovedArgs.ParameterAddresses.Any(y => addressTexts.Any(x => string.Equals(y.ToString(), x, StringComparison.Ordinal)))
                        )
                    )
                ))
            {
                return; // Only react on dataModel Loaded if dataModel has required parameters.
            }

            // Handlers are deregistered here and re-registered in PostDataModelChanged, bracketing
            // the rebuild of the bindings.
            EventHandlersByAttributeHelper.DeregisterEventHandlersByAttributes(this, StaticClassAnalysis);

            // Cleanup before init so the properties are re-bound to the parameters of the newly
            // loaded data.
            RepresentsParameterHelper.CleanupPropertyParameters(this, StaticClassAnalysis, ParameterWrapperManager?.Invoke());
            RepresentsParameterHelper.InitPropertyParameters(this, StaticClassAnalysis, DataModels?.Invoke()?.ToList(), ParameterWrapperManager?.Invoke(), ExternalSourcesResolver?.Invoke());
        }

        /// <inheritdoc cref="DataModelChangedAsync" />
        protected virtual void DataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            /* Override this method to react on data Model changes with best performance.
             * ONLY smaller work steps SHOULD be done here!
             * More time consuming steps should be done in the other methods!
             */
        }

        protected virtual void PostDataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            // Only execute if data model provides parameters that are used in this page!
            var addressTexts = GetAllEssentialAddressStringsFromInstance();

            // The same filter as PreDataModelChanged, so the post steps run exactly when the pre
            // steps did, provided GetAllEssentialAddressStringsFromInstance returns the same set
            // both times.
            if ((!(args is FullDataModelLoadedMessageArgs)
                 && ((!(args is ParametersAddedDataModelLoadedMessageArgs parametersAddedArgs)
                      || !parametersAddedArgs.ParameterAddresses.Any(y => addressTexts.Any(x => string.Equals(y.ToString(), x, StringComparison.Ordinal)))
                     )
                     && (!(args is ParametersRemovedDataModelLoadedMessageArgs parametersRemovedArgs)
                         || !parametersRemovedArgs.ParameterAddresses.Any(y => addressTexts.Any(x => string.Equals(y.ToString(), x, StringComparison.Ordinal)))
                        )
                    )
                ))
            {
                return; // Only react on dataModel Loaded if dataModel has required parameters.
            }

            CheckForEssentials();
            UpdateParametersWritable();

            EventHandlersByAttributeHelper.RegisterEventHandlersByAttributes(this, StaticClassAnalysis);

            // Only copy and export are re-evaluated here; paste and import states are left as they
            // are.
            CopyParametersToClipboardCommand?.InvalidateCanExecuteAsync();
            ExportParameterListCommand?.InvalidateCanExecuteAsync();
        }

        /// <inheritdoc />
        public async Task ActiveRoleChangedAsync(IDataModel dataModel, Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition.IRoleDefinition role)
        {
            // Same membership gate as DataModelChangedAsync; unlike data-model changes, no address
            // filter follows, so every matching role change rebuilds the bindings.
            if (DataModels?.Invoke()?.Contains(dataModel) == true)
            {
                // Do anything related to active role changes on thread pool thread
                await ContinueWith(() =>
                {
                    PreActiveRoleChanged(dataModel, role);
                    ActiveRoleChanged(dataModel, role);
                    PostActiveRoleChanged(dataModel, role);
                }).ConfigureAwait(false);
            }
        }

        /// <inheritdoc />
        public virtual IEnumerable<string> GetAllEssentialAddressStringsFromInstance()
        {
            // The essential address strings drive both change filters and the default copy/export
            // address list, so overriding this changes all three.
            return CheckAttributeEssentialsHelper.GetAllEssentialAddressStrings(GetType(), this, StaticClassAnalysis);
        }

        /// <inheritdoc />
        protected virtual void PreActiveRoleChanged(IDataModel dataModel, Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition.IRoleDefinition role)
        {
            // Same teardown and rebuild as PreDataModelChanged, without the args filter.
            EventHandlersByAttributeHelper.DeregisterEventHandlersByAttributes(this, StaticClassAnalysis);

            RepresentsParameterHelper.CleanupPropertyParameters(this, StaticClassAnalysis, ParameterWrapperManager?.Invoke());
            RepresentsParameterHelper.InitPropertyParameters(this, StaticClassAnalysis, DataModels?.Invoke()?.ToList(), ParameterWrapperManager?.Invoke(), ExternalSourcesResolver?.Invoke());
        }

        /// <inheritdoc cref="ActiveRoleChangedAsync" />
        protected virtual void ActiveRoleChanged(IDataModel dataModel, Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition.IRoleDefinition role)
        {
            /* Override this method to react on active role changes with best performance.
             * ONLY smaller work steps SHOULD be done here!
             * More time consuming steps should be done in the other methods!
             */
        }

        /// <inheritdoc />
        protected virtual void PostActiveRoleChanged(IDataModel dataModel, Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition.IRoleDefinition role)
        {
            // Mirrors PostDataModelChanged except that no command CanExecute is re-evaluated.
            CheckForEssentials();
            UpdateParametersWritable();

            EventHandlersByAttributeHelper.RegisterEventHandlersByAttributes(this, StaticClassAnalysis);
        }

        /// <summary>
        ///     Extend this method when the ViewModel uses GetParameterList with "addressStrings" not only from essential
        ///     parameters.
        ///     Can be used for ImportParameters, ExportParameters, CopyParametersToClipboard and PasteParametersFromClipboard.
        /// </summary>
        protected virtual IEnumerable<string> GetCopyParameterAddressStrings(IComponentAddress? componentAddress = null)
        {
            // A fresh list is returned, and a null from an overridden
            // GetAllEssentialAddressStringsFromInstance yields an empty list instead of null.
            var addressTexts = new List<string>();
            var parameters = GetAllEssentialAddressStringsFromInstance();

            if (parameters != null)
            {
                addressTexts.AddRange(parameters);
            }

            return addressTexts;
        }

        /// <inheritdoc />
        protected override bool HandleKeyboardAction(ModifierKeys modifierKeys, Key dataKey)
        {
            // The base class gets the first chance; once it reports the key handled, nothing here
            // runs.
            if (base.HandleKeyboardAction(modifierKeys, dataKey))
            {
                return true;
            }

            // Modifiers must be exactly Ctrl+Shift; Ctrl+Shift+Alt+C does not match. The key
            // counts as handled even when copying is not possible, so it is not passed on.
            if (dataKey == Key.C && modifierKeys == (ModifierKeys.Control | ModifierKeys.Shift))
            {
                if (this.IsCopyToClipboardPossible())
                {
                    // The shortcut passes no component address, so the default null is used and
                    // the essential address list is copied.
                    DedicatedParameterListCopyPasteManager?.Invoke()?.CopyParametersToClipboard(this, GetCopyParameterAddressStrings());
                }

                return true;
            }

            if (dataKey == Key.V && modifierKeys == (ModifierKeys.Control | ModifierKeys.Shift))
            {
                if (this.IsPasteFromClipboardPossible())
                {
                    // Calls the manager directly on the current thread and, unlike
                    // PasteParametersFromClipboardCommand, does not wrap the call in
                    // DisableIssueReporting/EnableIssueReporting.
                    DedicatedParameterListCopyPasteManager?.Invoke()?.PasteParametersFromClipboard(this);
                }

                return true;
            }

            // Unhandled keys return false so other handlers may process them.
            return false;
        }

        /// <inheritdoc />
        protected ThreeContextsDataPageViewModelBase()
        {
            // Paste runs inside Task.Run, with issue reporting disabled for its duration.
            PasteParametersFromClipboardCommand = new RelayCommand(_ => Task.Run(() =>
                {
                    var dedicatedParameterListCopyPasteManager = DedicatedParameterListCopyPasteManager?.Invoke();
                    // The tokens returned here are handed back in the finally block, so reporting
                    // is re-enabled even if the paste throws; a missing manager turns the command
                    // into a no-op.
                    var issueReportingTokens = this.DisableIssueReporting();
                    try
                    {
                        if (dedicatedParameterListCopyPasteManager != null)
                        {
                            dedicatedParameterListCopyPasteManager.PasteParametersFromClipboard(this);
                        }
                    }
                    finally
                    {
                        this.EnableIssueReporting(issueReportingTokens);
                    }
                }),
                () => this.IsPasteFromClipboardPossible()
            );

            // Copy runs synchronously. The command parameter is cast to
            // ComponentAddressListGroupingControlHeader: null gives a null address, and any other
            // non-null type throws InvalidCastException.
            CopyParametersToClipboardCommand = new RelayCommand(o =>
                {
                    // The header's ComponentAddress is handed to GetCopyParameterAddressStrings;
                    // overrides can use it to narrow the copied list.
                    var componentAddress = ((ComponentAddressListGroupingControlHeader)o)?.ComponentAddress;
                    DedicatedParameterListCopyPasteManager?.Invoke()?.CopyParametersToClipboard(this, GetCopyParameterAddressStrings(componentAddress));
                },
                () =>
                {
                    return this.IsCopyToClipboardPossible();
                }
            );

            // Import is awaited inside Task.Run with ConfigureAwait(false), so issue reporting
            // stays disabled until the file import completes or fails.
            ImportParameterListCommand = new RelayCommand(_ => Task.Run(async () =>
                {
                    var dedicatedParameterListCopyPasteManager = DedicatedParameterListCopyPasteManager?.Invoke();
                    var issueReportingTokens = this.DisableIssueReporting();
                    try
                    {
                        if (dedicatedParameterListCopyPasteManager != null)
                        {
                            // The localized parameters text is passed to the manager along with
                            // this page.
                            await dedicatedParameterListCopyPasteManager.ImportParametersFromFileAsync(this, LocalizedTexts.DataPageViewModelParametersText).ConfigureAwait(false);
                        }
                    }
                    finally
                    {
                        this.EnableIssueReporting(issueReportingTokens);
                    }
                }),
                () => this.IsReadyForMergeParametersList()
            );

            // Export uses the same parameter cast and address selection as copy and additionally
            // passes the page Title to the manager.
            ExportParameterListCommand = new RelayCommand(o =>
                {
                    var componentAddress = ((ComponentAddressListGroupingControlHeader)o)?.ComponentAddress;
                    DedicatedParameterListCopyPasteManager?.Invoke()?.ExportParametersToFileAsync(this, GetCopyParameterAddressStrings(componentAddress), Title);
                },
                () =>
                {
                    return this.IsReadyForExportParametersList();
                }
            );
        }
    }
}
