/*
 * Maps raw IO-Link process data frames onto per-item parameters, and builds write frames from
 * them. ProcessDataInstance creates one ProcessDataItem per in and out definition, sorted by bit
 * offset. It sizes each direction in whole bytes from the first definition's record bit length, or
 * else its data type bit count. UpdateData splits an incoming frame into in and out byte blocks
 * and reverses each block. UpdateItems then cuts each item's bits out by offset into its
 * CurrentParameter. GetWriteDataForOutputChannels goes the other way: it packs each out item's
 * prepared or current value into one bit image behind a two-byte header.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.Plugin.IOLink.Interfaces.ProcessData;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.Plugin.IOLink.Logic.ProcessData
{
    /// <summary>
    /// Holds one device's process data layout and its latest byte images. The item lists are fixed
    /// at construction, while InBytes and OutBytes change with each accepted frame and raise
    /// property change notifications.
    /// </summary>
    public class ProcessDataInstance : ObservableBase, IProcessDataInstance
    {
        private byte[] _inBytes;
        private byte[] _outBytes;

        public ProcessDataInstance(IProcessDataDefinition processDataDefinition, IUnitConverter unitConverter, Guid dataModelId)
        {
            ProcessDataDefinition = processDataDefinition;
            // Items are ordered by BitOffset because UpdateItems and GetWriteDataForOutputChannels
            // take each item's width as the gap to the next item's offset. A null definition or
            // definition list leaves the list null, which HasInData and HasOutData report as
            // false.
            InProcessDataItems = processDataDefinition?.ProcessDataInDefinitions?.Select(x => new ProcessDataItem(x, unitConverter, dataModelId, false)).OrderBy(x => x.BitOffset).ToList();
            OutProcessDataItems = processDataDefinition?.ProcessDataOutDefinitions?.Select(x => new ProcessDataItem(x, unitConverter, dataModelId, true)).OrderBy(x => x.BitOffset).ToList();
            // Only the first in definition is consulted: its RecordBitLengthDefinitionAttribute
            // bit length, otherwise its data type bit count, otherwise 0. For example, a 12-bit
            // record gives 2 bytes.
            InByteCount = ComputeByteCount(processDataDefinition?.ProcessDataInDefinitions?.FirstOrDefault()?.AdditionalPropertyDefinitionAttributes?.OfType<RecordBitLengthDefinitionAttribute>().FirstOrDefault()?.BitLength
                                           ?? processDataDefinition?.ProcessDataInDefinitions?.FirstOrDefault()?.DataTypeDefinition.BitCount ?? default(uint));
            OutByteCount = ComputeByteCount(processDataDefinition?.ProcessDataOutDefinitions?.FirstOrDefault()?.AdditionalPropertyDefinitionAttributes?.OfType<RecordBitLengthDefinitionAttribute>().FirstOrDefault()?.BitLength
                                           ?? processDataDefinition?.ProcessDataOutDefinitions?.FirstOrDefault()?.DataTypeDefinition.BitCount ?? default(uint));
            IsUpdateDisabled = false;
        }

        public IProcessDataDefinition ProcessDataDefinition { get; }
        public uint InByteCount { get; }
        public uint OutByteCount { get; }

        public byte[] InBytes
        {
            get => _inBytes;
            set
            {
                // object.Equals on arrays compares references, so assigning a new array with
                // identical contents still replaces the field and raises the notification.
                if (Equals(value, _inBytes))
                {
                    return;
                }
                _inBytes = value;
                OnPropertyChanged(nameof(InBytes));
            }
        }

        public byte[] OutBytes
        {
            get => _outBytes;
            set
            {
                if (Equals(value, _outBytes))
                {
                    return;
                }
                _outBytes = value;
                OnPropertyChanged(nameof(OutBytes));
            }
        }

        public IReadOnlyList<IProcessDataItem> InProcessDataItems { get; }
        public IReadOnlyList<IProcessDataItem> OutProcessDataItems { get; }
        public bool HasInData => InProcessDataItems?.Any() ?? false;
        public bool HasOutData => OutProcessDataItems?.Any() ?? false;
        public bool IsUpdateDisabled { get; set; }

        public void UpdateData(byte[] data)
        {
            // While IsUpdateDisabled is set, frames are dropped entirely. Otherwise only non-empty
            // extracted blocks overwrite InBytes or OutBytes and refresh items, so a frame whose
            // in block is flagged absent keeps the previous in values.
            if (IsUpdateDisabled)
            {
                return;
            }
            // the data read from device is structured as fallows:
            // first byte is the length of all of the data (resp. the index of the following byte)
            // second byte is control code information, which indicates if there is input data and output data available
            // afterwards the corresponding bytes follow and the same applies one more time -> first in data then out data
            // the byte at index zero reads as follows for the length: 
            //    - bytes active (one byte) +2 (for the control code and the length byte itself) 
            //    - active byte (the length of the in byte array which represents all the registered data from PD in)
            //    - active byte (the length of the out byte array which represents all the registered data from PD out)
            byte[] inBytesArray = null;
            byte[] outBytesArray = null;

            if (HasInData && HasOutData)
            {
                // A BitArray built from one byte puts that byte's least significant bit at index
                // 0, so controlCode[0] is the lowest bit of the control byte.
                BitArray controlCode = new BitArray(new[] {data[1]});
                if (controlCode[0])
                {
                    // data[0] also counts the length byte and the control byte, hence minus 2.
                    // Example: data = [4, 0x01, A, B, 3, C, D] gives inByteCount 2 and
                    // inBytesArray [B, A].
                    int inByteCount = data[0] - 2;
                    // Reversing puts the last transmitted byte at index 0, so bit offset 0 refers
                    // to the lowest bit of the final byte.
                    inBytesArray = data.Skip(2).Take(inByteCount).Reverse().ToArray();
                }

                // data[0] is also the index of the out block's own length byte. In the example
                // above, data[4] = 3 gives one out byte, taken from index 6 as [D].
                int outByteCount = data[data[0]] - 2;
                outBytesArray = data.Skip(data[0] + 2).Take(outByteCount).Reverse().ToArray();
            }
            else if (HasInData)
            {
                BitArray controlCode = new BitArray(new[] {data[1]});
                if (controlCode[0])
                {
                    int inByteCount = data[0] - 2;
                    inBytesArray = data.Skip(2).Take(inByteCount).Reverse().ToArray();
                }
            }
            else if (HasOutData)
            {
                // With only out data, the frame still starts with a two-byte block, which is
                // dropped so that the out block's length byte sits at index 0. Its presence is
                // then signalled by bit 1 of its control byte rather than bit 0.
                data = data.Skip(2).ToArray();
                BitArray controlCode = new BitArray(new[] {data[1]});
                if (controlCode[1])
                {
                    int outByteCount = data[0] - 2;
                    outBytesArray = data.Skip(2).Take(outByteCount).Reverse().ToArray();
                }
            }

            if (inBytesArray != null && inBytesArray.Any())
            {
                InBytes = inBytesArray;
                // Items are sliced using the byte count derived from the definitions, not the
                // length actually received.
                UpdateItems(inBytesArray, InProcessDataItems, InByteCount);
            }

            if (outBytesArray != null && outBytesArray.Any())
            {
                OutBytes = outBytesArray;
                UpdateItems(outBytesArray, OutProcessDataItems, OutByteCount);
            }
        }

        public byte[] GetWriteProcessData(byte[] processDataToWrite)
        {
            // Puts the GetFinalBytes header in front and appends the caller's bytes in reverse
            // order, mirroring the reversal applied when frames are read.
            var result = GetFinalBytes();
            result.AddRange(processDataToWrite.Reverse());
            return result.ToArray();
        }

        private List<byte> GetFinalBytes()
        {
            // Header of every write frame: the out byte count plus 2 for these two header bytes,
            // then 0x03. The (byte) cast truncates when OutByteCount exceeds 253.
            return new List<byte> {(byte) (OutByteCount + 2), 0x03};
        }

        public byte[] GetWriteDataForOutputChannels()
        {
            // Accumulates every out item into one image of OutByteCount bytes. Each item's
            // prepared text is cleared afterwards, so later calls fall back to CurrentParameter
            // unless new text is entered.
            var outputByteValues = new BitArray((int)OutByteCount * 8);
            for (int i = 0; i < OutProcessDataItems.Count; i++)
            {
                var processDataItem = OutProcessDataItems[i];
                var nextProcessDataItem = (IProcessDataItem)null;
                uint dataOffsetToUpdate = processDataItem.BitOffset;

                if (i < OutProcessDataItems.Count - 1)
                {
                    nextProcessDataItem = OutProcessDataItems[i + 1];
                }

                // An item's width runs to the next item's offset, or to the end of the out bytes
                // for the last item. Example: 2 out bytes with items at offsets 0 and 4 give
                // widths 4 and 12.
                long processValueLength = ((int)OutByteCount * 8) - dataOffsetToUpdate;

                if (nextProcessDataItem != null)
                {
                    processValueLength = nextProcessDataItem.BitOffset - dataOffsetToUpdate;
                }

                var bitMask = outputByteValues.CreateFittingBitMask((int)dataOffsetToUpdate, (int)processValueLength);
                byte[] outputByteArray;
                // Blank prepared text means no pending value for this item, so its current value
                // is written back. When there is no current value either, an all-zero image of
                // OutByteCount bytes is used.
                if (string.IsNullOrWhiteSpace(processDataItem.PreparedParameter.BindableValueText))
                {
                    if (processDataItem.CurrentParameter.GetAs<byte[]>() == null)
                    {
                        outputByteArray = new BitArray((int)OutByteCount * 8).ToByteArray();
                    }
                    else
                    {
                        outputByteArray = processDataItem.CurrentParameter.GetAs<byte[]>().ToArray()
                            .ResizeArray(OutByteCount);
                    }
                }
                else
                {
                    outputByteArray = processDataItem.PreparedParameter.GetAs<byte[]>().ToArray()
                        .ResizeArray(OutByteCount);
                }
                // BitArray.And and Or throw when lengths differ, so every value array must span
                // OutByteCount bytes to match the mask and outputByteValues.
                var processDataBitArray = new BitArray(outputByteArray);
                // Moving the value up to its offset and masking it to its width keeps it from
                // overwriting neighbouring items once it is ORed into the accumulated image.
                processDataBitArray.ShiftLeft((int)dataOffsetToUpdate);

                processDataBitArray.And(bitMask);

                outputByteValues.Or(processDataBitArray);
                processDataItem.PreparedParameter.BindableValueText = string.Empty;
                // Always update to default values so the SMI has no empty value. 
                processDataItem.PreparedParameter.ApplyBindableValueTextToValue();
            }

            var processData = GetFinalBytes();
            // The bit image is reversed back into transmission order behind the header.
            processData.AddRange(outputByteValues.ToByteArray().Reverse());
            return processData.ToArray();
        }

        /// <summary>
        /// Splits received bytes into per-item values: each item's bits are masked out, moved down
        /// to bit 0 and stored in its CurrentParameter as a byte array.
        /// </summary>
        private void UpdateItems(byte[] data, IReadOnlyList<IProcessDataItem> processDataItems, uint dataByteCount)
        {
            for (var i = 0; i < processDataItems.Count; i++)
            {
                // BitArray.And modifies the array it is called on, so each item needs a fresh copy
                // of data.
                var processValue = new BitArray(data.ToArray());
                var processDataItem = processDataItems[i];
                IProcessDataItem nextProcessDataItem = null;
                if (i < processDataItems.Count - 1)
                {
                    nextProcessDataItem = processDataItems[i + 1];
                }

                var dataOffsetToUpdate = processDataItem.BitOffset;
                var nextDataOffsetToUpdate = nextProcessDataItem?.BitOffset ?? 0;
                var processValueLength = dataByteCount * 8 - dataOffsetToUpdate;

                // A following offset of 0 counts as having no next item, so the width then runs to
                // the end of dataByteCount bytes. Example: 2 bytes with items at offsets 0 and 8
                // give widths 8 and 8.
                if (nextDataOffsetToUpdate != 0)
                {
                    processValueLength = nextDataOffsetToUpdate - dataOffsetToUpdate;
                }

                var bitArray = processValue.CreateFittingBitMask((int)dataOffsetToUpdate, (int)processValueLength);
                var finalValue = processValue.And(bitArray).ShiftRight((int)dataOffsetToUpdate).ToByteArray();
                processDataItem.CurrentParameter.SetAs(finalValue);
            }
        }

        /// <summary>
        /// This method computes the min amount of bytes for the data given.
        /// The number of bits is read and divided by eight to get the min amount of bytes.
        /// If a remainder is left another byte is added.
        /// </summary>
        private static uint ComputeByteCount(uint processDataByteCount)
        {
            // Rounds up: 12 bits give 12 / 8 + 1 = 2 bytes, 16 bits give 2, and 0 gives 0.
            if (processDataByteCount % 8 != 0)
            {
                processDataByteCount = (processDataByteCount / 8) + 1;
            }
            else
            {
                processDataByteCount /= 8;
            }

            return processDataByteCount;
        }
    }

    /// <summary>
    /// Wraps one item definition with two parameters. CurrentParameter receives values sliced from
    /// device frames, and PreparedParameter holds text entered for writing, starting out with empty
    /// text applied.
    /// </summary>
    public class ProcessDataItem : ObservableBase, IProcessDataItem
    {
        public ProcessDataItem(IProcessDataItemDefinition processDataItemDefinition, IUnitConverter unitConverter, Guid dataModelId, bool isForcable)
        {
            ProcessDataItemDefinition = processDataItemDefinition;

            CurrentParameter = ProcessDataParameterFactory.Create(processDataItemDefinition, unitConverter, dataModelId, false, isForcable, false);
            PreparedParameter = ProcessDataParameterFactory.Create(processDataItemDefinition, unitConverter, dataModelId, true, isForcable, true);
            PreparedParameter.BindableValueText = string.Empty;
            PreparedParameter.ApplyBindableValueTextToValue();
        }

        public IProcessDataItemDefinition ProcessDataItemDefinition { get;  }
        public IDataTypeDefinition DataTypeDefinition => ProcessDataItemDefinition?.DataTypeDefinition;
        public ITransientProcessDataParameter CurrentParameter { get; }
        public ITransientProcessDataParameter PreparedParameter { get; }

        /// <summary>
        /// Read anew from the definition's BitOffsetDefinitionAttribute on each access; it is 0
        /// when the attribute or definition is absent.
        /// </summary>
        public uint BitOffset => ProcessDataItemDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<BitOffsetDefinitionAttribute>().FirstOrDefault()?.BitOffset ?? 0;
    }
}
