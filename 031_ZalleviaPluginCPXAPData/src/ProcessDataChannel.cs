/*
 * Holds the input and output bytes of one process data channel. UpdateProcessData cuts them out of
 * the module's full input and output byte arrays, using the bit offset and bit count from the
 * channel definition. An optional forced value can replace the output bytes: GetEffectiveValueOut
 * returns it only while forcing is allowed and a non-empty forced value is set. Setters raise
 * property change notifications only when the byte content really changes. The text properties
 * turn whichever bytes apply into display text, using the channel data type and Factor.
 */
using System;
using System.Collections;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.DataModel.Helpers;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.ProcessData;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;

namespace Zallevia.Plugin.CPX_AP.Data
{
    public class ProcessDataChannel : ObservableBase, IProcessDataChannel
    {
        private byte[] _valueBytesIn;
        private byte[] _valueBytesOut;
        /// <summary>
        /// Null or an empty array both mean not forced, because IsForced requires at least one
        /// byte.
        /// </summary>
        private byte[] _forceValueBytes;

        /// <summary>
        /// Passed to ValueConverter with the bytes for both the input and the output text. The
        /// default of 1 leaves the scale unchanged.
        /// </summary>
        public float Factor { get; set; } = 1;

        public ProcessDataChannel(IChannelDefinition channelDefinition, bool isForcingAllowed = true)
        {
            ChannelDefinition = channelDefinition;
            IsForcingAllowed = isForcingAllowed;
        }

        public IChannelDefinition ChannelDefinition { get; }

        /// <summary>
        /// Whether _forceValueBytes has been set to a value different from null or byte[0]
        /// </summary>
        public bool IsForced => _forceValueBytes != null && _forceValueBytes.Any();


        /// <summary>
        /// Whether this channel is readonly and needs to have forcing disabled, e.g. for Evaluation of BootSlaves output channels
        /// </summary>
        public bool IsForcingAllowed { get; }

        /// <summary>
        /// Returns the forced value if set - otherwise null
        /// </summary>
        public byte[] ForcedValue => _forceValueBytes;

        /// <summary>
        /// Returns the output value text for output channels - otherwise the input value text.
        /// </summary>
        public string BindableValueText =>
            ChannelDefinition.Direction == ChannelDirection.Out
                ? BindableValueOutText
                : BindableValueInText;

        public string BindableValueInText =>
            ValueConverter.ConvertValueBytes(ValueIn, ChannelDefinition.ChannelDataType.Type, Factor);

        public string BindableValueOutText =>
            ValueConverter.ConvertValueBytes(GetEffectiveValueOut(), ChannelDefinition.ChannelDataType.Type, Factor);

        public TTarget GetValueInAs<TTarget>()
        {
            return Calculator.ConvertTo<byte[], TTarget>(ValueIn).Item1;
        }

        public byte[] GetEffectiveValueOut()
        {
            // Example: with forcing allowed, a forced value of {0x01} and ValueOut of {0x00}, the
            // result is {0x01}. After ClearForceValue, the same call returns {0x00}.
            return IsForcingAllowed && IsForced
                ? ForcedValue
                : ValueOut;
        }

        /// <summary>
        /// Sets the _forceValueBytes if forcing is allowed and the value differs from the current one
        /// </summary>
        public void SetForceValue(byte[] forceValueBytes)
        {
            // A new array with the same bytes as the stored one is ignored without notification.
            // An empty array is stored, but IsForced still reports false.
            if (!IsForcingAllowed
                || (_forceValueBytes != null && forceValueBytes != null && _forceValueBytes.SequenceEqual(forceValueBytes)))
            {
                return;
            }
            _forceValueBytes = forceValueBytes;
            OnPropertyChanged(nameof(ForcedValue));
            OnPropertyChanged(nameof(IsForced));
        }

        /// <summary>
        /// Removes ForcedValue(_forceValueBytes) so ValueOut is shown again
        /// </summary>
        public void ClearForceValue()
        {
            // An unforced channel returns early, so clearing twice raises ForcedValue and IsForced
            // changes only once.
            if (!IsForced || !IsForcingAllowed)
            {
                return;
            }

            _forceValueBytes = null;
            OnPropertyChanged(nameof(ForcedValue));
            OnPropertyChanged(nameof(IsForced));
        }

        public byte[] ValueIn
        {
            get { return _valueBytesIn; }
            set
            {
                // The reference check covers both values being null. SequenceEqual catches a new
                // array with the same bytes, so unchanged input raises no PropertyChanged.
                if (value == _valueBytesIn
                    || (_valueBytesIn != null && value != null && _valueBytesIn.SequenceEqual(value)))
                {
                    return;
                }
                _valueBytesIn = value;
                OnPropertyChanged();
            }
        }

        public byte[] ValueOut
        {
            get { return _valueBytesOut; }
            // Only UpdateProcessData sets this value. ClearProcessData resets ValueIn alone, so
            // ValueOut keeps the last output bytes it received.
            private set
            {
                if (value == _valueBytesOut
                    || (_valueBytesOut != null && value != null && _valueBytesOut.SequenceEqual(value)))
                {
                    return;
                }
                _valueBytesOut = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        ///  Converts Incoming Data into ValueIn and ValueOut
        /// </summary>
        public void UpdateProcessData(IOData ioData)
        {
            // An InOut channel passes both checks, so it fills ValueIn from Inputs and ValueOut
            // from Outputs.
            if (ChannelDefinition.Direction == ChannelDirection.In
                || ChannelDefinition.Direction == ChannelDirection.InOut)
            {
                ValueIn = SliceOutSingleChannelData(ioData.Inputs);
            }

            if (ChannelDefinition.Direction == ChannelDirection.Out
                || ChannelDefinition.Direction == ChannelDirection.InOut)
            {
                ValueOut = SliceOutSingleChannelData(ioData.Outputs);
            }
        }

        private byte[] SliceOutSingleChannelData(byte[] allChannelData)
        {
            // A missing byte array yields null, and the property setters store that null.
            if (allChannelData == null)
            {
                return null;
            }

            // BitArray maps bit 0 of byte 0 to index 0. The offset and bit count count bits across
            // the whole array in that order, so offset 8 begins at bit 0 of byte 1.
            return BitArrayHelper.ConvertToBytes(
                BitArrayHelper.CopyBitArraySlice(new BitArray(allChannelData), GetBitOffset(), GetBits()));
        }

        public void ClearProcessData()
        {
            ValueIn = null;
        }

        /// <summary>
        /// Virtual, so a derived channel can supply its own offset in place of the one in the
        /// definition.
        /// </summary>
        protected virtual int GetBitOffset()
        {
            return (int)ChannelDefinition.GetBitOffset().Value;
        }

        /// <summary>
        /// Virtual, like GetBitOffset. The bit count sets how many bits are taken from the full
        /// array.
        /// </summary>
        protected virtual int GetBits()
        {
            return (int)ChannelDefinition.GetBits().Value;
        }
    }
}
