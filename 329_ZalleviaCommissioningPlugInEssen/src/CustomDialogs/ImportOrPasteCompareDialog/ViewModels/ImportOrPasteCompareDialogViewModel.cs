/*
 * Drives a dialog that compares imported or pasted parameters and lets the user choose which to
 * accept. InitializeData stores the comparison entries and parameters. Initialize then creates the
 * compare control's view model, passes it to ResolveNeeds, and fills it with the stored entries.
 * InitializeData must therefore run before Initialize, because the stored entries go straight to
 * the ObservableCollection constructor, which rejects null. Apply narrows PastedDataParameters to
 * the checked entries and records them before raising Finished with Accept. Cancel raises Finished
 * with Cancel and leaves both lists untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.DataModel.DataSerialization.CopyPaste.Dedicated.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.Enumerations;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison.Interfaces;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Base.CustomEventArgs;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.Base;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Localization;
using Zallevia.SuiteUI.Contract.Dialog;

namespace Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.CustomDialogs.ImportOrPasteCompareDialog.ViewModels
{
    public class ImportOrPasteCompareDialogViewModel : DialogViewModelBase, Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.Interfaces.INeedDedicatedParameterListCopyPasteManager, INeedResolveNeedsMethod
    {
        private ImportOrPasteParametersCompareControlViewModel _importOrPasteParametersCompareControlViewModel;
        private bool _dataIsImportedFromFile;
        private bool _isLoading;
        private IEnumerable<IDedicatedParameterCopyPasteData> _pastedDataParameters;
        private IEnumerable<IImportOrPasteParameterComparisonEntry> _pastedDataEntries;
        private IEnumerable<IImportOrPasteParameterComparisonEntry> _checkedEntries;

        public ImportOrPasteCompareDialogViewModel()
        {
            // The checked addresses are turned into strings so they can be compared with each
            // parameter's ParameterID. For example, if the checked addresses print as "1" and "3"
            // and the parameters have IDs "1", "2" and "3", only "1" and "3" remain.
            ApplyCommand = new RelayCommand(
                d =>
                {
                    var selectedAddresses = ImportOrPasteParametersCompareControlViewModel
                        .GetCheckedEntriesAdresses().Select(x => x.ToString()).ToList();

                    // CheckedEntries and the filtered PastedDataParameters are both assigned
                    // before InvokeFinished. Handlers of Finished therefore already see the final
                    // selection.
                    CheckedEntries = ImportOrPasteParametersCompareControlViewModel.GetCheckedEntries();
                    // A null parameter list stays null because of the null-conditional operator.
                    // ToList runs the filter once and yields a new list, so the setter's Equals
                    // check sees a new reference and raises the change notification.
                    PastedDataParameters = PastedDataParameters
                        ?.Where(param => selectedAddresses.Contains(param.ParameterID))
                        .ToList();
                    InvokeFinished(new ObjectEventArgs(ImportOrPasteParametersCompareResultValue.Accept));
                },
                null);

            // Cancel does not filter anything, so PastedDataParameters still holds every parameter
            // from InitializeData and CheckedEntries keeps its last value.
            CancelCommand = new RelayCommand(
                d => InvokeFinished(new ObjectEventArgs(ImportOrPasteParametersCompareResultValue.Cancel)),
                null);
        }

        /// <inheritdoc />
        public override DialogIcon Icon { get { return DialogIcon.Information; } }

        /// <inheritdoc />
        public override DialogStyle DialogStyle { get { return DialogStyle.Default; } }

        /// <inheritdoc />
        public override string Title
        {
            get
            {
                // The title is read from the flag set in InitializeData, so it differs for file
                // imports and for clipboard pastes.
                return DataIsImportedFromFile
                    ? LocalizedTexts.ImportOrPasteCompareDialogImportTitle
                    : LocalizedTexts.ImportOrPasteCompareDialogPasteTitle;
            }
        }

        /// <summary>
        ///     Gets the apply command.
        /// </summary>
        /// <value>
        ///     The apply command.
        /// </value>
        public RelayCommand ApplyCommand { get; }

        /// <summary>
        ///     Gets the cancel command.
        /// </summary>
        /// <value>
        ///     The cancel command.
        /// </value>
        public RelayCommand CancelCommand { get; }

        /// <summary>
        /// Flag, indicating, that the data is an import from a file.
        /// </summary>
        public bool DataIsImportedFromFile
        {
            get { return _dataIsImportedFromFile; }
            set
            {
                // Notifies only on a real change, so setting the same value again raises nothing.
                if (_dataIsImportedFromFile != value)
                {
                    _dataIsImportedFromFile = value;
                    OnPropertyChanged(nameof(DataIsImportedFromFile));
                }
            }
        }

        /// <summary>
        /// Getter indicating if view model is in loading state.
        /// Necessary for preventing validation messages to be shown because of not yet initialized values during the dialog preparation.
        /// </summary>
        public bool IsLoading
        {
            get { return _isLoading; }
            // Notifies on every assignment, even when the value is unchanged. Only InitializeData
            // sets it, to true and then back to false around its assignments.
            private set
            {
                _isLoading = value;
                OnPropertyChanged(nameof(IsLoading));
            }
        }

        /// <summary>
        ///     Gets or sets the parameter compare view model.
        /// </summary>
        /// <value>
        ///     The parameter compare view model.
        /// </value>
        public ImportOrPasteParametersCompareControlViewModel ImportOrPasteParametersCompareControlViewModel
        {
            get { return _importOrPasteParametersCompareControlViewModel; }
            private set
            {
                // Skips the assignment and notification when the same view model is assigned
                // again.
                if (Equals(value, _importOrPasteParametersCompareControlViewModel))
                {
                    return;
                }

                _importOrPasteParametersCompareControlViewModel = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Getter for pasted data to be displayed in the <see cref="ImportOrPasteParametersCompareControl"/> control.
        /// </summary>
        public IEnumerable<IDedicatedParameterCopyPasteData> PastedDataParameters
        {
            get { return _pastedDataParameters; }
            private set
            {
                if (Equals(value, _pastedDataParameters))
                {
                    return;
                }

                _pastedDataParameters = value;
                OnPropertyChanged(nameof(PastedDataParameters));
            }
        }

        /// <summary>
        /// Getter for checked entries.
        /// </summary>
        public IEnumerable<IImportOrPasteParameterComparisonEntry> CheckedEntries
        {
            get { return _checkedEntries; }
            // Unlike the other setters, this one raises no PropertyChanged, so bindings are not
            // told when the checked entries change.
            private set
            {
                if (Equals(value, _checkedEntries))
                {
                    return;
                }

                _checkedEntries = value;
            }
        }

        /// <summary>
        /// Initializes the data to be shown in the <see cref="ImportOrPasteParametersCompareControl"/>.
        /// </summary>
        /// <param name="pastedData"></param>
        /// <param name="pastedDataEntries"></param>
        /// <param name="dataIsImportedFromFile"></param>
        public void InitializeData(
            IDedicatedParameterListCopyPasteData pastedData,
            IEnumerable<IImportOrPasteParameterComparisonEntry> pastedDataEntries,
            bool dataIsImportedFromFile)
        {
            // When either argument is null, the method returns before touching any state, so
            // earlier data and the current IsLoading value stay as they were.
            if (pastedData is null || pastedDataEntries is null)
            {
                return;
            }

            // IsLoading is true while the fields below are assigned, so views bound to it can hold
            // back validation until the data is complete.
            IsLoading = true;
            _pastedDataEntries = pastedDataEntries;
            DataIsImportedFromFile = dataIsImportedFromFile;
            PastedDataParameters = pastedData.GetParameters();
            // Clears the selection from any earlier Apply, so a reused dialog does not report
            // stale checked entries before the user applies again.
            CheckedEntries = null;
            IsLoading = false;
        }

        /// <summary>
        ///     Initializes this instance.
        /// </summary>
        protected override void Initialize()
        {
            // The base initialization runs first, before the compare control's view model is
            // built.
            base.Initialize();

            // A new compare control view model is created on every Initialize, replacing the
            // previous one; its setter raises PropertyChanged for the view.
            ImportOrPasteParametersCompareControlViewModel = new ImportOrPasteParametersCompareControlViewModel();
            // When no ResolveNeeds delegate has been assigned, the new view model gets no
            // dependencies injected.
            ResolveNeeds?.Invoke(ImportOrPasteParametersCompareControlViewModel);

            // The stored entries are copied into a new ObservableCollection, so later changes to
            // the control's collection do not alter _pastedDataEntries itself.
            ImportOrPasteParametersCompareControlViewModel.ParameterComparisonEntries =
                new System.Collections.ObjectModel.ObservableCollection<IImportOrPasteParameterComparisonEntry>(
                    _pastedDataEntries);
        }

        ///  <inheritdoc />
        public Func<Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.Interfaces.
            IDedicatedParameterListCopyPasteManager> DedicatedParameterListCopyPasteManager { get; set; }

        /// <summary>
        /// Set by the host before Initialize runs; it receives the compare control's view model so
        /// that view model's needs can be resolved.
        /// </summary>
        public Action<object> ResolveNeeds { get; set; }
    }
}
