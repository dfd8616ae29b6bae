/*
 * Supplies a fixed table of parameter addresses as static read-only properties on a partial class.
 * Each property builds a ParameterAddress from a type-name string and four integers. Each getter
 * is expression-bodied, so every read runs the constructor again and returns a newly built object
 * rather than a cached one. Entries run in ascending order of the third argument and then of the
 * last argument, so a new entry belongs wherever it keeps that order. The properties share no
 * state and can be read in any order.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Each property name is P followed by the four integer arguments joined by underscores,
        /// here 1, 4242215, 0 and 7. The compiler does not tie the name to the arguments, so an
        /// edit must change both together or a caller using the name gets a different address.
        /// </summary>
        public static ParameterAddress P1_4242215_0_7 => new ParameterAddress("UINT16", 1, 4242215, 0, 7);
        /// <summary>
        /// The eight entries for 4242216 differ only in the last argument, 0 through 7, and all
        /// pass UINT32. Within each group of one third argument in this file, the type string is
        /// the same for every index.
        /// </summary>
        public static ParameterAddress P1_4242216_0_0 => new ParameterAddress("UINT32", 1, 4242216, 0, 0);
        public static ParameterAddress P1_4242216_0_1 => new ParameterAddress("UINT32", 1, 4242216, 0, 1);
        public static ParameterAddress P1_4242216_0_2 => new ParameterAddress("UINT32", 1, 4242216, 0, 2);
        public static ParameterAddress P1_4242216_0_3 => new ParameterAddress("UINT32", 1, 4242216, 0, 3);
        public static ParameterAddress P1_4242216_0_4 => new ParameterAddress("UINT32", 1, 4242216, 0, 4);
        public static ParameterAddress P1_4242216_0_5 => new ParameterAddress("UINT32", 1, 4242216, 0, 5);
        public static ParameterAddress P1_4242216_0_6 => new ParameterAddress("UINT32", 1, 4242216, 0, 6);
        public static ParameterAddress P1_4242216_0_7 => new ParameterAddress("UINT32", 1, 4242216, 0, 7);
        /// <summary>
        /// Same shape as the group above, last arguments 0 through 7, but every entry for 4242217
        /// passes UINT16 rather than UINT32.
        /// </summary>
        public static ParameterAddress P1_4242217_0_0 => new ParameterAddress("UINT16", 1, 4242217, 0, 0);
        public static ParameterAddress P1_4242217_0_1 => new ParameterAddress("UINT16", 1, 4242217, 0, 1);
        public static ParameterAddress P1_4242217_0_2 => new ParameterAddress("UINT16", 1, 4242217, 0, 2);
        public static ParameterAddress P1_4242217_0_3 => new ParameterAddress("UINT16", 1, 4242217, 0, 3);
        public static ParameterAddress P1_4242217_0_4 => new ParameterAddress("UINT16", 1, 4242217, 0, 4);
        public static ParameterAddress P1_4242217_0_5 => new ParameterAddress("UINT16", 1, 4242217, 0, 5);
        public static ParameterAddress P1_4242217_0_6 => new ParameterAddress("UINT16", 1, 4242217, 0, 6);
        public static ParameterAddress P1_4242217_0_7 => new ParameterAddress("UINT16", 1, 4242217, 0, 7);
        /// <summary>
        /// The 4242218 group repeats the 4242217 pattern exactly: UINT16 with last arguments 0
        /// through 7.
        /// </summary>
        public static ParameterAddress P1_4242218_0_0 => new ParameterAddress("UINT16", 1, 4242218, 0, 0);
        public static ParameterAddress P1_4242218_0_1 => new ParameterAddress("UINT16", 1, 4242218, 0, 1);
        public static ParameterAddress P1_4242218_0_2 => new ParameterAddress("UINT16", 1, 4242218, 0, 2);
        public static ParameterAddress P1_4242218_0_3 => new ParameterAddress("UINT16", 1, 4242218, 0, 3);
        public static ParameterAddress P1_4242218_0_4 => new ParameterAddress("UINT16", 1, 4242218, 0, 4);
        public static ParameterAddress P1_4242218_0_5 => new ParameterAddress("UINT16", 1, 4242218, 0, 5);
        public static ParameterAddress P1_4242218_0_6 => new ParameterAddress("UINT16", 1, 4242218, 0, 6);
        public static ParameterAddress P1_4242218_0_7 => new ParameterAddress("UINT16", 1, 4242218, 0, 7);
        /// <summary>
        /// The 4242219 group closes the eight-wide run, using UINT32 with last arguments 0 through
        /// 7, like 4242216.
        /// </summary>
        public static ParameterAddress P1_4242219_0_0 => new ParameterAddress("UINT32", 1, 4242219, 0, 0);
        public static ParameterAddress P1_4242219_0_1 => new ParameterAddress("UINT32", 1, 4242219, 0, 1);
        public static ParameterAddress P1_4242219_0_2 => new ParameterAddress("UINT32", 1, 4242219, 0, 2);
        public static ParameterAddress P1_4242219_0_3 => new ParameterAddress("UINT32", 1, 4242219, 0, 3);
        public static ParameterAddress P1_4242219_0_4 => new ParameterAddress("UINT32", 1, 4242219, 0, 4);
        public static ParameterAddress P1_4242219_0_5 => new ParameterAddress("UINT32", 1, 4242219, 0, 5);
        public static ParameterAddress P1_4242219_0_6 => new ParameterAddress("UINT32", 1, 4242219, 0, 6);
        public static ParameterAddress P1_4242219_0_7 => new ParameterAddress("UINT32", 1, 4242219, 0, 7);
        /// <summary>
        /// From here most entries have 0 as the last argument, one address per third argument. Only
        /// 11280004, 11280030 and 11280040 also have entries with other last-argument values.
        /// </summary>
        public static ParameterAddress P1_10233999_0_0 => new ParameterAddress("UINT32", 1, 10233999, 0, 0);
        /// <summary>
        /// The type string is passed through as written, not only as a numeric type name. From
        /// 10234000 to 10234007 the even third arguments pass MMJobType and the odd ones pass
        /// MMMotionStatus, so the two names alternate in pairs.
        /// </summary>
        public static ParameterAddress P1_10234000_0_0 => new ParameterAddress("MMJobType", 1, 10234000, 0, 0);
        public static ParameterAddress P1_10234001_0_0 => new ParameterAddress("MMMotionStatus", 1, 10234001, 0, 0);
        public static ParameterAddress P1_10234002_0_0 => new ParameterAddress("MMJobType", 1, 10234002, 0, 0);
        public static ParameterAddress P1_10234003_0_0 => new ParameterAddress("MMMotionStatus", 1, 10234003, 0, 0);
        public static ParameterAddress P1_10234004_0_0 => new ParameterAddress("MMJobType", 1, 10234004, 0, 0);
        public static ParameterAddress P1_10234005_0_0 => new ParameterAddress("MMMotionStatus", 1, 10234005, 0, 0);
        public static ParameterAddress P1_10234006_0_0 => new ParameterAddress("MMJobType", 1, 10234006, 0, 0);
        public static ParameterAddress P1_10234007_0_0 => new ParameterAddress("MMMotionStatus", 1, 10234007, 0, 0);
        /// <summary>
        /// Ten BOOL entries follow with third arguments stepping by ten. The steps are not
        /// contiguous: 11249040, 11249090 and 11249100 have no entry, so the sequence jumps from
        /// 030 to 050 and from 080 to 110.
        /// </summary>
        public static ParameterAddress P1_11249010_0_0 => new ParameterAddress("BOOL", 1, 11249010, 0, 0);
        public static ParameterAddress P1_11249020_0_0 => new ParameterAddress("BOOL", 1, 11249020, 0, 0);
        public static ParameterAddress P1_11249030_0_0 => new ParameterAddress("BOOL", 1, 11249030, 0, 0);
        public static ParameterAddress P1_11249050_0_0 => new ParameterAddress("BOOL", 1, 11249050, 0, 0);
        public static ParameterAddress P1_11249060_0_0 => new ParameterAddress("BOOL", 1, 11249060, 0, 0);
        public static ParameterAddress P1_11249070_0_0 => new ParameterAddress("BOOL", 1, 11249070, 0, 0);
        public static ParameterAddress P1_11249080_0_0 => new ParameterAddress("BOOL", 1, 11249080, 0, 0);
        public static ParameterAddress P1_11249110_0_0 => new ParameterAddress("BOOL", 1, 11249110, 0, 0);
        public static ParameterAddress P1_11249120_0_0 => new ParameterAddress("BOOL", 1, 11249120, 0, 0);
        public static ParameterAddress P1_11249130_0_0 => new ParameterAddress("BOOL", 1, 11249130, 0, 0);
        /// <summary>
        /// 11249990 is a single UINT16 entry that ends the 11249xxx range. The next entry jumps to
        /// 11280001.
        /// </summary>
        public static ParameterAddress P1_11249990_0_0 => new ParameterAddress("UINT16", 1, 11249990, 0, 0);
        public static ParameterAddress P1_11280001_0_0 => new ParameterAddress("UINT16", 1, 11280001, 0, 0);
        public static ParameterAddress P1_11280002_0_0 => new ParameterAddress("UINT16", 1, 11280002, 0, 0);
        public static ParameterAddress P1_11280003_0_0 => new ParameterAddress("UINT16", 1, 11280003, 0, 0);
        /// <summary>
        /// 11280004 is the only third argument in this file that passes UINT08. It has two entries,
        /// with last arguments 0 and 1.
        /// </summary>
        public static ParameterAddress P1_11280004_0_0 => new ParameterAddress("UINT08", 1, 11280004, 0, 0);
        public static ParameterAddress P1_11280004_0_1 => new ParameterAddress("UINT08", 1, 11280004, 0, 1);
        /// <summary>
        /// 11280018 is the only FLOAT32 entry in this file. Third arguments 11280005 to 11280017
        /// and 11280019 have no entry, and a run of UINT32 entries from 11280020 to 11280029
        /// follows.
        /// </summary>
        public static ParameterAddress P1_11280018_0_0 => new ParameterAddress("FLOAT32", 1, 11280018, 0, 0);
        public static ParameterAddress P1_11280020_0_0 => new ParameterAddress("UINT32", 1, 11280020, 0, 0);
        public static ParameterAddress P1_11280021_0_0 => new ParameterAddress("UINT32", 1, 11280021, 0, 0);
        public static ParameterAddress P1_11280022_0_0 => new ParameterAddress("UINT32", 1, 11280022, 0, 0);
        public static ParameterAddress P1_11280023_0_0 => new ParameterAddress("UINT32", 1, 11280023, 0, 0);
        public static ParameterAddress P1_11280024_0_0 => new ParameterAddress("UINT32", 1, 11280024, 0, 0);
        public static ParameterAddress P1_11280025_0_0 => new ParameterAddress("UINT32", 1, 11280025, 0, 0);
        public static ParameterAddress P1_11280026_0_0 => new ParameterAddress("UINT32", 1, 11280026, 0, 0);
        public static ParameterAddress P1_11280027_0_0 => new ParameterAddress("UINT32", 1, 11280027, 0, 0);
        public static ParameterAddress P1_11280028_0_0 => new ParameterAddress("UINT32", 1, 11280028, 0, 0);
        public static ParameterAddress P1_11280029_0_0 => new ParameterAddress("UINT32", 1, 11280029, 0, 0);
        /// <summary>
        /// 11280030 has three UINT16 entries, last arguments 0, 1 and 2. It sits between the UINT32
        /// runs 11280020 to 11280029 and 11280031 to 11280033, so the type changes for this one
        /// third argument only.
        /// </summary>
        public static ParameterAddress P1_11280030_0_0 => new ParameterAddress("UINT16", 1, 11280030, 0, 0);
        public static ParameterAddress P1_11280030_0_1 => new ParameterAddress("UINT16", 1, 11280030, 0, 1);
        public static ParameterAddress P1_11280030_0_2 => new ParameterAddress("UINT16", 1, 11280030, 0, 2);
        public static ParameterAddress P1_11280031_0_0 => new ParameterAddress("UINT32", 1, 11280031, 0, 0);
        public static ParameterAddress P1_11280032_0_0 => new ParameterAddress("UINT32", 1, 11280032, 0, 0);
        public static ParameterAddress P1_11280033_0_0 => new ParameterAddress("UINT32", 1, 11280033, 0, 0);
        /// <summary>
        /// 11280040 is the largest group here: 23 UINT16 entries with last arguments 0 through 22.
        /// The names follow the same pattern, so P1_11280040_0_10 passes 10 as its last argument.
        /// </summary>
        public static ParameterAddress P1_11280040_0_0 => new ParameterAddress("UINT16", 1, 11280040, 0, 0);
        public static ParameterAddress P1_11280040_0_1 => new ParameterAddress("UINT16", 1, 11280040, 0, 1);
        public static ParameterAddress P1_11280040_0_2 => new ParameterAddress("UINT16", 1, 11280040, 0, 2);
        public static ParameterAddress P1_11280040_0_3 => new ParameterAddress("UINT16", 1, 11280040, 0, 3);
        public static ParameterAddress P1_11280040_0_4 => new ParameterAddress("UINT16", 1, 11280040, 0, 4);
        public static ParameterAddress P1_11280040_0_5 => new ParameterAddress("UINT16", 1, 11280040, 0, 5);
        public static ParameterAddress P1_11280040_0_6 => new ParameterAddress("UINT16", 1, 11280040, 0, 6);
        public static ParameterAddress P1_11280040_0_7 => new ParameterAddress("UINT16", 1, 11280040, 0, 7);
        public static ParameterAddress P1_11280040_0_8 => new ParameterAddress("UINT16", 1, 11280040, 0, 8);
        public static ParameterAddress P1_11280040_0_9 => new ParameterAddress("UINT16", 1, 11280040, 0, 9);
        public static ParameterAddress P1_11280040_0_10 => new ParameterAddress("UINT16", 1, 11280040, 0, 10);
        public static ParameterAddress P1_11280040_0_11 => new ParameterAddress("UINT16", 1, 11280040, 0, 11);
        public static ParameterAddress P1_11280040_0_12 => new ParameterAddress("UINT16", 1, 11280040, 0, 12);
        public static ParameterAddress P1_11280040_0_13 => new ParameterAddress("UINT16", 1, 11280040, 0, 13);
        public static ParameterAddress P1_11280040_0_14 => new ParameterAddress("UINT16", 1, 11280040, 0, 14);
        public static ParameterAddress P1_11280040_0_15 => new ParameterAddress("UINT16", 1, 11280040, 0, 15);
        public static ParameterAddress P1_11280040_0_16 => new ParameterAddress("UINT16", 1, 11280040, 0, 16);
        public static ParameterAddress P1_11280040_0_17 => new ParameterAddress("UINT16", 1, 11280040, 0, 17);
        public static ParameterAddress P1_11280040_0_18 => new ParameterAddress("UINT16", 1, 11280040, 0, 18);
        public static ParameterAddress P1_11280040_0_19 => new ParameterAddress("UINT16", 1, 11280040, 0, 19);
        public static ParameterAddress P1_11280040_0_20 => new ParameterAddress("UINT16", 1, 11280040, 0, 20);
        public static ParameterAddress P1_11280040_0_21 => new ParameterAddress("UINT16", 1, 11280040, 0, 21);
        /// <summary>
        /// Final entry of this file, matching the upper bound in the file name. Adding indices past
        /// 22 at this point keeps the ascending order, but the file name would then no longer state
        /// the last entry it holds.
        /// </summary>
        public static ParameterAddress P1_11280040_0_22 => new ParameterAddress("UINT16", 1, 11280040, 0, 22);
    }
}
