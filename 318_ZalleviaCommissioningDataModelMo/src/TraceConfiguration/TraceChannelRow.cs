/*
 * Models one trace channel as a row that raises property-change notifications, so bound views can
 * refresh. It holds a signal, plus the data model and address string taken from that signal, and
 * the selected bit indexes. It also holds display state (checked, color, comment) and flags set
 * from outside about priority definitions, conflicts and safety-signal limits. The warning
 * properties are computed from the signal and the too-many-safety flag, so each setter that can
 * change them also notifies HasWarnings and WarningDescription. Assigning Signal overwrites
 * AddressString and DataModel, so any value that must win has to be assigned after it.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Localization.Localization;
using Zallevia.Commissioning.DataModel.Modules.Extensions;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;
using Zallevia.ProductDefinition.Interfaces;

namespace Zallevia.Commissioning.DataModel.Modules.TraceConfiguration
{
    public class TraceChannelRow : ObservableBase, ITraceChannelRow
    {
        private uint _channelId;
        private Color _color;
        private string _comment;
        private ISignal _signal;
        private bool _isChecked;
        private bool _isOnlyInHighestPriorityDefinition;
        private bool _isNotInHighestPriorityDefinition;
        private bool _allowSafetySignals;
        private bool _hasTooManySafetySignals;
        private ushort _maxAllowedSafetySignalCount;
        private string _addressString;
        private IDataModel _dataModel;
        private bool _hasConflict;
        /// <summary>
        /// Holds whatever was last assigned; the constructors and SetSignalAndFallbackAddress store
        /// a ToList copy, so later changes to the caller's sequence do not reach the row.
        /// </summary>
        private IEnumerable<byte> _selectedBitIndexes;

        /// <summary>
        /// The Signal setter fills AddressString and DataModel from the signal; with a null signal
        /// both stay null. A null selectedBitIndexes stays null rather than becoming empty.
        /// </summary>
        public TraceChannelRow(uint channelId, bool isChecked, ISignal signal, IEnumerable<byte> selectedBitIndexes)
        {
            IsChecked = isChecked;
            ChannelId = channelId;
            Signal = signal;
            SelectedBitIndexes = selectedBitIndexes?.ToList();
            ColorObject = new Color();
        }

        /// <summary>
        /// The signal is looked up by address in the manager's signal group tree, and Item2 of the
        /// returned tuple is the signal. DataModel and AddressString are assigned after Signal, so
        /// the caller's values replace whatever the Signal setter derived. They also survive when
        /// the lookup finds no signal.
        /// </summary>
        public TraceChannelRow(ITraceConfigurationManager traceConfigurationManager, uint channelId, bool isChecked, IDataModel dataModel, string addressString, IEnumerable<byte> selectedBitIndexes)
        {
            var signalTuple = traceConfigurationManager.GetSignalGroupTree().FindSignal(dataModel, addressString);
            var signal = signalTuple.Item2;

            IsChecked = isChecked;
            ChannelId = channelId;
            Signal = signal;
            DataModel = dataModel;
            AddressString = addressString;
            SelectedBitIndexes = selectedBitIndexes?.ToList();
            ColorObject = new Color();
        }

        /// <summary>
        /// A missing signal counts as non-safety.
        /// </summary>
        public bool IsSafety => Signal?.IsSafety ?? false;

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this is true when the signal is missing, or when
        /// the too-many flag is set and the signal is a safety signal; the flag alone with a
        /// non-safety signal gives false.
        /// </summary>
        public bool HasWarnings => Signal == null || HasTooManySafetySignals && Signal.IsSafety;

        public ushort MaxAllowedSafetySignalCount
        {
            get => _maxAllowedSafetySignalCount;
            set
            {
                if (value == _maxAllowedSafetySignalCount)
                {
                    return;
                }

                _maxAllowedSafetySignalCount = value;
                OnPropertyChanged(nameof(MaxAllowedSafetySignalCount));
                // WarningDescription embeds this count in its text, so bound views must re-read it
                // when the count changes.
                OnPropertyChanged(nameof(HasWarnings));
                OnPropertyChanged(nameof(WarningDescription));
            }
        }

        public string WarningDescription
        {
            get
            {
                if (Signal == null)
                {
                    // The unknown-signal text takes precedence over the safety-limit text,
                    // matching the order of the checks in HasWarnings.
                    return LocalizedTexts.TraceChannelRowTraceChannelUnknownDescription;
                }

                if (HasTooManySafetySignals && Signal.IsSafety)
                {
                    // The count fills the placeholder in the localized text; with a limit of 4,
                    // the message reports 4.
                    return string.Format(LocalizedTexts.TraceChannelRowTooManySafetyParametersDescription,
                        MaxAllowedSafetySignalCount);
                }

                // Null exactly when HasWarnings is false, since both test the same two conditions.
                return null;
            }
        }

        public bool AllowSafetySignals
        {
            get => _allowSafetySignals;
            set
            {
                if (value == _allowSafetySignals)
                {
                    return;
                }

                _allowSafetySignals = value;
                OnPropertyChanged(nameof(AllowSafetySignals));
                OnPropertyChanged(nameof(HasWarnings));
                OnPropertyChanged(nameof(WarningDescription));
            }
        }

        public bool HasTooManySafetySignals
        {
            get => _hasTooManySafetySignals;
            set
            {
                if (value == _hasTooManySafetySignals)
                {
                    return;
                }

                _hasTooManySafetySignals = value;
                OnPropertyChanged(nameof(HasTooManySafetySignals));
                OnPropertyChanged(nameof(HasWarnings));
                OnPropertyChanged(nameof(WarningDescription));
            }
        }

        public uint ChannelId
        {
            get => _channelId;

            set
            {
                if (value == _channelId)
                {
                    return;
                }

                _channelId = value;
                OnPropertyChanged(nameof(ChannelId));
            }
        }

        public string AddressString
        {
            get => _addressString;

            // Private, so the address changes only through the Signal setter, the constructors and
            // SetSignalAndFallbackAddress.
            private set
            {
                if (value == _addressString)
                {
                    return;
                }

                _addressString = value;
                OnPropertyChanged(nameof(AddressString));
            }
        }

        public IEnumerable<byte> SelectedBitIndexes
        {
            get => _selectedBitIndexes;

            set
            {
                // Object.Equals defers to the sequence's own equality; for a List<byte> that
                // compares references, so a new list with the same bytes still replaces the stored
                // one and raises a notification.
                if (Equals(value, _selectedBitIndexes))
                {
                    return;
                }

                _selectedBitIndexes = value;
                OnPropertyChanged(nameof(SelectedBitIndexes));
            }
        }

        public IDataModel DataModel
        {
            get => _dataModel;

            private set
            {
                if (Equals(value, _dataModel))
                {
                    return;
                }

                _dataModel = value;
                OnPropertyChanged(nameof(DataModel));
            }
        }

        public ISignal Signal
        {
            get => _signal;

            set
            {
                // Equals uses the signal's own equality; if it reports equal, the early return
                // also skips refreshing AddressString and DataModel.
                if (Equals(value, _signal))
                {
                    return;
                }

                _signal = value;
                // The null-conditional chain gives a null AddressString for a null signal or a
                // signal without an address, discarding any address set earlier.
                AddressString = value?.Address?.ToString();
                DataModel = value?.DataModel;
                OnPropertyChanged(nameof(Signal));
                // The notifications are raised after the derived fields are updated, so listeners
                // reading Signal, AddressString or DataModel see a consistent state.
                OnPropertyChanged(nameof(IsSafety));
                OnPropertyChanged(nameof(HasWarnings));
                OnPropertyChanged(nameof(WarningDescription));
            }
        }

        public bool IsChecked
        {
            get => _isChecked;

            set
            {
                if (value == _isChecked)
                {
                    return;
                }

                _isChecked = value;
                OnPropertyChanged(nameof(IsChecked));
            }
        }

        public string Comment
        {
            get => _comment;

            set
            {
                if (value == _comment)
                {
                    return;
                }

                _comment = value;
                OnPropertyChanged(nameof(Comment));
            }
        }

        public Color ColorObject
        {
            get => _color;

            set
            {
                if (value == _color)
                {
                    return;
                }

                _color = value;
                OnPropertyChanged(nameof(ColorObject));
            }
        }

        public bool IsNotInHighestPriorityDefinition
        {
            get => _isNotInHighestPriorityDefinition;

            set
            {
                if (value == _isNotInHighestPriorityDefinition)
                {
                    return;
                }

                _isNotInHighestPriorityDefinition = value;
                OnPropertyChanged(nameof(IsNotInHighestPriorityDefinition));
            }
        }

        public bool IsOnlyInHighestPriorityDefinition
        {
            get => _isOnlyInHighestPriorityDefinition;

            set
            {
                if (value == _isOnlyInHighestPriorityDefinition)
                {
                    return;
                }

                _isOnlyInHighestPriorityDefinition = value;
                OnPropertyChanged(nameof(IsOnlyInHighestPriorityDefinition));
            }
        }

        public bool HasConflict
        {
            get => _hasConflict;

            set
            {
                if (value == _hasConflict)
                {
                    return;
                }

                _hasConflict = value;
                OnPropertyChanged(nameof(HasConflict));
            }
        }

        /// <summary>
        /// Set the signal and fallback address usage
        /// </summary>
        /// <param name="signal">Signal to be set.</param>
        /// <param name="selectedBitIndexes">Selected bits to be parsed by signal.</param>
        /// <param name="fallbackAddressString">Address to use, when signal is null.</param>
        /// <param name="fallbackDataModel">Datamodel to use, when signal is null.</param>
        public void SetSignalAndFallbackAddress(ISignal signal, IEnumerable<byte> selectedBitIndexes, string fallbackAddressString, IDataModel fallbackDataModel)
        {
            // The setter first copies the address and data model from the signal; the branches
            // below then fill any gaps with the fallbacks. If the signal equals the current one,
            // the setter returns early, but the branches still reassign both values.
            Signal = signal;

            // With no signal, the row keeps the fallback address, so it can still show and persist
            // what it refers to; HasWarnings is then true.
            if (Signal == null)
            {
                DataModel = fallbackDataModel;
                AddressString = fallbackAddressString;
            }
            else
            {
                // Each value falls back separately: a signal with a data model but a null Address
                // keeps its data model and takes fallbackAddressString.
                DataModel = Signal.DataModel ?? fallbackDataModel;
                AddressString = Signal.Address?.ToString() ?? fallbackAddressString;
            }

            // A copy is stored, so this is a new list even when the bytes match, and it always
            // raises a notification unless both are null.
            SelectedBitIndexes = selectedBitIndexes?.ToList();
        }
    }
}
