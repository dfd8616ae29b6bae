using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Zallevia.Firmware.Adapter.FFWP
{
    /// <summary>
    /// The Compatibility List Block contains a list defining for which Bulk Data modules the firmware may be extracted.
    /// </summary>
    public class CompatibilityList
    {
        /// <summary>
        /// Specifies the layout of the Compatibility List
        /// </summary>
        public ushort ListFormatIdentifier { get; set; }

        /// <summary>
        /// Number of entries in the Compatibility List
        /// </summary>
        public ushort EntryCnt { get; set; }

        /// <summary>
        /// Size in bytes of the Compatibility List
        /// </summary>
        public uint EntryLength { get; set; }

        /// <summary>
        /// Compatibility List Entries
        /// </summary>
        public List<CompatibilityEntry> Entries { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CompatibilityList"/> class.
        /// </summary>
        /// <param name="input">The input stream.</param>
        public CompatibilityList(Stream input)
        {

            // The start position is kept so every size check measures bytes consumed against
            // EntryLength, which counts the 8-byte list header as well.
            long startPosition = input.Position;
            Entries = new List<CompatibilityEntry>();
            ListFormatIdentifier = StreamHelpers.GetUShortFromStream(input);
            EntryCnt = StreamHelpers.GetUShortFromStream(input);
            EntryLength = StreamHelpers.GetUIntFromStream(input);

            do
            {
                // More than 8 bytes left means another entry can be read; a stream with
                // EntryLength of 8 or less reads no entries at all.
                if ((EntryLength - (input.Position - startPosition)) > 8)
                {
                    CompatibilityEntry entry = new CompatibilityEntry(input);
                    Entries.Add(entry);
                }
                else if ((EntryLength - (input.Position - startPosition)) > 3)
                {
                    throw new Exception("Remaining header size is to big for padding and too small for TLV");
                }
            } while ((EntryLength - (input.Position - startPosition)) > 3);

            // Negative when the last entry's Length ran past the list end, for example EntryLength
            // 20 with a 16-byte entry leaves -4.
            long remaining = EntryLength - (input.Position - startPosition);
            if (remaining < 0)
            {
                throw new Exception("Compatibility list entries exceed the size of the compatibility list");
            }

            //set position behind the compatibility list, ignoring the padding
            input.Position += remaining;

        }
    }

    /// <summary>
    /// One entry in the Compatibility List
    /// </summary>
    public class CompatibilityEntry
    {
        /// <summary>
        /// Length in bytes of the Compatibility List Entry
        /// </summary>
        public ushort Length { get; set; }

        /// <summary>
        /// Product ID of the BulkData module the firmware may run. Default value shall be zero.
        /// </summary>
        public uint ModuleCode { get; set; }

        /// <summary>
        /// Minimum required hardware revision required to run the firmware image. 
        /// Default value shall be zero.
        /// </summary>
        public ushort HwRev { get; set; }

        /// <summary>
        /// Additional information like an identifier of the resource or part that identifies 
        /// the BulkData resource that the firmware image may run on. Additional Info sections 
        /// may be included multiple times using different product codes of the same parent class 
        /// defining multiple products on which this firmware may run.
        /// </summary>
        public string AdditionalInfo { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CompatibilityEntry"/> class.
        /// </summary>
        /// <param name="input">The input stream</param>
       public CompatibilityEntry(Stream input)
        {

            Length = StreamHelpers.GetUShortFromStream(input);
            // Ten bytes cover Length, ModuleCode, HwRev and the padding, so a smaller value would
            // give a negative info length.
            if (Length < 10)
            {
                throw new Exception("Compatibility entry length is too small for the entry header");
            }
            ModuleCode = StreamHelpers.GetUIntFromStream(input);
            HwRev = StreamHelpers.GetUShortFromStream(input);
            input.Position += 2; //skip 2 byte padding
            // The info string fills the rest of the entry, for example a Length of 16 leaves 6
            // ASCII bytes.
            AdditionalInfo = StreamHelpers.GetStringFromStream(input, Length - 10u, Encoding.ASCII);
        }
    }
}
