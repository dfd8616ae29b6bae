/*
 * Base view model for data pages that show parameters drawn from the data models supplied through
 * factory delegates. On resume it binds the page's properties to parameters, then evaluates its
 * essentials to set availability and reports the result for each group and each property to
 * overridable hooks; on suspend it releases those bindings. Data model and role notifications are
 * handled only for models this page uses, and each runs as a Pre, main and Post step: Pre rebinds
 * the parameters, and Post rechecks the essentials and registers the event handlers again. Four
 * relay commands and the Ctrl+Shift+C/V keys send copy, paste, import and export through the
 * dedicated copy paste manager.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.DataModel.Interfaces.DataIssueHandler;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.Interfaces;
using Zallevia.Commissioning.DataModel.UI.WPF;
using Zallevia.Commissioning.DataModel.UI.WPF.ExternalSourceResolver;
using Zallevia.Commissioning.DataModel.UI.WPF.Interfaces.ParameterWrapperHandling;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Helpers;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Localization;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.UI.WPF.Controls;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.Base
{
    /// <summary>
    /// Derived pages customise behaviour by overriding the virtual hooks below. Every helper call
    /// here receives this instance together with StaticClassAnalysis, which comes from the base
    /// class.
    /// </summary>
    public abstract class DataPageViewModelBase : PageViewModelBase, IDataViewModel, INeedDataIssueManagers
    {
        #region Private Fields
        /// <summary>
        /// The injected dependencies are stored as factories, not instances, so each use calls the
        /// delegate again and may get a different object. A null delegate is tolerated everywhere
        /// through ?.Invoke().
        /// </summary>
        private Func<IParameterWrapperManager> _parameterWrapperManager;
        /// <summary>
        /// The set returned here decides which data model and role notifications this page reacts
        /// to, and which models the essentials and parameter bindings are checked against.
        /// </summary>
        private Func<IEnumerable<IDataModel>> _dataModels;
        private Func<IExternalSourcesResolver> _externalSourcesResolver;
        private Func<IDialogManager> _dialogManager;
        private RelayCommand _pasteParametersFromClipboardCommand;
        private RelayCommand _copyParametersToClipboardCommand;
        private RelayCommand _exportParameterListCommand;
        private RelayCommand _importParameterListCommand;
        private Func<IDedicatedParameterListCopyPasteManager> _dedicatedParameterListCopyPasteManager;
        /// <summary>
        /// Backing value for ParametersWritable. Only its setter changes it, and each real change
        /// is pushed to the bound items through UpdateParametersWritable.
        /// </summary>
        private bool _parametersWritable;
        #endregion Private Fields

        #region Public Properties

        /// <summary>
        /// Plain auto-property with no change notification, unlike the other injected factories,
        /// which all raise PropertyChanged.
        /// </summary>
        public Func<IEnumerable<IDataIssueManager>> DataIssueManagers { get; set; }

        /// <summary>
        /// Gets or sets the dedicated parameter list copy paste manager.
        /// </summary>
        /// <value>
        /// The dedicated parameter list copy paste manager.
        /// </value>
        public Func<IDedicatedParameterListCopyPasteManager> DedicatedParameterListCopyPasteManager
        {
            get => _dedicatedParameterListCopyPasteManager;
            set
            {
                // Delegate equality compares target and method, so assigning an equal delegate
                // raises no notification.
                if (Equals(value, _dedicatedParameterListCopyPasteManager))
                {
                    return;
                }
                _dedicatedParameterListCopyPasteManager = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets the copy parameters to clipboard command.
        /// </summary>
        /// <value>
        /// The copy parameters to clipboard command.
        /// </value>
        public RelayCommand CopyParametersToClipboardCommand { get => _copyParametersToClipboardCommand;
            // The setter is private and only the constructor assigns it, so the command instance
            // stays the same for the lifetime of the page.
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

        /// <summary>
        /// Gets the paste parameters from clipboard command.
        /// </summary>
        /// <value>
        /// The paste parameters from clipboard command.
        /// </value>
        public RelayCommand PasteParametersFromClipboardCommand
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

        /// <summary>
        /// Gets the export parameter list command.
        /// </summary>
        public RelayCommand ExportParameterListCommand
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

        /// <summary>
        /// Gets the import parameter list command.
        /// </summary>
        public RelayCommand ImportParameterListCommand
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

        /// <summary>
        /// Gets or sets the dialog manager.
        /// </summary>
        /// <value>
        /// The dialog manager.
        /// </value>
        public Func<IDialogManager> DialogManager
        {
            get => _dialogManager;
            set
            {
                if (Equals(value, _dialogManager))
                {
                    return;
                }
                _dialogManager = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        ///     Gets or sets the data models.
        /// </summary>
        public Func<IEnumerable<IDataModel>> DataModels
        {
            get => _dataModels;
            set
            {
                // For delegates, == compares the same way as Equals, so this guard behaves like
                // the guards on the other setters.
                if (_dataModels == value)
                {
                    return;
                }

                _dataModels = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the parameter wrapper manager.
        /// </summary>
        /// <value>
        /// The parameter wrapper manager.
        /// </value>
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

        /// <summary>
        /// Gets or sets the external sources resolver.
        /// </summary>
        /// <value>
        /// The external sources resolver.
        /// </value>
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

        /// <summary>
        /// Gets or sets a value indicating whether the parameters can be written.
        /// </summary>
        public bool ParametersWritable
        {
            get => _parametersWritable;
            set
            {
                if (_parametersWritable == value)
                {
                    return;
                }
                // The field is updated before the notification and the push to items. Setting true
                // twice in a row therefore updates the items only once.
                _parametersWritable = value;
                OnPropertyChanged();
                UpdateParametersWritable();
            }
        }
        #endregion Public Properties

        #region Constructor

        // The commands' setters were never used; the constructor joins them to the copy, paste, import and export
        // methods below, enabled under the same rules as those of the three contexts data page.
        protected DataPageViewModelBase()
        {
            // The CanExecute predicates are lambdas, so the checks run again each time a command
            // is queried. This is why InvalidateCanExecuteAsync is called whenever the clipboard,
            // the bindings or the data change.
            PasteParametersFromClipboardCommand = new RelayCommand(ExecutePasteParametersFromClipboard, () => this.IsPasteFromClipboardPossible());
            CopyParametersToClipboardCommand = new RelayCommand(ExecuteCopyParametersToClipboard, () => this.IsCopyToClipboardPossible());
            ImportParameterListCommand = new RelayCommand(ExecuteImportParameterList, () => this.IsReadyForMergeParametersList());
            ExportParameterListCommand = new RelayCommand(ExecuteExportParameterList, () => this.IsReadyForExportParametersList());
        }

        #endregion Constructor

        #region Protected Methods

        #region Essential checks

        /// <summary>
        /// Passes the current flag together with this instance to the shared helper. Overrides that
        /// add work should still call this base version so the bound items stay in step with
        /// ParametersWritable.
        /// </summary>
        protected virtual void UpdateParametersWritable()
        {
            Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Attributes.Helpers.UpdateItemsHelper.UpdateParametersWritable(this, StaticClassAnalysis, ParametersWritable);
        }

        /// <summary>
        /// Special implementation for additional checks.
        /// </summary>
        /// <returns></returns>
        protected virtual bool AdditionalCheckForEssentialParameters(IParameter parameter, Attributes.Enumerations.EssentialType essentialType, string essentialGroup)
        {
            return true;
        }

        /// <summary>
        /// Special implementation for additional checks.
        /// </summary>
        /// <returns></returns>
        protected virtual bool AdditionalChecksForEssentials()
        {
            // Combined with the helper result through &&, so it is not called when the attribute
            // based check already fails.
            return true;
        }

        private void ReportGroupEssentialAttributeList(IEnumerable<(string group, bool isAvailable)> groupEssentialStateList)
        {
            // Turns the sequence into a list once so that a lazy result is enumerated only once. A
            // null result returns quietly and reports nothing.
            groupEssentialStateList = groupEssentialStateList?.ToList();
            if (groupEssentialStateList == null)
            {
                return;
            }

            foreach ((string group, bool isAvailable) in groupEssentialStateList)
            {
                ReportGroupEssentialAttributeValid(isAvailable, group);
            }
        }

        private void ReportSingleEssentialAttributeList(IEnumerable<(string propertyName, bool isAvailable)> singleEssentialStateList)
        {
            // Same pattern as the group variant: the sequence is materialised once, null is
            // ignored, and one report is made for each entry.
            singleEssentialStateList = singleEssentialStateList?.ToList();
            if (singleEssentialStateList == null)
            {
                return;
            }

            foreach ((string propertyName, bool isAvailable) in singleEssentialStateList)
            {
                ReportSingleEssentialAttributeValid(isAvailable, propertyName);
            }
        }

        /// <summary>
        /// Message handling to indicate the status of group essentials.
        /// </summary>
        /// <param name="groupIsAvailable">A value indicating whether the group can be shown.</param>
        /// <param name="group">The name of the group.</param>
        protected virtual void ReportGroupEssentialAttributeValid(bool groupIsAvailable, string group)
        {
        }

        /// <summary>
        /// Message handling to indicate the status of single essentials.
        /// </summary>
        /// <param name="propertyIsAvailable">A value indicating whether the element can be shown.</param>
        /// <param name="propertyName">The name of the element.</param>
        protected virtual void ReportSingleEssentialAttributeValid(bool propertyIsAvailable, string propertyName)
        {
        }

        /// <summary>
        /// The model list is materialised once and shared by every helper call in this method, so
        /// all the checks see the same set of models. IsAvailable and its title and message
        /// notifications fire only when the computed value differs from the stored one; for
        /// example, true followed by true raises nothing. Reporting then covers groups, single
        /// parameters and single method definitions, and finally refreshes the commands for the
        /// required methods.
        /// </summary>
        private void CheckForEssentials()
        {
            List<IDataModel> dataModels = DataModels?.Invoke()?.ToList();
            bool IsAvailableNew = CheckAttributeEssentialsHelper.HasAllEssentialInformation(this.GetType(), this, dataModels, AdditionalCheckForEssentialParameters) && AdditionalChecksForEssentials();
            if (_isAvailable != IsAvailableNew)
            {
                _isAvailable = IsAvailableNew;
                OnPropertyChanged(nameof(IsAvailable));
                OnPropertyChanged(nameof(IsAvailableTitle));
                OnPropertyChanged(nameof(IsAvailableMessage));
            }

            ReportGroupEssentialAttributeList(CheckAttributeEssentialsHelper.CheckForGroupEssentials(this, StaticClassAnalysis, AdditionalCheckForEssentialParameters));
            ReportSingleEssentialAttributeList(CheckAttributeEssentialsHelper.CheckForSingleEssentialsParameters(this, StaticClassAnalysis, AdditionalCheckForEssentialParameters));
            ReportSingleEssentialAttributeList(CheckAttributeEssentialsHelper.CheckForSingleEssentialsMethodsDefinitons(this, StaticClassAnalysis, dataModels));
            UpdateItemsHelper.UpdateRequiredMethodsRelayCommands(this, StaticClassAnalysis, dataModels);
        }

        #endregion Essential checks

        /// <summary>
        /// The base runs first, and then the properties are bound to parameters, so that PostResume
        /// can check essentials against live bindings.
        /// </summary>
        protected override void PreResume()
        {
            base.PreResume();
            RepresentsParameterHelper.InitPropertyParameters(this, StaticClassAnalysis, DataModels?.Invoke()?.ToList(), ParameterWrapperManager?.Invoke(), ExternalSourcesResolver?.Invoke());
        }

        /// <summary>
        /// The essentials and writability are recomputed after the bindings exist. The copy and
        /// paste commands are asked to query CanExecute again. base.PostResume runs last, so it
        /// sees the page's current state.
        /// </summary>
        protected override void PostResume()
        {
            CheckForEssentials();
            UpdateParametersWritable();
            CopyParametersToClipboardCommand?.InvalidateCanExecuteAsync();
            PasteParametersFromClipboardCommand?.InvalidateCanExecuteAsync();
            base.PostResume();
        }

        /// <summary>
        /// The base runs first, and then the parameter bindings made in PreResume are released
        /// through the same wrapper manager factory.
        /// </summary>
        protected override void PreSuspend()
        {
            base.PreSuspend();
            RepresentsParameterHelper.CleanupPropertyParameters(this, StaticClassAnalysis, ParameterWrapperManager?.Invoke());
        }

        /// <summary>
        /// Only the paste command depends on the clipboard contents, so it is the only command
        /// asked to query CanExecute again.
        /// </summary>
        public override void ClipboardChanged()
        {
            base.ClipboardChanged();
            PasteParametersFromClipboardCommand?.InvalidateCanExecuteAsync();
        }

        #endregion Protected Methods

        #region Change of the loaded data

        /// <summary>
        /// The comparison with == true treats a null delegate, a null model list and a foreign
        /// model alike, and all of them skip the notification. Otherwise the Pre, main and Post
        /// steps run in that order inside a single ContinueWith call.
        /// </summary>
        public async Task DataModelChangedAsync(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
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
        /// This may be called before the internal DataModelChanged call.
        /// </summary>
        /// <param name="dataModel">The data model.</param>
        /// <param name="args">The <see cref="DataModelLoadedMessageArgs"/> instance containing the event data.</param>
        protected virtual void PreDataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            // The work goes ahead for a full load. For an added or removed notification it goes
            // ahead only if at least one of the reported addresses, converted with ToString,
            // exactly matches an essential address of this page. For example, removing "A.1" while
            // the essentials are {"A.1","B.2"} triggers a rebind; "a.1" would not, because the
            // comparison is ordinal. Handlers are deregistered before the parameters are released
            // and bound again.
            IEnumerable<string> addressTexts = GetAllEssentialAddressStringsFromInstance();
            if (!(args is FullDataModelLoadedMessageArgs ||
                (args is ParametersAddedDataModelLoadedMessageArgs addedArgs && addedArgs.ParameterAddresses.Any(y => addressTexts.Any(x => string.Equals(y.ToString(), x, StringComparison.Ordinal)))) ||
                (args is ParametersRemovedDataModelLoadedMessageArgs removeArgs && removeArgs.ParameterAddresses.Any(y => addressTexts.Any(x => string.Equals(y.ToString(), x, StringComparison.Ordinal))))))
            {
                return;
            }

            EventHandlersByAttributeHelper.DeregisterEventHandlersByAttributes(this, StaticClassAnalysis);

            RepresentsParameterHelper.CleanupPropertyParameters(this, StaticClassAnalysis, ParameterWrapperManager?.Invoke());
            RepresentsParameterHelper.InitPropertyParameters(this, StaticClassAnalysis, DataModels?.Invoke()?.ToList(), ParameterWrapperManager?.Invoke(), ExternalSourcesResolver?.Invoke());
        }

        protected virtual void DataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
        }

        /// <summary>
        /// The default implementation also rechecks the essentials.
        /// </summary>
        /// <param name="dataModel">The data model.</param>
        /// <param name="args">The <see cref="DataModelLoadedMessageArgs"/> instance containing the event data.</param>
        protected virtual void PostDataModelChanged(IDataModel dataModel, DataModelLoadedMessageArgs args)
        {
            // This filter is the same as the one in PreDataModelChanged. Keeping the two identical
            // ensures that the handlers deregistered there are registered again here, and that
            // they are never registered twice. After that, the essentials and writability are
            // recomputed against the new bindings, and the copy command is asked to query
            // CanExecute again.
            IEnumerable<string> addressTexts = GetAllEssentialAddressStringsFromInstance();
            if (!(args is FullDataModelLoadedMessageArgs ||
                (args is ParametersAddedDataModelLoadedMessageArgs addedArgs && addedArgs.ParameterAddresses.Any(y => addressTexts.Any(x => string.Equals(y.ToString(), x, StringComparison.Ordinal)))) ||
                (args is ParametersRemovedDataModelLoadedMessageArgs removeArgs && removeArgs.ParameterAddresses.Any(y => addressTexts.Any(x => string.Equals(y.ToString(), x, StringComparison.Ordinal))))))
            {
                return;
            }

            CheckForEssentials();
            UpdateParametersWritable();

            EventHandlersByAttributeHelper.RegisterEventHandlersByAttributes(this, StaticClassAnalysis);
            CopyParametersToClipboardCommand?.InvalidateCanExecuteAsync();
        }

        #endregion Change of the loaded data

        #region Change of roles

        /// <summary>
        /// Uses the same model filter as DataModelChangedAsync. However, a role change always
        /// rebinds, because no check on the addresses is made.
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
                }).ConfigureAwait(false);
            }
        }

        /// <summary>
        ///     Gets all essential address strings from this instance (based on attributes).
        /// </summary>
        public virtual IEnumerable<string> GetAllEssentialAddressStringsFromInstance()
        {
            // Virtual. An override changes the data change filters, the set of addresses used for
            // copying and exporting, and the restriction applied to component copies.
            return CheckAttributeEssentialsHelper.GetAllEssentialAddressStrings(this.GetType(), this, StaticClassAnalysis);
        }

        protected virtual void PreActiveRoleChanged(IDataModel dataModel, IRoleDefinition role)
        {
            // Handlers are detached first so that none stay attached to the parameters that are
            // about to be released. The parameters are then bound again for the new role.
            EventHandlersByAttributeHelper.DeregisterEventHandlersByAttributes(this, StaticClassAnalysis);
            RepresentsParameterHelper.CleanupPropertyParameters(this, StaticClassAnalysis, ParameterWrapperManager?.Invoke());
            RepresentsParameterHelper.InitPropertyParameters(this, StaticClassAnalysis, DataModels?.Invoke()?.ToList(), ParameterWrapperManager?.Invoke(), ExternalSourcesResolver?.Invoke());
        }

        protected virtual void ActiveRoleChanged(IDataModel dataModel, IRoleDefinition role)
        {
        }

        protected virtual void PostActiveRoleChanged(IDataModel dataModel, IRoleDefinition role)
        {
            // Mirrors the Post step for data changes. The essentials and writability are evaluated
            // against the bindings made for the new role, and then the handlers are attached
            // again.
            CheckForEssentials();
            UpdateParametersWritable();
            EventHandlersByAttributeHelper.RegisterEventHandlersByAttributes(this, StaticClassAnalysis);
        }
        #endregion Changed of roles

        #region Copy and Paste

        /// <summary>
        /// Gets the address strings for copy parameters to clipboard.
        /// </summary>
        /// <param name="componentAddress">The component address.</param>
        /// <returns></returns>
        protected virtual IEnumerable<string> GetCopyParameterAddressStrings(IComponentAddress componentAddress = null)
        {
            // With a component address, the result is that component's parameter addresses,
            // narrowed to those that appear in the page's essential list; a null page list keeps
            // all of them. For example, a component with X, Y and Z and page essentials {Y, Z, W}
            // gives Y and Z. Without a component address, the result is a copy of the page list,
            // which is an empty list when that list is null.
            IEnumerable<string> pageAddressStrings = GetAllEssentialAddressStringsFromInstance();
            if (componentAddress != null)
            {
                return ((this as INeedDataModels).GetParameters(componentAddress, true))?.Select(x => x.Item2?.ParameterAddress?.ToString()).Where(x => pageAddressStrings == null || pageAddressStrings.Contains(x));
            }

            List<string> res = new List<string>();
            if (pageAddressStrings != null)
            {
                res.AddRange(pageAddressStrings);
            }
            return res;
        }

        /// <summary>
        /// Pastes the parameters from the clipboard while issue reporting is disabled.
        /// </summary>
        /// <param name="obj">Object of the command.</param>
        private void ExecutePasteParametersFromClipboard(object obj)
        {
            // The paste runs on the thread pool, so the command returns before it finishes. Issue
            // reporting is disabled first, and the tokens it returns are handed back in the
            // finally block, so reporting is switched on again even if the paste throws.
            Task.Run(() =>
            {
                IDedicatedParameterListCopyPasteManager manager = DedicatedParameterListCopyPasteManager?.Invoke();
                IReadOnlyList<(IDataIssueManager, DisableToken)> issueReportingTokens = this.DisableIssueReporting();
                try
                {
                    if (manager != null)
                    {
                        DedicatedParameterListCopyPasteManager?.Invoke()?.PasteParametersFromClipboard(this);
                    }
                }
                finally
                {
                    this.EnableIssueReporting(issueReportingTokens);
                }
            });
        }

        /// <summary>
        /// Copies the parameters of the page (or of the given component) to the clipboard.
        /// </summary>
        /// <param name="obj">Object of the command.</param>
        private void ExecuteCopyParametersToClipboard(object obj)
        {
            // When the command parameter is a component grouping header, only that component's
            // parameters are copied. Any other parameter, or null, copies the page's whole address
            // list.
            DedicatedParameterListCopyPasteManager?.Invoke()?.CopyParametersToClipboard(this, GetCopyParameterAddressStrings((obj as ComponentAddressListGroupingControlHeader)?.ComponentAddress));
        }

        /// <summary>
        /// Imports the parameters from a file while issue reporting is disabled.
        /// </summary>
        /// <param name="obj">Object of the command.</param>
        private void ExecuteImportParameterList(object obj)
        {
            // The lambda is async, so the finally block runs only after the import has completed.
            // Issue reporting therefore stays off for the whole import.
            Task.Run(async () =>
            {
                IDedicatedParameterListCopyPasteManager manager = DedicatedParameterListCopyPasteManager?.Invoke();
                IReadOnlyList<(IDataIssueManager, DisableToken)> issueReportingTokens = this.DisableIssueReporting();
                try
                {
                    if (manager != null)
                    {
                        await manager.ImportParametersFromFileAsync(this, LocalizedTexts.DataPageViewModelParametersText).ConfigureAwait(false);
                    }
                }
                finally
                {
                    this.EnableIssueReporting(issueReportingTokens);
                }
            });
        }

        /// <summary>
        /// Exports the parameters of the page (or of the given component) to a file.
        /// </summary>
        /// <param name="obj">Object of the command.</param>
        private void ExecuteExportParameterList(object obj)
        {
            // Uses the same address rules as copying, and passes the page Title along with the
            // addresses.
            DedicatedParameterListCopyPasteManager?.Invoke()?.ExportParametersToFileAsync(this, GetCopyParameterAddressStrings((obj as ComponentAddressListGroupingControlHeader)?.ComponentAddress), Title);
        }

        #endregion Copy and Paste

        /// <summary>
        /// The base handler gets the first chance to handle the key. The modifier check needs
        /// exactly Ctrl+Shift, so Ctrl+Shift+Alt+C does not match.
        /// </summary>
        protected override bool HandleKeyboardAction(ModifierKeys modifierKeys, Key dataKey)
        {
            if (base.HandleKeyboardAction(modifierKeys, dataKey))
            {
                return true;
            }

            // The key is consumed even when copying is not possible, so no later handler sees it.
            // A keyboard copy always uses the whole page list, because no component address is
            // given.
            if ((dataKey == Key.C) && (modifierKeys == (ModifierKeys.Shift | ModifierKeys.Control)))
            {
                if (this.IsCopyToClipboardPossible())
                {
                    DedicatedParameterListCopyPasteManager?.Invoke()
                        ?.CopyParametersToClipboard(this, GetCopyParameterAddressStrings());
                }
                return true;
            }

            // As with copy, Ctrl+Shift+V is marked as handled whether or not the paste happens.
            // This paste runs directly on the calling thread, without disabling issue reporting.
            if ((dataKey == Key.V) && (modifierKeys == (ModifierKeys.Shift | ModifierKeys.Control)))
            {
                if (this.IsPasteFromClipboardPossible())
                {
                    DedicatedParameterListCopyPasteManager?.Invoke()
                        .PasteParametersFromClipboard(this);
                }
                return true;
            }

            return false;
        }
    }
}
