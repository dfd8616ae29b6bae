/*
 * Supplies fixed device parameter addresses as static read-only properties, each building a
 * ParameterAddress from a type name string and four integers. Every property passes 1 as the
 * second argument and 0 as the last two, and its name repeats those numbers, so P1_430_0_0 passes
 * 1, 430, 0, 0. Each property is expression-bodied with new, so every read constructs a fresh
 * ParameterAddress. No state is cached or shared between callers, and the properties can be read
 * in any order.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    /// <summary>
    /// This class contains static getters with the parameter addresses for the CMMT_AS.
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Only the third argument differs between entries, and it rises strictly from 393 to 914
        /// with gaps, for example from 399 to 430. A new entry should keep this order and use a
        /// name that matches its arguments exactly, because callers pick the address by name alone
        /// and the compiler does not check that the name matches the numbers.
        /// </summary>
        public static ParameterAddress P1_393_0_0 => new ParameterAddress("UINT32", 1, 393, 0, 0);
        public static ParameterAddress P1_394_0_0 => new ParameterAddress("UINT32", 1, 394, 0, 0);
        /// <summary>
        /// The first argument is not limited to primitive names such as UINT32; here it is the
        /// named type DiagnosisLevel, which also appears at 397, 399, 434, 438, 627 and 821. The
        /// string is passed as written with no compile-time check, so a misspelling or a change of
        /// case silently produces an address carrying a different type name.
        /// </summary>
        public static ParameterAddress P1_395_0_0 => new ParameterAddress("DiagnosisLevel", 1, 395, 0, 0);
        /// <summary>
        /// DiagnosisLevel and DiagnosisOptions mostly come in adjacent pairs: 395 and 396, 397 and
        /// 398, 434 and 435, 438 and 439, 627 and 628, 821 and 822. The entry at 399 is a
        /// DiagnosisLevel with no DiagnosisOptions after it, because the next entry is 430.
        /// </summary>
        public static ParameterAddress P1_396_0_0 => new ParameterAddress("DiagnosisOptions", 1, 396, 0, 0);
        public static ParameterAddress P1_397_0_0 => new ParameterAddress("DiagnosisLevel", 1, 397, 0, 0);
        public static ParameterAddress P1_398_0_0 => new ParameterAddress("DiagnosisOptions", 1, 398, 0, 0);
        public static ParameterAddress P1_399_0_0 => new ParameterAddress("DiagnosisLevel", 1, 399, 0, 0);
        /// <summary>
        /// No properties exist for 400 through 429, so a name such as P1_400_0_0 does not compile.
        /// A gap in the numbering therefore shows up as a build error rather than a failure at run
        /// time.
        /// </summary>
        public static ParameterAddress P1_430_0_0 => new ParameterAddress("FLOAT32", 1, 430, 0, 0);
        public static ParameterAddress P1_431_0_0 => new ParameterAddress("UINT32", 1, 431, 0, 0);
        public static ParameterAddress P1_432_0_0 => new ParameterAddress("UINT32", 1, 432, 0, 0);
        public static ParameterAddress P1_433_0_0 => new ParameterAddress("UINT32", 1, 433, 0, 0);
        public static ParameterAddress P1_434_0_0 => new ParameterAddress("DiagnosisLevel", 1, 434, 0, 0);
        public static ParameterAddress P1_435_0_0 => new ParameterAddress("DiagnosisOptions", 1, 435, 0, 0);
        /// <summary>
        /// Entries are not grouped by type. This BOOL sits between UINT32, DiagnosisOptions and
        /// FLOAT32 entries, and only the third number sets its position.
        /// </summary>
        public static ParameterAddress P1_436_0_0 => new ParameterAddress("BOOL", 1, 436, 0, 0);
        public static ParameterAddress P1_437_0_0 => new ParameterAddress("FLOAT32", 1, 437, 0, 0);
        public static ParameterAddress P1_438_0_0 => new ParameterAddress("DiagnosisLevel", 1, 438, 0, 0);
        public static ParameterAddress P1_439_0_0 => new ParameterAddress("DiagnosisOptions", 1, 439, 0, 0);
        /// <summary>
        /// In this block, 460 and 461 are UINT32, and 462 through 469 form a run of eight
        /// consecutive FLOAT32 entries.
        /// </summary>
        public static ParameterAddress P1_460_0_0 => new ParameterAddress("UINT32", 1, 460, 0, 0);
        public static ParameterAddress P1_461_0_0 => new ParameterAddress("UINT32", 1, 461, 0, 0);
        public static ParameterAddress P1_462_0_0 => new ParameterAddress("FLOAT32", 1, 462, 0, 0);
        public static ParameterAddress P1_463_0_0 => new ParameterAddress("FLOAT32", 1, 463, 0, 0);
        public static ParameterAddress P1_464_0_0 => new ParameterAddress("FLOAT32", 1, 464, 0, 0);
        public static ParameterAddress P1_465_0_0 => new ParameterAddress("FLOAT32", 1, 465, 0, 0);
        public static ParameterAddress P1_466_0_0 => new ParameterAddress("FLOAT32", 1, 466, 0, 0);
        public static ParameterAddress P1_467_0_0 => new ParameterAddress("FLOAT32", 1, 467, 0, 0);
        public static ParameterAddress P1_468_0_0 => new ParameterAddress("FLOAT32", 1, 468, 0, 0);
        public static ParameterAddress P1_469_0_0 => new ParameterAddress("FLOAT32", 1, 469, 0, 0);
        /// <summary>
        /// MCMEntity at 530 is the only entry between 469 and 581, and it is the only use of that
        /// type string here.
        /// </summary>
        public static ParameterAddress P1_530_0_0 => new ParameterAddress("MCMEntity", 1, 530, 0, 0);
        public static ParameterAddress P1_581_0_0 => new ParameterAddress("ECE_Source", 1, 581, 0, 0);
        public static ParameterAddress P1_583_0_0 => new ParameterAddress("BOOL", 1, 583, 0, 0);
        /// <summary>
        /// SINT32 here, UINT16 at 586 and SINT64 at 911 each appear exactly once in this list.
        /// Changing one of these strings changes the only address that carries that type name.
        /// </summary>
        public static ParameterAddress P1_585_0_0 => new ParameterAddress("SINT32", 1, 585, 0, 0);
        public static ParameterAddress P1_586_0_0 => new ParameterAddress("UINT16", 1, 586, 0, 0);
        /// <summary>
        /// The numbers 620 through 626 are seven consecutive FLOAT32 entries, followed by a
        /// DiagnosisLevel and DiagnosisOptions pair at 627 and 628. The numbers 629 and 630 are
        /// skipped before the next FLOAT32 run.
        /// </summary>
        public static ParameterAddress P1_620_0_0 => new ParameterAddress("FLOAT32", 1, 620, 0, 0);
        public static ParameterAddress P1_621_0_0 => new ParameterAddress("FLOAT32", 1, 621, 0, 0);
        public static ParameterAddress P1_622_0_0 => new ParameterAddress("FLOAT32", 1, 622, 0, 0);
        public static ParameterAddress P1_623_0_0 => new ParameterAddress("FLOAT32", 1, 623, 0, 0);
        public static ParameterAddress P1_624_0_0 => new ParameterAddress("FLOAT32", 1, 624, 0, 0);
        public static ParameterAddress P1_625_0_0 => new ParameterAddress("FLOAT32", 1, 625, 0, 0);
        public static ParameterAddress P1_626_0_0 => new ParameterAddress("FLOAT32", 1, 626, 0, 0);
        public static ParameterAddress P1_627_0_0 => new ParameterAddress("DiagnosisLevel", 1, 627, 0, 0);
        public static ParameterAddress P1_628_0_0 => new ParameterAddress("DiagnosisOptions", 1, 628, 0, 0);
        /// <summary>
        /// The numbers 631 through 639 are nine consecutive FLOAT32 entries with no other type
        /// among them.
        /// </summary>
        public static ParameterAddress P1_631_0_0 => new ParameterAddress("FLOAT32", 1, 631, 0, 0);
        public static ParameterAddress P1_632_0_0 => new ParameterAddress("FLOAT32", 1, 632, 0, 0);
        public static ParameterAddress P1_633_0_0 => new ParameterAddress("FLOAT32", 1, 633, 0, 0);
        public static ParameterAddress P1_634_0_0 => new ParameterAddress("FLOAT32", 1, 634, 0, 0);
        public static ParameterAddress P1_635_0_0 => new ParameterAddress("FLOAT32", 1, 635, 0, 0);
        public static ParameterAddress P1_636_0_0 => new ParameterAddress("FLOAT32", 1, 636, 0, 0);
        public static ParameterAddress P1_637_0_0 => new ParameterAddress("FLOAT32", 1, 637, 0, 0);
        public static ParameterAddress P1_638_0_0 => new ParameterAddress("FLOAT32", 1, 638, 0, 0);
        public static ParameterAddress P1_639_0_0 => new ParameterAddress("FLOAT32", 1, 639, 0, 0);
        public static ParameterAddress P1_660_0_0 => new ParameterAddress("UINT32", 1, 660, 0, 0);
        /// <summary>
        /// ZADStatus here, ZADAlgorithm at 665 and ZADMode at 668 are named types in the block from
        /// 660 to 669. The numbers 663, 666 and 667 have no entry.
        /// </summary>
        public static ParameterAddress P1_661_0_0 => new ParameterAddress("ZADStatus", 1, 661, 0, 0);
        public static ParameterAddress P1_662_0_0 => new ParameterAddress("FLOAT32", 1, 662, 0, 0);
        public static ParameterAddress P1_664_0_0 => new ParameterAddress("FLOAT32", 1, 664, 0, 0);
        public static ParameterAddress P1_665_0_0 => new ParameterAddress("ZADAlgorithm", 1, 665, 0, 0);
        public static ParameterAddress P1_668_0_0 => new ParameterAddress("ZADMode", 1, 668, 0, 0);
        public static ParameterAddress P1_669_0_0 => new ParameterAddress("FLOAT32", 1, 669, 0, 0);
        public static ParameterAddress P1_718_0_0 => new ParameterAddress("UINT32", 1, 718, 0, 0);
        public static ParameterAddress P1_719_0_0 => new ParameterAddress("UINT32", 1, 719, 0, 0);
        /// <summary>
        /// The numbers 810 through 816 are seven FLOAT32 entries. They are followed by UINT32 at
        /// 817 and 818, BOOL at 819, UINT32 at 820, a diagnosis pair at 821 and 822, and FsmAction
        /// at 823.
        /// </summary>
        public static ParameterAddress P1_810_0_0 => new ParameterAddress("FLOAT32", 1, 810, 0, 0);
        public static ParameterAddress P1_811_0_0 => new ParameterAddress("FLOAT32", 1, 811, 0, 0);
        public static ParameterAddress P1_812_0_0 => new ParameterAddress("FLOAT32", 1, 812, 0, 0);
        public static ParameterAddress P1_813_0_0 => new ParameterAddress("FLOAT32", 1, 813, 0, 0);
        public static ParameterAddress P1_814_0_0 => new ParameterAddress("FLOAT32", 1, 814, 0, 0);
        public static ParameterAddress P1_815_0_0 => new ParameterAddress("FLOAT32", 1, 815, 0, 0);
        public static ParameterAddress P1_816_0_0 => new ParameterAddress("FLOAT32", 1, 816, 0, 0);
        public static ParameterAddress P1_817_0_0 => new ParameterAddress("UINT32", 1, 817, 0, 0);
        public static ParameterAddress P1_818_0_0 => new ParameterAddress("UINT32", 1, 818, 0, 0);
        public static ParameterAddress P1_819_0_0 => new ParameterAddress("BOOL", 1, 819, 0, 0);
        public static ParameterAddress P1_820_0_0 => new ParameterAddress("UINT32", 1, 820, 0, 0);
        public static ParameterAddress P1_821_0_0 => new ParameterAddress("DiagnosisLevel", 1, 821, 0, 0);
        public static ParameterAddress P1_822_0_0 => new ParameterAddress("DiagnosisOptions", 1, 822, 0, 0);
        /// <summary>
        /// FsmAction at 823 appears only here. The two FLOAT32 entries at 824 and 825 close this
        /// block before the jump to 840.
        /// </summary>
        public static ParameterAddress P1_823_0_0 => new ParameterAddress("FsmAction", 1, 823, 0, 0);
        public static ParameterAddress P1_824_0_0 => new ParameterAddress("FLOAT32", 1, 824, 0, 0);
        public static ParameterAddress P1_825_0_0 => new ParameterAddress("FLOAT32", 1, 825, 0, 0);
        /// <summary>
        /// MMHomingStatus at 840 starts a block with BOOL at 841, followed by fifteen consecutive
        /// FLOAT32 entries from 842 through 856.
        /// </summary>
        public static ParameterAddress P1_840_0_0 => new ParameterAddress("MMHomingStatus", 1, 840, 0, 0);
        public static ParameterAddress P1_841_0_0 => new ParameterAddress("BOOL", 1, 841, 0, 0);
        public static ParameterAddress P1_842_0_0 => new ParameterAddress("FLOAT32", 1, 842, 0, 0);
        public static ParameterAddress P1_843_0_0 => new ParameterAddress("FLOAT32", 1, 843, 0, 0);
        public static ParameterAddress P1_844_0_0 => new ParameterAddress("FLOAT32", 1, 844, 0, 0);
        public static ParameterAddress P1_845_0_0 => new ParameterAddress("FLOAT32", 1, 845, 0, 0);
        public static ParameterAddress P1_846_0_0 => new ParameterAddress("FLOAT32", 1, 846, 0, 0);
        public static ParameterAddress P1_847_0_0 => new ParameterAddress("FLOAT32", 1, 847, 0, 0);
        public static ParameterAddress P1_848_0_0 => new ParameterAddress("FLOAT32", 1, 848, 0, 0);
        public static ParameterAddress P1_849_0_0 => new ParameterAddress("FLOAT32", 1, 849, 0, 0);
        public static ParameterAddress P1_850_0_0 => new ParameterAddress("FLOAT32", 1, 850, 0, 0);
        public static ParameterAddress P1_851_0_0 => new ParameterAddress("FLOAT32", 1, 851, 0, 0);
        public static ParameterAddress P1_852_0_0 => new ParameterAddress("FLOAT32", 1, 852, 0, 0);
        public static ParameterAddress P1_853_0_0 => new ParameterAddress("FLOAT32", 1, 853, 0, 0);
        public static ParameterAddress P1_854_0_0 => new ParameterAddress("FLOAT32", 1, 854, 0, 0);
        public static ParameterAddress P1_855_0_0 => new ParameterAddress("FLOAT32", 1, 855, 0, 0);
        public static ParameterAddress P1_856_0_0 => new ParameterAddress("FLOAT32", 1, 856, 0, 0);
        /// <summary>
        /// AutotuningStatus at 860 and UINT32 at 890 are the only entries between 856 and 910, and
        /// each of these type strings appears once.
        /// </summary>
        public static ParameterAddress P1_860_0_0 => new ParameterAddress("AutotuningStatus", 1, 860, 0, 0);
        public static ParameterAddress P1_890_0_0 => new ParameterAddress("UINT32", 1, 890, 0, 0);
        /// <summary>
        /// MocOp at 910 is followed by SINT64 at 911 and FLOAT32 at 912 through 914.
        /// </summary>
        public static ParameterAddress P1_910_0_0 => new ParameterAddress("MocOp", 1, 910, 0, 0);
        public static ParameterAddress P1_911_0_0 => new ParameterAddress("SINT64", 1, 911, 0, 0);
        public static ParameterAddress P1_912_0_0 => new ParameterAddress("FLOAT32", 1, 912, 0, 0);
        public static ParameterAddress P1_913_0_0 => new ParameterAddress("FLOAT32", 1, 913, 0, 0);
        /// <summary>
        /// At 914, this entry has the highest third number here. An entry added after it must use a
        /// larger number to keep the ascending order.
        /// </summary>
        public static ParameterAddress P1_914_0_0 => new ParameterAddress("FLOAT32", 1, 914, 0, 0);
    }
}
