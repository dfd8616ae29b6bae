/*
 * A fixed catalogue of assembly descriptors, each a static readonly instance with a numeric id,
 * display name, byte size, padding, direction, optional fixed Rockwell data type and global-status
 * flag. The constructors are private, so the static fields below are the only instances that can
 * exist. Values() finds them by reflection, so a newly added public static field of this type is
 * picked up without any other change. SizeBits is derived from Size on every read. The overload
 * that takes a data type chains into the base constructor and then sets DataType; entries built
 * without one keep DataType at the enum's default value.
 */
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Export.Rockwell;
using ChannelDefinition = Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Zallevia.Plugin.CPX_AP.Interfaces.AssemblyView
{
    public class AssemblyType
    {
        /// <summary>
        /// Runs the base constructor first to set the shared fields, then sets DataType, which the
        /// base constructor never touches.
        /// </summary>
        private AssemblyType(ushort id,
            string name,
            uint size,
            uint padding,
            ChannelDefinition.ChannelDirection channelDirection,
            RockwellDatatypesFixed dataType,
            bool hasGlobalStatus = false)
            : this(
                id,
                name,
                size,
                padding,
                channelDirection,
                hasGlobalStatus)
        {
            DataType = dataType;
        }

        /// <summary>
        /// Leaves DataType unset, so it holds the default value of RockwellDatatypesFixed. Entries
        /// that pass a bool as their sixth argument resolve to this overload.
        /// </summary>
        private AssemblyType(ushort id,
            string name,
            uint size,
            uint padding,
            ChannelDefinition.ChannelDirection channelDirection,
            bool hasGlobalStatus = false)
        {
            Id = id;
            Name = name;
            Size = size;
            Padding = padding;
            Direction = channelDirection;
            HasGlobalStatus = hasGlobalStatus;
        }

        public ushort Id { get; }

        public string Name { get; }

        /// <summary>
        ///     Size in Bytes
        /// </summary>
        public uint Size { get; }

        /// <summary>
        ///     Size in Bits
        /// </summary>
        public uint SizeBits
        {
            get
            {
                // Sizes 0 and 255 are reported as 0xFFFF (65535) instead of being multiplied. For
                // example, Size 16 gives 128 bits, Size 496 gives 3968 bits, and Size 0 gives
                // 65535.
                const ushort invalidSize = 0xFFFF;
                return Size != 0 && Size != 255 ? Size * 8 : invalidSize;
            }
        }

        /// <summary>
        ///     Padding in Bytes (header size)
        /// </summary>
        public uint Padding { get; }

        public ChannelDefinition.ChannelDirection Direction { get; }

        public RockwellDatatypesFixed DataType { get; }

        public bool HasGlobalStatus { get; }

        public override string ToString()
        {
            // For example, the first entry prints as "100 - Input Exact SINT".
            return $"{Id} - {Name}";
        }

        public static List<AssemblyType> Values()
        {
            // Reads every public static field and keeps only those typed AssemblyType.
            // GetValue(null) works because the fields are static. A new list is built on every
            // call, so callers may change it freely.
            return new List<FieldInfo>(typeof(AssemblyType).GetFields(BindingFlags.Public | BindingFlags.Static))
                .Where(f => f.FieldType == typeof(AssemblyType))
                .Select(f => (AssemblyType)f.GetValue(null))
                .ToList();
        }

        /// <summary>
        /// Every Exact entry has Size 0, so its SizeBits is 0xFFFF. Its DataType stays at the
        /// default because no data type is passed.
        /// </summary>
        public static readonly AssemblyType InputExactSINT =
            new AssemblyType(100, "Input Exact SINT", 0, 1, ChannelDefinition.ChannelDirection.In);

        public static readonly AssemblyType OutputExactSINT =
            new AssemblyType(101, "Output Exact SINT", 0, 1, ChannelDefinition.ChannelDirection.Out);

        public static readonly AssemblyType InputExactINT =
            new AssemblyType(102, "Input Exact INT", 0, 2, ChannelDefinition.ChannelDirection.In);

        public static readonly AssemblyType OutputExactINT =
            new AssemblyType(103, "Output Exact INT", 0, 2, ChannelDefinition.ChannelDirection.Out);

        public static readonly AssemblyType InputExactDINT =
            new AssemblyType(104, "Input Exact DINT", 0, 4, ChannelDefinition.ChannelDirection.In);

        public static readonly AssemblyType OutputExactDINT =
            new AssemblyType(105, "Output Exact DINT", 0, 4, ChannelDefinition.ChannelDirection.Out);

        /// <summary>
        /// Fixed entries pass a data type, so they use the chaining constructor. For example, 16
        /// bytes gives SizeBits 128.
        /// </summary>
        public static readonly AssemblyType InputFixedSINT16 = new AssemblyType(110,
            "Input Fixed SINT 16 Bytes", 16, 1, ChannelDefinition.ChannelDirection.In,
            RockwellDatatypesFixed.SINT);

        public static readonly AssemblyType OutputFixedSINT16 = new AssemblyType(111,
            "Output Fixed SINT 16 Bytes", 16, 1, ChannelDefinition.ChannelDirection.Out,
            RockwellDatatypesFixed.SINT);

        public static readonly AssemblyType InputFixedSINT32 = new AssemblyType(112,
            "Input Fixed SINT 32 Bytes", 32, 1, ChannelDefinition.ChannelDirection.In, RockwellDatatypesFixed.SINT);

        public static readonly AssemblyType OutputFixedSINT32 = new AssemblyType(113,
            "Output Fixed SINT 32 Bytes", 32, 1, ChannelDefinition.ChannelDirection.Out,
            RockwellDatatypesFixed.SINT);

        public static readonly AssemblyType InputFixedSINT64 = new AssemblyType(114,
            "Input Fixed SINT 64 Bytes", 64, 1, ChannelDefinition.ChannelDirection.In, RockwellDatatypesFixed.SINT);

        public static readonly AssemblyType OutputFixedSINT64 = new AssemblyType(115,
            "Output Fixed SINT 64 Bytes", 64, 1, ChannelDefinition.ChannelDirection.Out,
            RockwellDatatypesFixed.SINT);

        public static readonly AssemblyType InputFixedDINT64 = new AssemblyType(120,
            "Input Fixed DINT 64 Bytes", 64, 4, ChannelDefinition.ChannelDirection.In, RockwellDatatypesFixed.DINT);

        public static readonly AssemblyType OutupFixedDINT64 = new AssemblyType(121,
            "Output Fixed DINT 64 Bytes", 64, 4, ChannelDefinition.ChannelDirection.Out,
            RockwellDatatypesFixed.DINT);

        public static readonly AssemblyType InputFixedDINT128 = new AssemblyType(122,
            "Input Fixed DINT 128 Bytes", 128, 4, ChannelDefinition.ChannelDirection.In,
            RockwellDatatypesFixed.DINT);

        public static readonly AssemblyType OutupFixedDINT128 = new AssemblyType(123,
            "Output Fixed DINT 128 Bytes", 128, 4, ChannelDefinition.ChannelDirection.Out,
            RockwellDatatypesFixed.DINT);

        /// <summary>
        /// The input and output DINT variants here differ in size: 488 bytes in, 496 bytes out.
        /// </summary>
        public static readonly AssemblyType InputFixedDINT488 = new AssemblyType(124,
            "Input Fixed DINT 488 Bytes", 488, 4, ChannelDefinition.ChannelDirection.In,
            RockwellDatatypesFixed.DINT);

        public static readonly AssemblyType OutupFixedDINT496 = new AssemblyType(125,
            "Output Fixed DINT 496 Bytes", 496, 4, ChannelDefinition.ChannelDirection.Out,
            RockwellDatatypesFixed.DINT);

        /// <summary>
        /// Size 0 makes SizeBits 0xFFFF. This is one of the entries that sets HasGlobalStatus.
        /// </summary>
        public static readonly AssemblyType DiagnosisAndStatus =
            new AssemblyType(129, "Diagnosis and Status", 0, 0,
                ChannelDefinition.ChannelDirection.InOut, true);

        /// <summary>
        /// 12 bytes, so SizeBits is 96. That 12 is the increment seen in the Fixed "and Global
        /// Status" sizes below.
        /// </summary>
        public static readonly AssemblyType GlobalStatus = new AssemblyType(130, "Global Status", 12, 0,
            ChannelDefinition.ChannelDirection.InOut, true);

        /// <summary>
        /// The trailing true selects the base constructor as hasGlobalStatus. Size stays 0, as in
        /// the plain Exact entries.
        /// </summary>
        public static readonly AssemblyType InputExactSINTAndGlobalStatus =
            new AssemblyType(131, "Input Exact SINT and Global Status", 0, 1, ChannelDefinition.ChannelDirection.In,
                true);

        public static readonly AssemblyType InputExactINTAndGlobalStatus =
            new AssemblyType(132, "Input Exact INT and Global Status", 0, 2, ChannelDefinition.ChannelDirection.In,
                true);

        public static readonly AssemblyType InputExactDINTAndGlobalStatus =
            new AssemblyType(133, "Input Exact DINT and Global Status", 0, 4, ChannelDefinition.ChannelDirection.In,
                true);

        /// <summary>
        /// Each Fixed size here equals the plain Fixed size plus the 12 GlobalStatus bytes:
        /// 16+12=28, 32+12=44, 64+12=76, 128+12=140, 488+12=500. Unlike their plain counterparts,
        /// these entries set no DataType.
        /// </summary>
        public static readonly AssemblyType InputFixedSINT16AndGlobalStatus = new AssemblyType(134,
            "Input Fixed SINT 16 Bytes and Global Status", 28, 1, ChannelDefinition.ChannelDirection.In, true);

        public static readonly AssemblyType InputFixedSINT32AndGlobalStatus = new AssemblyType(135,
            "Input Fixed SINT 32 Bytes and Global Status", 44, 1, ChannelDefinition.ChannelDirection.In, true);

        public static readonly AssemblyType InputFixedSINT64AndGlobalStatus = new AssemblyType(136,
            "Input Fixed SINT 64 Bytes and Global Status", 76, 1, ChannelDefinition.ChannelDirection.In, true);

        public static readonly AssemblyType InputFixedDINT64AndGlobalStatus = new AssemblyType(137,
            "Input Fixed DINT 64 Bytes and Global Status", 76, 4, ChannelDefinition.ChannelDirection.In, true);

        public static readonly AssemblyType InputFixedDINT128AndGlobalStatus = new AssemblyType(138,
            "Input Fixed DINT 128 Bytes and Global Status", 140, 4, ChannelDefinition.ChannelDirection.In, true);

        public static readonly AssemblyType InputFixedDINT488AndGlobalStatus = new AssemblyType(139,
            "Input Fixed DINT 488 Bytes and Global Status", 500, 4, ChannelDefinition.ChannelDirection.In, true);

        /// <summary>
        /// A 400-byte InOut entry (3200 bits) with no global status and a default DataType.
        /// </summary>
        public static readonly AssemblyType Configuration =
            new AssemblyType(140, "Configuration", 400, 1,
                ChannelDefinition.ChannelDirection.InOut);
    }
}
