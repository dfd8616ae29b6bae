/*
 * Exposes a fixed catalogue of parameter addresses as static read-only properties, each returning
 * a ParameterAddress built from a string label and four integers. The properties fall into two
 * contiguous runs: 59 entries labelled "RecordTableDataFieldUnion" with arguments 1, 1818, 0 and a
 * last value from 69 to 127, then 35 entries labelled "MMComparatorType" with arguments 1, 1831, 0
 * and a last value from 0 to 34. Every property name spells out its four integers, joined by
 * underscores after a leading P, so the name alone fixes the constructor call. No state is shared,
 * and each getter is independent, so they can be read in any order.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using JetBrains.Annotations;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
 
    public static partial class ParameterAddresses
    {

        /// <summary>
        /// As an expression-bodied property, this runs the ParameterAddress constructor on every
        /// read instead of returning a stored instance, so a caller that needs one object across
        /// several uses should keep the value it read. The PublicAPI attribute tells JetBrains code
        /// analysis that the member is meant for outside callers, which keeps it from being flagged
        /// as unused when nothing in the same assembly references it.
        /// </summary>
        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_69 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 69);

        /// <summary>
        /// The name maps directly onto the arguments: P1_1818_0_70 becomes 1, 1818, 0, 70, read
        /// from left to right after the P. Within this run only the last number changes, rising by
        /// one per property, so the next entry, P1_1818_0_71, passes 71.
        /// </summary>
        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_70 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 70);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_71 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 71);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_72 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 72);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_73 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 73);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_74 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 74);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_75 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 75);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_76 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 76);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_77 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 77);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_78 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 78);

        /// <summary>
        /// Adding or renaming an entry means keeping the name and the four integers in step,
        /// because nothing in the code derives one from the other. A property named P1_1818_0_79
        /// that passed 80 would still compile and would return an address whose last value
        /// disagrees with its name.
        /// </summary>
        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_79 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 79);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_80 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 80);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_81 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 81);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_82 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 82);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_83 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 83);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_84 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 84);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_85 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 85);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_86 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 86);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_87 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 87);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_88 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 88);

        /// <summary>
        /// The label string is written out literally in each of the 59 entries of this run, so a
        /// change to it must be made in every one of them. A typo in a single entry would give that
        /// one address a different label from its neighbours.
        /// </summary>
        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_89 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 89);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_90 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 90);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_91 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 91);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_92 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 92);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_93 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 93);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_94 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 94);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_95 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 95);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_96 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 96);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_97 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 97);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_98 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 98);

        /// <summary>
        /// P1_1818_0_99 and P1_1818_0_100 sit next to each other with no gap. The last value runs
        /// without holes from 69 through 127, which gives 127 - 69 + 1 = 59 properties in the first
        /// run.
        /// </summary>
        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_99 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 99);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_100 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 100);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_101 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 101);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_102 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 102);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_103 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 103);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_104 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 104);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_105 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 105);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_106 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 106);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_107 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 107);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_108 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 108);

        /// <summary>
        /// As in every entry of this run, the second number is 1818 and the third is 0. Only the
        /// last one, here 109, tells the properties apart, which is why the names in this run
        /// differ only in their final segment.
        /// </summary>
        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_109 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 109);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_110 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 110);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_111 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 111);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_112 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 112);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_113 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 113);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_114 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 114);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_115 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 115);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_116 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 116);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_117 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 117);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_118 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 118);

        /// <summary>
        /// The getter takes no arguments, so reading P1_1818_0_119 twice yields two addresses built
        /// from the identical arguments 1, 1818, 0, 119.
        /// </summary>
        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_119 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 119);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_120 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 120);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_121 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 121);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_122 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 122);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_123 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 123);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_124 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 124);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_125 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 125);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_126 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 126);

        /// <summary>
        /// This is the last entry of the first run. The value 127 is the top of the 69-to-127
        /// range, and the next property does not continue to 128; it switches to a different label
        /// and a different second number.
        /// </summary>
        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1818_0_127 => new ParameterAddress("RecordTableDataFieldUnion", 1, 1818, 0, 127);

        /// <summary>
        /// Starts the second run: the label changes to "MMComparatorType", the second number goes
        /// from 1818 to 1831, and the last value restarts at 0. The first and third numbers stay 1
        /// and 0, as in the first run.
        /// </summary>
        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_0 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 0);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_1 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 1);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_2 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 2);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_3 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 3);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_4 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 4);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_5 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 5);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_6 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 6);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_7 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 7);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_8 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 8);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_9 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 9);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_10 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 10);

        /// <summary>
        /// Names in this run follow the same scheme, so P1_1831_0_10 passes 1, 1831, 0, 10. No name
        /// in either run pads its numbers with leading zeros, so a plain text sort puts names out
        /// of numeric order; for example, P1_1831_0_10 sorts before P1_1831_0_2.
        /// </summary>
        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_11 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 11);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_12 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 12);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_13 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 13);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_14 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 14);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_15 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 15);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_16 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 16);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_17 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 17);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_18 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 18);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_19 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 19);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_20 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 20);

        /// <summary>
        /// The label for this run is also written out in every entry, 35 times in all, so renaming
        /// it means touching each property from P1_1831_0_0 to P1_1831_0_34.
        /// </summary>
        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_21 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 21);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_22 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 22);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_23 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 23);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_24 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 24);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_25 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 25);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_26 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 26);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_27 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 27);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_28 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 28);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_29 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 29);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_30 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 30);

        /// <summary>
        /// Here the last value, 31, is again the only argument that differs from the entry above.
        /// The sequence keeps rising by one per property without gaps up to 34.
        /// </summary>
        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_31 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 31);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_32 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 32);

        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_33 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 33);

        /// <summary>
        /// This is the final entry of the second run: 34 - 0 + 1 = 35 properties carry the
        /// "MMComparatorType" label. Together with the 59 of the first run, that makes 94
        /// properties in all, each built the same way on every read.
        /// </summary>
        [JetBrains.Annotations.PublicAPI]
        public static ParameterAddress P1_1831_0_34 => new ParameterAddress("MMComparatorType", 1, 1831, 0, 34);

    }
}
