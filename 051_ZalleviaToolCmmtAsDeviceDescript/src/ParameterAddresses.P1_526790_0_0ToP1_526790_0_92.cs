/*
 * Exposes a fixed run of ParameterAddress values as static read-only properties, one for each
 * final number from 0 through 92, all sharing the text argument "RecordTableDataFieldUnion" and
 * the leading numbers 1, 526790 and 0. Nothing is cached: each getter calls the ParameterAddress
 * constructor when it is read, so no state is shared between properties or between reads. No call
 * order is needed, and any property can be read at any time.
 */
using System.Diagnostics.CodeAnalysis;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    /// <summary>
    /// Device parameter addresses.
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Each property name repeats the constructor's numeric arguments after a P, joined by
        /// underscores, so P1_526790_0_0 passes 1, 526790, 0 and 0. Keeping the name and the
        /// arguments in step is what lets a caller pick an address by name alone. The class is
        /// static, so the property is read as ParameterAddresses.P1_526790_0_0 without creating an
        /// instance.
        /// </summary>
        public static ParameterAddress P1_526790_0_0 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,0); }
        /// <summary>
        /// Only the last argument changes from one property to the next, rising by one per line.
        /// Here it is 1, and the other four arguments are the same as on every other line.
        /// </summary>
        public static ParameterAddress P1_526790_0_1 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,1); }
        public static ParameterAddress P1_526790_0_2 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,2); }
        public static ParameterAddress P1_526790_0_3 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,3); }
        public static ParameterAddress P1_526790_0_4 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,4); }
        public static ParameterAddress P1_526790_0_5 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,5); }
        public static ParameterAddress P1_526790_0_6 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,6); }
        public static ParameterAddress P1_526790_0_7 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,7); }
        /// <summary>
        /// The getter body runs on every read, so two reads of this property produce two separately
        /// constructed values. A caller that needs the same address repeatedly can keep one in a
        /// local variable instead of constructing it again.
        /// </summary>
        public static ParameterAddress P1_526790_0_8 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,8); }
        public static ParameterAddress P1_526790_0_9 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,9); }
        /// <summary>
        /// From index 10 on, the names use the plain decimal number without zero padding. So
        /// P1_526790_0_10 ends in 10, and in an ordinal text sort it comes before P1_526790_0_2,
        /// because the character 1 sorts before 2.
        /// </summary>
        public static ParameterAddress P1_526790_0_10 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,10); }
        public static ParameterAddress P1_526790_0_11 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,11); }
        public static ParameterAddress P1_526790_0_12 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,12); }
        public static ParameterAddress P1_526790_0_13 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,13); }
        public static ParameterAddress P1_526790_0_14 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,14); }
        public static ParameterAddress P1_526790_0_15 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,15); }
        public static ParameterAddress P1_526790_0_16 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,16); }
        public static ParameterAddress P1_526790_0_17 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,17); }
        public static ParameterAddress P1_526790_0_18 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,18); }
        public static ParameterAddress P1_526790_0_19 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,19); }
        public static ParameterAddress P1_526790_0_20 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,20); }
        public static ParameterAddress P1_526790_0_21 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,21); }
        public static ParameterAddress P1_526790_0_22 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,22); }
        public static ParameterAddress P1_526790_0_23 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,23); }
        public static ParameterAddress P1_526790_0_24 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,24); }
        public static ParameterAddress P1_526790_0_25 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,25); }
        public static ParameterAddress P1_526790_0_26 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,26); }
        public static ParameterAddress P1_526790_0_27 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,27); }
        public static ParameterAddress P1_526790_0_28 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,28); }
        public static ParameterAddress P1_526790_0_29 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,29); }
        public static ParameterAddress P1_526790_0_30 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,30); }
        public static ParameterAddress P1_526790_0_31 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,31); }
        public static ParameterAddress P1_526790_0_32 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,32); }
        public static ParameterAddress P1_526790_0_33 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,33); }
        public static ParameterAddress P1_526790_0_34 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,34); }
        public static ParameterAddress P1_526790_0_35 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,35); }
        public static ParameterAddress P1_526790_0_36 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,36); }
        public static ParameterAddress P1_526790_0_37 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,37); }
        public static ParameterAddress P1_526790_0_38 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,38); }
        public static ParameterAddress P1_526790_0_39 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,39); }
        public static ParameterAddress P1_526790_0_40 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,40); }
        public static ParameterAddress P1_526790_0_41 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,41); }
        public static ParameterAddress P1_526790_0_42 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,42); }
        public static ParameterAddress P1_526790_0_43 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,43); }
        public static ParameterAddress P1_526790_0_44 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,44); }
        public static ParameterAddress P1_526790_0_45 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,45); }
        public static ParameterAddress P1_526790_0_46 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,46); }
        /// <summary>
        /// Midway through the run the pattern still holds: this property passes 1, 526790, 0 and
        /// 47. The shared text argument is spelled the same way on every line, so a change to that
        /// string must be made on all 93 lines to keep them consistent.
        /// </summary>
        public static ParameterAddress P1_526790_0_47 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,47); }
        public static ParameterAddress P1_526790_0_48 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,48); }
        public static ParameterAddress P1_526790_0_49 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,49); }
        public static ParameterAddress P1_526790_0_50 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,50); }
        public static ParameterAddress P1_526790_0_51 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,51); }
        public static ParameterAddress P1_526790_0_52 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,52); }
        public static ParameterAddress P1_526790_0_53 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,53); }
        public static ParameterAddress P1_526790_0_54 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,54); }
        public static ParameterAddress P1_526790_0_55 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,55); }
        public static ParameterAddress P1_526790_0_56 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,56); }
        public static ParameterAddress P1_526790_0_57 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,57); }
        public static ParameterAddress P1_526790_0_58 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,58); }
        public static ParameterAddress P1_526790_0_59 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,59); }
        public static ParameterAddress P1_526790_0_60 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,60); }
        public static ParameterAddress P1_526790_0_61 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,61); }
        public static ParameterAddress P1_526790_0_62 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,62); }
        public static ParameterAddress P1_526790_0_63 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,63); }
        public static ParameterAddress P1_526790_0_64 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,64); }
        public static ParameterAddress P1_526790_0_65 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,65); }
        public static ParameterAddress P1_526790_0_66 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,66); }
        public static ParameterAddress P1_526790_0_67 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,67); }
        public static ParameterAddress P1_526790_0_68 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,68); }
        public static ParameterAddress P1_526790_0_69 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,69); }
        public static ParameterAddress P1_526790_0_70 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,70); }
        public static ParameterAddress P1_526790_0_71 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,71); }
        public static ParameterAddress P1_526790_0_72 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,72); }
        public static ParameterAddress P1_526790_0_73 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,73); }
        public static ParameterAddress P1_526790_0_74 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,74); }
        public static ParameterAddress P1_526790_0_75 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,75); }
        public static ParameterAddress P1_526790_0_76 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,76); }
        public static ParameterAddress P1_526790_0_77 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,77); }
        public static ParameterAddress P1_526790_0_78 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,78); }
        public static ParameterAddress P1_526790_0_79 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,79); }
        public static ParameterAddress P1_526790_0_80 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,80); }
        public static ParameterAddress P1_526790_0_81 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,81); }
        public static ParameterAddress P1_526790_0_82 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,82); }
        public static ParameterAddress P1_526790_0_83 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,83); }
        public static ParameterAddress P1_526790_0_84 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,84); }
        public static ParameterAddress P1_526790_0_85 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,85); }
        public static ParameterAddress P1_526790_0_86 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,86); }
        public static ParameterAddress P1_526790_0_87 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,87); }
        public static ParameterAddress P1_526790_0_88 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,88); }
        public static ParameterAddress P1_526790_0_89 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,89); }
        public static ParameterAddress P1_526790_0_90 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,90); }
        public static ParameterAddress P1_526790_0_91 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,91); }
        /// <summary>
        /// This is the last entry of the run. The final argument stops at 92, which gives 93
        /// properties for indexes 0 through 92 with no gap or duplicate. An index outside that
        /// range, such as 93, has no property among these lines.
        /// </summary>
        public static ParameterAddress P1_526790_0_92 { get => new ParameterAddress("RecordTableDataFieldUnion",1,526790,0,92); }
    }
}
