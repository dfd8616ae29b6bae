/*
 * Lets the user create or edit a trace channel by picking a signal group and a signal, and, for
 * signals that allow it, individual bits of that signal. The constructor builds two signal trees
 * from the manager, one for all signals and one for bit selection, and passes both the signals
 * already used by other channels. When the bit tree has any entries, a recording-type step is put
 * first; its choice sets the shared _isBitsMode flag, the selection mode, the tree shown and
 * whether the bit step is visible. Apply writes the chosen signals, plus bit indexes in bit mode
 * only, into channel rows and hands each row to the manager.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.WizardPages;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Extensions;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Localization;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Wizards.SignalSelectionWizard;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Wizards.SignalSelectionWizard.WizardPages;
using Zallevia.Commissioning.DataModel.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfiguration.Wizards
{
    /// <summary>
    /// Wizard for selecting a tool group and signal to which the trace channel should reference to.
    /// </summary>
    public class TraceChannelWizard : SignalSelectionWizard
    {
        /// <summary>
        /// The row being edited, or null when a new channel is created; Apply only marks the row as
        /// checked in the null case.
        /// </summary>
        private readonly ITraceChannelRow _oldTraceChannelRow;
        private readonly IReadOnlyList<SignalGroupTreeEntryWrapper> _originalSignalTree;
        private readonly IReadOnlyList<SignalGroupTreeEntryWrapper> _bitSignalTree;
        private ITraceChannelRow _traceChannelRowInEdit;
        private WizardListViewModel _selectRecordingTypeStep;
        private WizardMultiSelectListViewModel _selectBitsStep;
        /// <summary>
        /// Set first from the edited row's bit indexes in InitWizardSteps, then by each
        /// recording-type choice; ApplySelection reads it to decide whether bit indexes are stored.
        /// </summary>
        private bool _isBitsMode;

        /// <summary>
        /// Constructor
        /// </summary>
        public TraceChannelWizard(ITraceConfigurationManager traceConfigurationManager, ITraceChannelRow oldTraceChannelRow = null)
        {
            TraceConfigurationManager = traceConfigurationManager ?? throw new ArgumentNullException(nameof(traceConfigurationManager));
            _oldTraceChannelRow = oldTraceChannelRow;

            // The signals of every existing channel are passed to both tree builders as the
            // already used signals.
            var selected = traceConfigurationManager.TraceChannelsList.Select(x => x.Signal).ToList();
            var oldParameterAddress = oldTraceChannelRow?.Signal;
            // The edited row's own signal is taken out of that list, so the builders are not
            // handed the signal the user is currently editing.
            if (oldParameterAddress != null && selected.Contains(oldParameterAddress))
            {
                selected = selected.Where(x => !Equals(x, oldParameterAddress)).ToList();
            }

            // The null-conditional chain short-circuits, so if GetSignalGroupTree returns null the
            // whole tree is null; InitWizardSteps guards _bitSignalTree with ?. for that case.
            _originalSignalTree = traceConfigurationManager.GetSignalGroupTree()?.ToList()
                .ParameterTreeCreate(LocalizedTexts.TraceChannelWizardAllSignalsText, selected);

            _bitSignalTree = traceConfigurationManager.GetSignalGroupTree()?.ToList()
                .BitParameterTreeCreate(LocalizedTexts.TraceChannelWizardAllSignalsText, selected);

            // A fresh row is edited instead of the old one, reusing the old ChannelId, or null for
            // a new channel, so AddOrUpdateTraceChannel can replace the existing channel with it.
            TraceChannelRowInEdit = traceConfigurationManager.CreateNewTraceChannel(oldTraceChannelRow?.ChannelId);

            // Must run after both trees are assigned, because InitWizardSteps reads _bitSignalTree
            // to decide whether the recording-type and bit steps exist.
            InitWizardSteps(_originalSignalTree, oldTraceChannelRow);
        }


        protected ITraceConfigurationManager TraceConfigurationManager { get; }

        protected override string SelectSignalDescriptionText => LocalizedTexts.TraceChannelWizardSelectSignalDescriptionText;

        protected override string SelectToolGroupDescriptionText => LocalizedTexts.TraceChannelWizardSelectCategoryDescriptionText;


        public WizardListViewModel SelectRecordingTypeStep
        {
            get => _selectRecordingTypeStep;
            private set
            {
                _selectRecordingTypeStep = value;
                OnPropertyChanged(nameof(SelectRecordingTypeStep));
            }
        }

        public WizardMultiSelectListViewModel SelectBitsStep
        {
            get => _selectBitsStep;
            private set
            {
                _selectBitsStep = value;
                OnPropertyChanged(nameof(SelectBitsStep));
            }
        }

        /// <summary>
        /// True only while the tool group step or the signal step is current, and false when no
        /// step is current.
        /// </summary>
        public bool ShowSearchField
        {
            get => CurrentWizardViewModel != null &&
                   CurrentWizardViewModel != SelectRecordingTypeStep &&
                   (CurrentWizardViewModel == ToolGroupSelectStep || CurrentWizardViewModel == SelectSignalParameterStep);
        }

        public override bool AllowSafetySignals => TraceConfigurationManager?.AllowSafetySignals ?? false;

        private ITraceChannelRow TraceChannelRowInEdit
        {
            get => _traceChannelRowInEdit;
            set
            {
                _traceChannelRowInEdit = value;
                OnPropertyChanged(nameof(TraceChannelRowInEdit));
            }
        }

        /// <summary>
        /// Returning to the tool group step clears the search text; ShowSearchField depends on the
        /// current step, so its change is raised on every step change.
        /// </summary>
        protected override void AfterCurrentWizardViewModelChanged()
        {
            if (CurrentWizardViewModel == ToolGroupSelectStep)
            {
                SearchBoxText = string.Empty;
            }

            OnPropertyChanged(nameof(ShowSearchField));
        }

        protected override void Apply()
        {
            // Single selection yields one row; any other mode loops over all selected signals and
            // creates one row per signal.
            if (SelectSignalParameterStep.SelectionMode == System.Windows.Controls.SelectionMode.Single)
            {
                var selectedDeviceParameter = SelectSignalParameterStep?.SelectedSignal;
                // Each bit item's Parent holds its byte index, set in InitSelectBitMaskStep, so
                // the cast recovers the bit numbers, for example items 0 and 3 give the bytes 0
                // and 3.
                var selectedBits = SelectBitsStep?.SelectedItems?.Cast<WizardListItem>().Select(x => (byte)x.Parent);

                ApplySelection(selectedDeviceParameter, selectedBits);

                // When editing, IsChecked is left as CreateNewTraceChannel produced it.
                if (_oldTraceChannelRow == null)
                {
                    TraceChannelRowInEdit.IsChecked = true;
                }

                TraceConfigurationManager?.AddOrUpdateTraceChannel(TraceChannelRowInEdit);
            }
            else
            {
                var selectedSignals = SelectSignalParameterStep?.SelectedSignals;
                if (selectedSignals == null)
                {
                    return;
                }

                // The first signal goes into the row created in the constructor, which carries the
                // edited ChannelId; every later signal gets a row from CreateNewTraceChannel
                // without an id. Three selected signals thus give three AddOrUpdateTraceChannel
                // calls, and a fourth, unused row is left in edit.
                foreach (var selectedDeviceParameter in selectedSignals)
                {
                    // If CreateNewTraceChannel returns null, all remaining signals are skipped.
                    if (selectedDeviceParameter == null || TraceChannelRowInEdit == null)
                    {
                        continue;
                    }

                    var selectedBits = SelectBitsStep?.SelectedItems?.Cast<WizardListItem>().Select(x => (byte)x.Parent);

                    ApplySelection(selectedDeviceParameter, selectedBits);

                    TraceChannelRowInEdit.IsChecked = true;

                    TraceConfigurationManager?.AddOrUpdateTraceChannel(TraceChannelRowInEdit);

                    TraceChannelRowInEdit = TraceConfigurationManager?.CreateNewTraceChannel();
                }
            }
        }

        /// <summary>
        /// Bit indexes are passed only in bit mode, so a bit selection left over after switching
        /// back to complete signal is stored as null; the fallback address is null when the signal
        /// has no address.
        /// </summary>
        private void ApplySelection(ISignal selectedDeviceParameter, IEnumerable<byte> selectedBits)
        {
            TraceChannelRowInEdit.SetSignalAndFallbackAddress(
                selectedDeviceParameter,
                _isBitsMode ? selectedBits : null,
                selectedDeviceParameter.Address?.ToString(),
                selectedDeviceParameter.DataModel);
        }

        /// <summary>
        /// The recording-type and bit steps are created before the base call, the recording-type
        /// change handler is attached after it, and the step list is then replaced with four steps,
        /// recording type first.
        /// </summary>
        protected sealed override void InitWizardSteps(IReadOnlyList<SignalGroupTreeEntryWrapper> list, ITraceChannelRow oldTraceChannelRow)
        {
            var oldSelectedBitIndexes = oldTraceChannelRow?.SelectedBitIndexes?.ToList();

            // The recording-type choice is offered only when at least one group of the bit tree
            // has items; otherwise no extra steps are created and _isBitsMode stays false.
            if (_bitSignalTree?.Any(x => x.ItemsList.Any()) == true)
            {
                SelectRecordingTypeStep = new WizardListViewModel()
                {
                    Title = LocalizedTexts.TraceChannelWizardRecordingTypeStepTitle,
                    Description = LocalizedTexts.TraceChannelWizardRecordingTypeStepDescription
                };

                // The tags "CompleteSignal" and "Bits" are stored as each item's Parent; the
                // change handler treats "Bits" as bit mode and any other string tag as complete
                // signal.
                var categories = new List<WizardListItem>()
                {
                    new("CompleteSignal", LocalizedTexts.TraceChannelWizardCompleteSignalCategory),
                    new("Bits", LocalizedTexts.TraceChannelWizardBitsCategory)
                };

                SelectRecordingTypeStep.Items = new ReadOnlyCollection<WizardListItem>(categories);

                // An edited row with at least one bit index starts in bit mode, any other row in
                // complete-signal mode.
                if (oldSelectedBitIndexes != null && oldSelectedBitIndexes.Any())
                {
                    SelectRecordingTypeStep.SelectedItem = categories[1];
                    _isBitsMode = true;
                }
                else
                {
                    SelectRecordingTypeStep.SelectedItem = categories[0];
                    _isBitsMode = false;
                }

                SelectBitsStep = new WizardMultiSelectListViewModel()
                {
                    Title = LocalizedTexts.TraceChannelWizardSelectBitsStepTitle,
                    Description = LocalizedTexts.TraceChannelWizardSelectBitsStepDescription,
                };

                // A double-click on the bit list applies the wizard only when at least one bit is
                // chosen and every visible step is valid.
                SelectBitsStep.OnDoubleClick += (sender, args) =>
                {
                    if (SelectBitsStep.SelectedItems?.Any() == true && VisibleWizardViewModels.All(x => x.IsValid))
                    {
                        ApplyRelayCommand?.Execute(null);
                    }
                };

                // Each change of the bit selection raises InvokeWizardViewModelsChanged.
                SelectBitsStep.Initialize(_ => InvokeWizardViewModelsChanged());
            }

            base.InitWizardSteps(list, oldTraceChannelRow);

            if (_bitSignalTree?.Any(x => x.ItemsList.Any()) == true)
            {
                SelectRecordingTypeStep?.Initialize(model =>
                {
                    var selectedCategoryItem = (model as WizardListViewModel)?.SelectedItem;
                    // A selection that is empty or whose Parent is not a string changes nothing.
                    if (selectedCategoryItem?.Parent is not string categoryTag)
                    {
                        return;
                    }

                    if (categoryTag == "Bits")
                    {
                        _isBitsMode = true;
                        // Bit mode allows a single signal only, because the bit list is built for
                        // one selected signal; the tree switches to the bit tree and the bit step
                        // becomes visible.
                        SelectSignalParameterStep.SelectionMode = System.Windows.Controls.SelectionMode.Single;
                        FilterSignalTreeForBitSelection();

                        if (!VisibleWizardViewModels.Contains(SelectBitsStep))
                        {
                            VisibleWizardViewModels.Add(SelectBitsStep);
                        }
                    }
                    else
                    {
                        _isBitsMode = false;
                        // Complete-signal mode allows selecting several signals at once and shows
                        // the full tree without the bit step.
                        SelectSignalParameterStep.SelectionMode = System.Windows.Controls.SelectionMode.Extended;
                        RestoreOriginalSignalTree();

                        if (VisibleWizardViewModels.Contains(SelectBitsStep))
                        {
                            VisibleWizardViewModels.Remove(SelectBitsStep);
                        }
                    }
                    InvokeWizardViewModelsChanged();
                });

                // add step 'SelectRecordingTypeStep' at the start of wizard/collection
                WizardViewModels = [SelectRecordingTypeStep, ToolGroupSelectStep, SelectSignalParameterStep, SelectBitsStep];

                // Editing a row with bits preselects the bit items whose index is in the old list,
                // for example old indexes 0 and 3 select the items with Parent 0 and 3, and shows
                // the bit step; otherwise the bit step is hidden.
                if (oldSelectedBitIndexes != null && oldSelectedBitIndexes.Any())
                {
                    // add the checked items to the bitsselection/startview
                    _selectBitsStep.ForceSetSelectedItems(new ObservableCollection<object>(_selectBitsStep.Items.Where(x => oldSelectedBitIndexes.Contains((byte)x.Parent))));
                    if (!VisibleWizardViewModels.Contains(SelectBitsStep))
                    {
                        VisibleWizardViewModels.Add(SelectBitsStep);
                    }
                }
                else
                {
                    if (VisibleWizardViewModels.Contains(SelectBitsStep))
                    {
                        VisibleWizardViewModels.Remove(SelectBitsStep);
                    }
                }
            }
        }

        /// <summary>
        /// In bit mode every new signal selection rebuilds the bit list for that signal.
        /// </summary>
        protected override void OnSelectSignalParameterStepChanged(WizardSelectSignalViewModel wizardViewModel)
        {
            if (wizardViewModel?.SelectedSignal != null && _isBitsMode)
            {
                InitSelectBitMaskStep();
            }
        }

        /// <summary>
        /// Returns early when the full tree is already shown, so choosing the same recording type
        /// again keeps the current group and signal; otherwise the group, signal list and signal
        /// selection are cleared, because they belong to the other tree.
        /// </summary>
        private void RestoreOriginalSignalTree()
        {
            if (Equals(ToolGroupSelectStep.Items, _originalSignalTree))
            {
                return;
            }

            ToolGroupSelectStep.Items = _originalSignalTree;
            ToolGroupSelectStep.SelectedItem = null;
            SelectSignalParameterStep.SignalWrappers = null;
            SelectSignalParameterStep.SelectedSignal = null;
        }

        /// <summary>
        /// Same as RestoreOriginalSignalTree but switches to the bit tree, clearing the group and
        /// signal selection only on a real switch.
        /// </summary>
        private void FilterSignalTreeForBitSelection()
        {
            if (Equals(ToolGroupSelectStep.Items, _bitSignalTree))
            {
                return;
            }

            ToolGroupSelectStep.Items = _bitSignalTree;
            ToolGroupSelectStep.SelectedItem = null;
            SelectSignalParameterStep.SignalWrappers = null;
            SelectSignalParameterStep.SelectedSignal = null;
        }

        /// <summary>
        /// Looks up the parameter by the selected signal's address, with true as the second
        /// argument, and takes Item2 of the first result.
        /// </summary>
        private void InitSelectBitMaskStep()
        {
            if (SelectSignalParameterStep?.SelectedSignal == null)
            {
                return;
            }

            var parameter = TraceConfigurationManager
                ?.GetParameter(SelectSignalParameterStep.SelectedSignal.Address?.ToString(), true)
                ?.FirstOrDefault().Item2;

            // The number of list items comes from the data type width, for example an int gives
            // items 0 to 31; an unknown or missing type gives 0 and an empty bit list.
            byte numberOfBits = GetNumberOfBitsOfSelectedChannel(parameter?.DataTypeDefinition);

            var bitDefinitions = parameter?.GetBitDefinitions()?.ToList();
            var bitItems = new List<WizardListItem>();
            for (byte i = 0; i < numberOfBits; i++)
            {
                // A bit definition with a matching offset and a non-empty name gives labels such
                // as "Name (3)"; otherwise the localized bit text is followed by the index.
                var bitParameter = bitDefinitions?.FirstOrDefault(bd => bd.BitMaskBitOffset == i);

                string itemText = bitParameter != null && !string.IsNullOrEmpty(bitParameter.Name.Value) ?
                    $"{bitParameter.Name.Value} ({i})" :
                    $"{LocalizedTexts.TraceChannelConfigurationBitText} {i}";

                // The byte index is stored as Parent, which Apply and the restore of edited bits
                // read back.
                bitItems.Add(new WizardListItem(i, itemText));
            }

            SelectBitsStep.Items = new ReadOnlyCollection<WizardListItem>(bitItems);
        }

        /// <summary>
        /// Maps the integral CLR type to its bit width: bool counts as 1 bit, signed and unsigned
        /// integers as 8, 16, 32 or 64 bits, and any other or null type, floating point included,
        /// as 0.
        /// </summary>
        private static byte GetNumberOfBitsOfSelectedChannel(IDataTypeDefinition dataTypeDefinition)
        {
            var type = dataTypeDefinition?.Type;
            if (type == typeof(bool))
            {
                return 1;
            }

            if (type == typeof(byte) || type == typeof(sbyte))
            {
                return 8;
            }

            if (type == typeof(short) || type == typeof(ushort))
            {
                return 16;
            }

            if (type == typeof(int) || type == typeof(uint))
            {
                return 32;
            }

            if (type == typeof(long) || type == typeof(ulong))
            {
                return 64;
            }

            return 0;
        }
    }
}
