using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.UI.WPF.Helpers;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfiguration.Wizards;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterBitDefinition;
using System.Collections.ObjectModel;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.WizardPages;
using Zallevia.Commissioning.Common.UI.WPF.PopupWizard.Interfaces;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.TraceConfiguration.ViewModels
{
    /// <summary>
    /// Represents a view model for a single trace channel row.
    /// </summary>
    public class TraceChannelRowViewModel : ObservableBase, ISortIndex
    {
        /// <summary>
        /// Raised by the delete command. The owner handles the actual removal.
        /// </summary>
        public event EventHandler DeletePressed;

        private ITraceChannelRow _traceChannelRow;
        private TraceChannelWizard _wizard;
        private ITraceConfigurationManager _traceConfigurationManager;
        private ObservableCollection<SelectedBitViewModel> _selectedBits;

        /// <summary>
        /// Initializes a new instance of the <see cref="TraceChannelRowViewModel"/> class.
        /// </summary>
        public TraceChannelRowViewModel(ITraceConfigurationManager traceConfigurationManager, ITraceChannelRow traceChannelRow)
        {
            // This runs before the commands are created. The null-conditional calls in the change
            // handler depend on that.
            TraceChannelRow = traceChannelRow;
            TraceConfigurationManager = traceConfigurationManager;

            // Setup the commands for the UI
            EditCommand = new RelayCommand(
                o =>
                {
                    // To restart the wizard from step one each time wizard is started
                    Wizard = null;
                    // Setting null first ensures the view receives a change even if a wizard was
                    // already shown.
                    Wizard = new TraceChannelWizard(TraceConfigurationManager, TraceChannelRow) { ShowWizard = true };
                },
                () => TraceChannelRow?.Signal != null);

            DeleteCommand = new RelayCommand(o => DeletePressed?.Invoke(o, EventArgs.Empty));
        }

        #region UI properties

        public ITraceChannelRow TraceChannelRow
        {
            get => _traceChannelRow;
            // The handler is moved from the old row to the new one so a replaced or cleared row no
            // longer updates this view model.
            private set
            {
                if (_traceChannelRow != null)
                {
                    _traceChannelRow.PropertyChanged -= TraceChannelRowOnPropertyChanged;
                }

                _traceChannelRow = value;

                if (_traceChannelRow != null)
                {
                    _traceChannelRow.PropertyChanged += TraceChannelRowOnPropertyChanged;
                }

                // Fire the generic changed event manually to trigger an update
                TraceChannelRowOnPropertyChanged(value, new PropertyChangedEventArgs(string.Empty));

                UpdateSelectedBitViewModels();
            }
        }

        /// <summary>
        /// False when there is no row.
        /// </summary>
        public bool HasWarnings => _traceChannelRow?.HasWarnings ?? false;

        public string WarningToolTip => _traceChannelRow?.WarningDescription;

        #endregion

        #region UI Commands

        /// <summary>
        /// Gets the command for the edit button.
        /// </summary>
        public RelayCommand EditCommand { get; }

        /// <summary>
        /// Gets the command for the delete button.
        /// </summary>
        public RelayCommand DeleteCommand { get; }

        #endregion UI Commands

        /// <summary>
        /// Gets the wizard
        /// </summary>
        public TraceChannelWizard Wizard
        {
            get => _wizard;
            private set
            {
                // If the select-bits step is still active from a previous run, it is turned off
                // while the view rebinds and then turned back on. The view therefore sees the
                // activation as a fresh transition after the new wizard is bound.
                _wizard = value;

                // This is a bit of a hack, but otherwise the wizard keeps the last page from a previous edit
                bool? currentStepIsActiveStep = value?.SelectBitsStep?.IsActiveStep;
                if (currentStepIsActiveStep.GetValueOrDefault())
                {
                    value.SelectBitsStep.IsActiveStep = false;
                }

                OnPropertyChanged(nameof(Wizard));

                if (currentStepIsActiveStep.GetValueOrDefault())
                {
                    value.SelectBitsStep.IsActiveStep = true;
                }
            }
        }

        /// <summary>
        /// Gets the sorting index
        /// </summary>
        public long SortIndex
        {
            // Rows without a channel id sort with index -1.
            get
            {
                if (TraceChannelRow?.ChannelId is { } channelId)
                {
                    return channelId;
                }

                return -1;
            }
        }

        /// <summary>
        /// Gets the bit mask selection as binary string if row is a bit selection
        /// </summary>
        public string BitmaskSelectionBinaryString
        {
            // Returns null when no bits are selected. The template selector uses this to choose
            // the whole-signal layout.
            get
            {
                if (TraceChannelRow?.SelectedBitIndexes == null || !TraceChannelRow.SelectedBitIndexes.Any())
                {
                    return null;
                }

                // A signal that is not an IValueSignal passes a null definition, which gives an
                // empty string.
                return SelectedBitsDisplayHelper.GetObjectValueAsBitString(
                    (TraceChannelRow?.Signal as IValueSignal)?.DataTypeDefinition,
                    TraceChannelRow?.SelectedBitIndexes);
            }
        }

        /// <summary>
        /// Gets the bit mask selection as list of bit indexes and names if row is a bit selection
        /// </summary>
        public ObservableCollection<SelectedBitViewModel> SelectedBits
        {
            get => _selectedBits;
            private set
            {
                // A reference comparison, so assigning the same collection raises no notification.
                if (Equals(value, _selectedBits))
                {
                    return;
                }

                _selectedBits = value;
                OnPropertyChanged(nameof(SelectedBits));
            }
        }

        private ITraceConfigurationManager TraceConfigurationManager
        {
            get => _traceConfigurationManager;
            // The subscription is moved in the same way as for the row, and the forced refresh
            // recomputes the warnings for the new manager.
            set
            {
                if (_traceConfigurationManager != null)
                {
                    _traceConfigurationManager.PropertyChanged -= HandleTraceConfigurationManagerPropertyChanged;
                }

                _traceConfigurationManager = value;

                if (_traceConfigurationManager != null)
                {
                    _traceConfigurationManager.PropertyChanged += HandleTraceConfigurationManagerPropertyChanged;
                }

                // Fire the generic changed event manually to trigger an update
                HandleTraceConfigurationManagerPropertyChanged(value, new PropertyChangedEventArgs(string.Empty));
            }
        }

        /// <summary>
        /// Called when a property has changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void TraceChannelRowOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // An empty property name means a refresh of all properties, so each block below also
            // runs for the manual refresh from the setters.
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(ITraceChannelRow.Signal))
            {
                // Changes to the selected signal (re)enable the edit command when no signal is selected
                EditCommand?.InvalidateCanExecuteAsync();
                OnPropertyChanged(nameof(BitmaskSelectionBinaryString));
                UpdateSelectedBitViewModels();
            }

            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(ITraceChannelRow.SelectedBitIndexes))
            {
                OnPropertyChanged(nameof(BitmaskSelectionBinaryString));
                UpdateSelectedBitViewModels();
            }

            // Notify about changes in validation
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(ITraceChannelRow.HasWarnings))
            {
                OnPropertyChanged(nameof(HasWarnings));
            }

            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(ITraceChannelRow.WarningDescription))
            {
                // Trigger property changed for tool tip to update
                OnPropertyChanged(nameof(WarningToolTip));
            }
        }

        private void HandleTraceConfigurationManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change to AllowSafetySignals, or a full refresh, can affect the warnings
            // shown here.
            if (!string.IsNullOrEmpty(e.PropertyName) && e.PropertyName != nameof(TraceConfigurationManager.AllowSafetySignals))
            {
                return;
            }

            OnPropertyChanged(nameof(HasWarnings));

            // Trigger property changed for tool tip to update
            OnPropertyChanged(nameof(WarningToolTip));
        }

        /// <summary>
        /// Rebuilds the named bit list from the row's current signal and selected indexes.
        /// </summary>
        private void UpdateSelectedBitViewModels()
        {
            // The old entries are disposed and the collection is released before the new list is
            // built.
            if (SelectedBits != null)
            {
                foreach (var vm in SelectedBits)
                {
                    vm.Dispose();
                }

                SelectedBits.Clear();
                SelectedBits = null;
            }

            // When the signal is not an IValueSignal, SelectedBits stays null.
            if (!(TraceChannelRow?.Signal is IValueSignal signal))
            {
                return;
            }

            var paramBitDefs = signal.GetBitDefinitions()?.ToList();

            var bits = new List<SelectedBitViewModel>();

            // A row without selected indexes gets an empty collection rather than null.
            if (TraceChannelRow?.SelectedBitIndexes is { } selectedIndexes)
            {
                foreach (var bitIndex in selectedIndexes)
                {
                    // Matched by BitMaskBitOffset. When there is no matching definition or its
                    // name is empty, the fallback name "Bit n" is used.
                    var ppi = paramBitDefs?.FirstOrDefault(bd => bd.BitMaskBitOffset == bitIndex);

                    if (ppi != null && !string.IsNullOrEmpty(ppi.Name.Value))
                    {
                        bits.Add(new SelectedBitViewModel(signal.Address, bitIndex, $"{ppi.Name.Value}"));
                    }
                    else
                    {
                        bits.Add(new SelectedBitViewModel(signal.Address, bitIndex, $"Bit {bitIndex}"));
                    }
                }
            }

            // Sorted by index so the list order does not depend on the order in which bits were
            // selected.
            SelectedBits = new ObservableCollection<SelectedBitViewModel>(bits.OrderBy(x => x.BitIndex));
        }

        /// <summary>
        /// Disposes managed resources.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // Assigning null through the setters also detaches the event handlers from the row and
            // the manager.
            TraceChannelRow = null;
            TraceConfigurationManager = null;
        }
    }
}
