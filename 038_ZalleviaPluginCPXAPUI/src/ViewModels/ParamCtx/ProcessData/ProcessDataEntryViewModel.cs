/*
 * Wraps one process data channel for display and forcing. The constructor copies the channel's
 * name, data type, description and group name once, then subscribes to the channel's change
 * events. A change to the input, output or forced value refreshes the two text properties, and any
 * other channel property change is raised again under the same name. Text prepared for forcing is
 * kept here and turned into bits by the channel only when asked. Disposing removes the
 * subscription.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Plugin.CPX_AP.Data.Extensions;
using Channel = Zallevia.Plugin.CPX_AP.Interfaces.Data.IProcessDataChannel;
using Zallevia.Plugin.CPX_AP.UI.Helper;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Addresses;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.ParamCtx.ProcessData
{
    public class ProcessDataEntryViewModel : ObservableBase
    {
        private string _currentValueIn;
        private string _currentValueOut;
        private string _preparedValue;

        private ProcessDataFormat _processDataFormat;
        public ProcessDataFormat ProcessDataTableFormat
        {
            get => _processDataFormat;
            set
            {
                if (_processDataFormat == value)
                {
                    return;
                }
                _processDataFormat = value;
                OnPropertyChanged(nameof(ProcessDataTableFormat));
            }
        }
        public ProcessDataEntryViewModel(Channel processDataChannel)
        {
            Channel = processDataChannel ?? throw new ArgumentNullException(nameof(processDataChannel));
            DataType = Channel.ChannelDefinition.ChannelDataType.Name.Value;
            ChannelName = Channel.ChannelDefinition.Name.Value;
            Description = Channel.ChannelDefinition.Description.Value;

            // ChannelGroupName is set only when the component address is an
            // APDDChannelComponentAddress; for any other address type it stays null.
            if (Channel.ChannelDefinition.ComponentAddress is APDDChannelComponentAddress address)
            {
                ChannelGroupName = address.ChannelGroupName.Value;
            }

            // The factor is read from the channel, cast to int and written back to the channel
            // through the Factor setter.
            Factor = (int)Channel.Factor;
            // The text properties are filled before the handler is attached, so they hold the
            // current values even if the channel never raises an event.
            UpdateCurrentValue();
            Channel.PropertyChanged += OnProcessDataChannelPropertyChanged;
        }

        public Channel Channel { get; }

        public int Factor
        {
            get => (int)Channel.Factor;
            set => Channel.Factor = value;
        }

        public string ChannelName { get; }

        public string DataType { get; }

        public string Description { get; }

        public string ChannelGroupName { get; }

        public string CurrentValueIn
        {
            get => _currentValueIn;
            private set
            {
                // An unchanged text raises no notification, so repeated refreshes with the same
                // channel text do not update bindings.
                if (string.Equals(_currentValueIn, value))
                {
                    return;
                }
                _currentValueIn = value;
                OnPropertyChanged(nameof(CurrentValueIn));
            }
        }

        public string CurrentValueOut
        {
            get => _currentValueOut;
            private set
            {
                if (string.Equals(_currentValueOut, value))
                {
                    return;
                }
                _currentValueOut = value;
                OnPropertyChanged(nameof(CurrentValueOut));
            }
        }

        public string PreparedValue
        {
            get => _preparedValue;
            set
            {
                if (_preparedValue == value)
                {
                    return;
                }
                _preparedValue = value;
                OnPropertyChanged(nameof(PreparedValue));
            }
        }

        /// <summary>
        /// Whitespace-only text counts as nothing prepared. For example, "  " gives false, and
        /// GetPreparedValueBytes then returns null.
        /// </summary>
        public bool HasPreparedForceValue => !string.IsNullOrWhiteSpace(PreparedValue);

        /// <summary>
        /// After the channel clears its forced value, the texts are refreshed only when forcing is
        /// allowed. Because &amp;&amp; binds before ||, the refresh happens when the forced value
        /// is null, or when the input is non-null and differs byte for byte from the forced value.
        /// </summary>
        public void ClearForceValue()
        {
            Channel.ClearForceValue();

            if (Channel.IsForcingAllowed)
            {
                if (Channel.ForcedValue == null ||
                    Channel.ValueIn != null && !Channel.ForcedValue.SequenceEqual(Channel.ValueIn))
                {
                    UpdateCurrentValue();
                }
            }
        }

        private void UpdateCurrentValue()
        {
            CurrentValueIn = Channel.BindableValueInText;
            CurrentValueOut = Channel.BindableValueOutText;
        }

        /// <summary>
        /// Returns null when nothing is prepared; otherwise the channel parses the prepared text
        /// into a BitArray.
        /// </summary>
        public BitArray GetPreparedValueBytes()
        {
            if (!HasPreparedForceValue)
            {
                return null;
            }

            return Channel.ParsePreparedValueFromString(PreparedValue);
        }

        /// <summary>
        /// Value changes update the texts and stop there. Any other name, such as Factor, is raised
        /// on this view model under the same name so that bindings to its matching properties
        /// refresh.
        /// </summary>
        private void OnProcessDataChannelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Channel.ValueIn) ||
                e.PropertyName == nameof(Channel.ForcedValue) ||
                e.PropertyName == nameof(Channel.ValueOut))
            {
                UpdateCurrentValue();
                return;
            }

            OnPropertyChanged(e.PropertyName);
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            // Detaching the handler keeps the channel's event from holding a reference to this
            // view model after disposal.
            Channel.PropertyChanged -= OnProcessDataChannelPropertyChanged;
        }
    }
}
