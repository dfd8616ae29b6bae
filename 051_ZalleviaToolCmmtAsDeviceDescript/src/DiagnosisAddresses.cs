/*
 * Defines a fixed catalogue of diagnosis addresses. Each address appears twice: as a compile-time
 * string of the form D<first>.<second>.<third>, and as a static property that builds a
 * DiagnosisAddress from the same three integers. The class holds no state and needs no setup, so
 * any member can be read at any time and in any order. Callers use the string where C# requires a
 * constant expression and the property where a DiagnosisAddress value is needed. Keeping each pair
 * in agreement is a manual rule the compiler does not check.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    /// <summary>
    /// Being static, the class cannot be instantiated or inherited and exposes only static members.
    /// Every member follows one naming rule: D, then the three constructor arguments joined by
    /// underscores, because C# identifiers cannot contain the dots used in the string form. The
    /// string constant adds the suffix _AddressString. For example, D0_16842763_0 builds
    /// DiagnosisAddress(0, 16842763, 0), and its partner D0_16842763_0_AddressString holds
    /// "D0.16842763.0". When adding an entry, add both members together and keep the digits
    /// identical in the name, the string and the arguments.
    /// </summary>
    public static class DiagnosisAddresses
    {
        /// <summary>
        /// As a const, this string is a compile-time constant that the C# compiler copies into
        /// every assembly referencing it. Editing the text here therefore changes other assemblies
        /// only after they are rebuilt. Because it is constant, it can serve as a case label in a
        /// switch on a string or as an attribute argument, which the property below cannot. The
        /// text is plain decimal with no padding, so under ordinal comparison "D0.16842763.0" does
        /// not match a form such as "D0.016842763.0".
        /// </summary>
        public const string D0_16842763_0_AddressString = "D0.16842763.0";
        /// <summary>
        /// The expression-bodied getter runs the constructor call again on every read, and this
        /// class caches nothing. Reading D0_16842763_0 twice therefore constructs twice; whether
        /// the two results compare equal depends on the equality DiagnosisAddress itself defines.
        /// The argument order mirrors the string: first the digit after D, then the middle number,
        /// then the trailing number. Here (0, 16842763, 0) pairs with "D0.16842763.0".
        /// </summary>
        public static DiagnosisAddress D0_16842763_0 => new DiagnosisAddress(0, 16842763, 0);
        /// <summary>
        /// The next three pairs use the consecutive middle values 16973843, 16973844 and 16973845,
        /// with the same first and third components. Each value gets its own pair of members, and
        /// the class offers no range helper or loop that derives them. Code that needs a run of
        /// addresses must name each member or call the DiagnosisAddress constructor itself.
        /// </summary>
        public const string D0_16973843_0_AddressString = "D0.16973843.0";
        public static DiagnosisAddress D0_16973843_0 => new DiagnosisAddress(0, 16973843, 0);
        public const string D0_16973844_0_AddressString = "D0.16973844.0";
        public static DiagnosisAddress D0_16973844_0 => new DiagnosisAddress(0, 16973844, 0);
        public const string D0_16973845_0_AddressString = "D0.16973845.0";
        public static DiagnosisAddress D0_16973845_0 => new DiagnosisAddress(0, 16973845, 0);
        /// <summary>
        /// This is a run of eight consecutive middle values, 33619990 to 33619997, all with first
        /// component 0 and third component 0. The members are independent of each other, so
        /// removing one breaks only the callers that name it; its neighbours keep compiling and
        /// returning the same arguments.
        /// </summary>
        public const string D0_33619990_0_AddressString = "D0.33619990.0";
        public static DiagnosisAddress D0_33619990_0 => new DiagnosisAddress(0, 33619990, 0);
        public const string D0_33619991_0_AddressString = "D0.33619991.0";
        public static DiagnosisAddress D0_33619991_0 => new DiagnosisAddress(0, 33619991, 0);
        public const string D0_33619992_0_AddressString = "D0.33619992.0";
        public static DiagnosisAddress D0_33619992_0 => new DiagnosisAddress(0, 33619992, 0);
        public const string D0_33619993_0_AddressString = "D0.33619993.0";
        public static DiagnosisAddress D0_33619993_0 => new DiagnosisAddress(0, 33619993, 0);
        public const string D0_33619994_0_AddressString = "D0.33619994.0";
        public static DiagnosisAddress D0_33619994_0 => new DiagnosisAddress(0, 33619994, 0);
        public const string D0_33619995_0_AddressString = "D0.33619995.0";
        public static DiagnosisAddress D0_33619995_0 => new DiagnosisAddress(0, 33619995, 0);
        public const string D0_33619996_0_AddressString = "D0.33619996.0";
        public static DiagnosisAddress D0_33619996_0 => new DiagnosisAddress(0, 33619996, 0);
        public const string D0_33619997_0_AddressString = "D0.33619997.0";
        public static DiagnosisAddress D0_33619997_0 => new DiagnosisAddress(0, 33619997, 0);
        /// <summary>
        /// The run 33685534 to 33685539 is followed by the separate pair 33685790 and 33685791. No
        /// member is declared for the values between them, so naming something like D0_33685600_0
        /// does not compile. That address, if needed, has to be built with the constructor
        /// directly.
        /// </summary>
        public const string D0_33685534_0_AddressString = "D0.33685534.0";
        public static DiagnosisAddress D0_33685534_0 => new DiagnosisAddress(0, 33685534, 0);
        public const string D0_33685535_0_AddressString = "D0.33685535.0";
        public static DiagnosisAddress D0_33685535_0 => new DiagnosisAddress(0, 33685535, 0);
        public const string D0_33685536_0_AddressString = "D0.33685536.0";
        public static DiagnosisAddress D0_33685536_0 => new DiagnosisAddress(0, 33685536, 0);
        public const string D0_33685537_0_AddressString = "D0.33685537.0";
        public static DiagnosisAddress D0_33685537_0 => new DiagnosisAddress(0, 33685537, 0);
        public const string D0_33685538_0_AddressString = "D0.33685538.0";
        public static DiagnosisAddress D0_33685538_0 => new DiagnosisAddress(0, 33685538, 0);
        public const string D0_33685539_0_AddressString = "D0.33685539.0";
        public static DiagnosisAddress D0_33685539_0 => new DiagnosisAddress(0, 33685539, 0);
        public const string D0_33685790_0_AddressString = "D0.33685790.0";
        public static DiagnosisAddress D0_33685790_0 => new DiagnosisAddress(0, 33685790, 0);
        public const string D0_33685791_0_AddressString = "D0.33685791.0";
        public static DiagnosisAddress D0_33685791_0 => new DiagnosisAddress(0, 33685791, 0);
        /// <summary>
        /// This is a run of six consecutive middle values, 33751076 to 33751081, each with trailing
        /// component 0 only. None of them has a second trailing component, unlike the 33816618 and
        /// 33816619 entries that follow.
        /// </summary>
        public const string D0_33751076_0_AddressString = "D0.33751076.0";
        public static DiagnosisAddress D0_33751076_0 => new DiagnosisAddress(0, 33751076, 0);
        public const string D0_33751077_0_AddressString = "D0.33751077.0";
        public static DiagnosisAddress D0_33751077_0 => new DiagnosisAddress(0, 33751077, 0);
        public const string D0_33751078_0_AddressString = "D0.33751078.0";
        public static DiagnosisAddress D0_33751078_0 => new DiagnosisAddress(0, 33751078, 0);
        public const string D0_33751079_0_AddressString = "D0.33751079.0";
        public static DiagnosisAddress D0_33751079_0 => new DiagnosisAddress(0, 33751079, 0);
        public const string D0_33751080_0_AddressString = "D0.33751080.0";
        public static DiagnosisAddress D0_33751080_0 => new DiagnosisAddress(0, 33751080, 0);
        public const string D0_33751081_0_AddressString = "D0.33751081.0";
        public static DiagnosisAddress D0_33751081_0 => new DiagnosisAddress(0, 33751081, 0);
        /// <summary>
        /// From here some middle values carry more than one trailing component. 33816618 appears as
        /// D0_33816618_0 and, in the next pair, as D0_33816618_1. The two differ only in the last
        /// argument and the last digit of the string. A name must always include the trailing
        /// component, since D0_33816618 alone is not a member of this class.
        /// </summary>
        public const string D0_33816618_0_AddressString = "D0.33816618.0";
        public static DiagnosisAddress D0_33816618_0 => new DiagnosisAddress(0, 33816618, 0);
        /// <summary>
        /// This entry has the same middle value as the pair above but trailing component 1, giving
        /// DiagnosisAddress(0, 33816618, 1) and "D0.33816618.1". The string and the argument must
        /// change together; updating only one would leave the pair describing two different
        /// addresses.
        /// </summary>
        public const string D0_33816618_1_AddressString = "D0.33816618.1";
        public static DiagnosisAddress D0_33816618_1 => new DiagnosisAddress(0, 33816618, 1);
        public const string D0_33816619_0_AddressString = "D0.33816619.0";
        public static DiagnosisAddress D0_33816619_0 => new DiagnosisAddress(0, 33816619, 0);
        public const string D0_33816619_1_AddressString = "D0.33816619.1";
        public static DiagnosisAddress D0_33816619_1 => new DiagnosisAddress(0, 33816619, 1);
        /// <summary>
        /// 50397228, like every number in this class, is below int.MaxValue (2147483647). By C#
        /// rules an integer literal that fits in int is typed as int, so each literal starts as int
        /// before any conversion to the constructor's parameter types. The largest middle value in
        /// the class is 302449012.
        /// </summary>
        public const string D0_50397228_0_AddressString = "D0.50397228.0";
        public static DiagnosisAddress D0_50397228_0 => new DiagnosisAddress(0, 50397228, 0);
        public const string D0_50397229_0_AddressString = "D0.50397229.0";
        public static DiagnosisAddress D0_50397229_0 => new DiagnosisAddress(0, 50397229, 0);
        public const string D0_50397230_0_AddressString = "D0.50397230.0";
        public static DiagnosisAddress D0_50397230_0 => new DiagnosisAddress(0, 50397230, 0);
        public const string D0_50397231_0_AddressString = "D0.50397231.0";
        public static DiagnosisAddress D0_50397231_0 => new DiagnosisAddress(0, 50397231, 0);
        public const string D0_50462768_0_AddressString = "D0.50462768.0";
        public static DiagnosisAddress D0_50462768_0 => new DiagnosisAddress(0, 50462768, 0);
        public const string D0_50462769_0_AddressString = "D0.50462769.0";
        public static DiagnosisAddress D0_50462769_0 => new DiagnosisAddress(0, 50462769, 0);
        public const string D0_50462770_0_AddressString = "D0.50462770.0";
        public static DiagnosisAddress D0_50462770_0 => new DiagnosisAddress(0, 50462770, 0);
        public const string D0_50462771_0_AddressString = "D0.50462771.0";
        public static DiagnosisAddress D0_50462771_0 => new DiagnosisAddress(0, 50462771, 0);
        /// <summary>
        /// 100663380 and 100663381 are consecutive, while 100663609 stands alone before the run
        /// 100991073 to 100991084. Within this first-component-0 block the entries rise by middle
        /// value, which helps a reader find one. The order has no effect on behaviour, because
        /// callers resolve members by name.
        /// </summary>
        public const string D0_100663380_0_AddressString = "D0.100663380.0";
        public static DiagnosisAddress D0_100663380_0 => new DiagnosisAddress(0, 100663380, 0);
        public const string D0_100663381_0_AddressString = "D0.100663381.0";
        public static DiagnosisAddress D0_100663381_0 => new DiagnosisAddress(0, 100663381, 0);
        public const string D0_100663609_0_AddressString = "D0.100663609.0";
        public static DiagnosisAddress D0_100663609_0 => new DiagnosisAddress(0, 100663609, 0);
        public const string D0_100991073_0_AddressString = "D0.100991073.0";
        public static DiagnosisAddress D0_100991073_0 => new DiagnosisAddress(0, 100991073, 0);
        public const string D0_100991074_0_AddressString = "D0.100991074.0";
        public static DiagnosisAddress D0_100991074_0 => new DiagnosisAddress(0, 100991074, 0);
        public const string D0_100991075_0_AddressString = "D0.100991075.0";
        public static DiagnosisAddress D0_100991075_0 => new DiagnosisAddress(0, 100991075, 0);
        public const string D0_100991076_0_AddressString = "D0.100991076.0";
        public static DiagnosisAddress D0_100991076_0 => new DiagnosisAddress(0, 100991076, 0);
        public const string D0_100991077_0_AddressString = "D0.100991077.0";
        public static DiagnosisAddress D0_100991077_0 => new DiagnosisAddress(0, 100991077, 0);
        public const string D0_100991078_0_AddressString = "D0.100991078.0";
        public static DiagnosisAddress D0_100991078_0 => new DiagnosisAddress(0, 100991078, 0);
        public const string D0_100991079_0_AddressString = "D0.100991079.0";
        public static DiagnosisAddress D0_100991079_0 => new DiagnosisAddress(0, 100991079, 0);
        public const string D0_100991080_0_AddressString = "D0.100991080.0";
        public static DiagnosisAddress D0_100991080_0 => new DiagnosisAddress(0, 100991080, 0);
        public const string D0_100991081_0_AddressString = "D0.100991081.0";
        public static DiagnosisAddress D0_100991081_0 => new DiagnosisAddress(0, 100991081, 0);
        public const string D0_100991082_0_AddressString = "D0.100991082.0";
        public static DiagnosisAddress D0_100991082_0 => new DiagnosisAddress(0, 100991082, 0);
        public const string D0_100991083_0_AddressString = "D0.100991083.0";
        public static DiagnosisAddress D0_100991083_0 => new DiagnosisAddress(0, 100991083, 0);
        public const string D0_100991084_0_AddressString = "D0.100991084.0";
        public static DiagnosisAddress D0_100991084_0 => new DiagnosisAddress(0, 100991084, 0);
        /// <summary>
        /// 100991266 and 100991267 are a separate pair, not an extension of the run ending at
        /// 100991084. Each of the two has trailing component 0 only.
        /// </summary>
        public const string D0_100991266_0_AddressString = "D0.100991266.0";
        public static DiagnosisAddress D0_100991266_0 => new DiagnosisAddress(0, 100991266, 0);
        public const string D0_100991267_0_AddressString = "D0.100991267.0";
        public static DiagnosisAddress D0_100991267_0 => new DiagnosisAddress(0, 100991267, 0);
        public const string D0_134217867_0_AddressString = "D0.134217867.0";
        public static DiagnosisAddress D0_134217867_0 => new DiagnosisAddress(0, 134217867, 0);
        public const string D0_134217868_0_AddressString = "D0.134217868.0";
        public static DiagnosisAddress D0_134217868_0 => new DiagnosisAddress(0, 134217868, 0);
        public const string D0_134217971_0_AddressString = "D0.134217971.0";
        public static DiagnosisAddress D0_134217971_0 => new DiagnosisAddress(0, 134217971, 0);
        public const string D0_134414477_0_AddressString = "D0.134414477.0";
        public static DiagnosisAddress D0_134414477_0 => new DiagnosisAddress(0, 134414477, 0);
        public const string D0_134414709_0_AddressString = "D0.134414709.0";
        public static DiagnosisAddress D0_134414709_0 => new DiagnosisAddress(0, 134414709, 0);
        public const string D0_134480118_0_AddressString = "D0.134480118.0";
        public static DiagnosisAddress D0_134480118_0 => new DiagnosisAddress(0, 134480118, 0);
        public const string D0_134480119_0_AddressString = "D0.134480119.0";
        public static DiagnosisAddress D0_134480119_0 => new DiagnosisAddress(0, 134480119, 0);
        /// <summary>
        /// D0_134807697_0 uses first component 0, while D1_134807696_0 further down uses first
        /// component 1 with the neighbouring middle value. Since the first component is part of
        /// every name, a caller must pick D0 or D1 correctly. D0_134807696_0 and D1_134807697_0 are
        /// not declared.
        /// </summary>
        public const string D0_134807697_0_AddressString = "D0.134807697.0";
        public static DiagnosisAddress D0_134807697_0 => new DiagnosisAddress(0, 134807697, 0);
        /// <summary>
        /// 167837849, 167837850 and 167837851 are followed by 167837853 and 167837854. 167837852 is
        /// declared only under first component 1, as D1_167837852_0. A request for (0, 167837852,
        /// 0) matches no member name here, so such code must call the DiagnosisAddress constructor
        /// itself.
        /// </summary>
        public const string D0_167837849_0_AddressString = "D0.167837849.0";
        public static DiagnosisAddress D0_167837849_0 => new DiagnosisAddress(0, 167837849, 0);
        public const string D0_167837850_0_AddressString = "D0.167837850.0";
        public static DiagnosisAddress D0_167837850_0 => new DiagnosisAddress(0, 167837850, 0);
        public const string D0_167837851_0_AddressString = "D0.167837851.0";
        public static DiagnosisAddress D0_167837851_0 => new DiagnosisAddress(0, 167837851, 0);
        public const string D0_167837853_0_AddressString = "D0.167837853.0";
        public static DiagnosisAddress D0_167837853_0 => new DiagnosisAddress(0, 167837853, 0);
        public const string D0_167837854_0_AddressString = "D0.167837854.0";
        public static DiagnosisAddress D0_167837854_0 => new DiagnosisAddress(0, 167837854, 0);
        public const string D0_167837895_0_AddressString = "D0.167837895.0";
        public static DiagnosisAddress D0_167837895_0 => new DiagnosisAddress(0, 167837895, 0);
        public const string D0_167837945_0_AddressString = "D0.167837945.0";
        public static DiagnosisAddress D0_167837945_0 => new DiagnosisAddress(0, 167837945, 0);
        /// <summary>
        /// 184615071 to 184615074 are consecutive, and 184615156 stands on its own. The next middle
        /// value, 184615075, is declared only under first component 1, as D1_184615075_0.
        /// </summary>
        public const string D0_184615071_0_AddressString = "D0.184615071.0";
        public static DiagnosisAddress D0_184615071_0 => new DiagnosisAddress(0, 184615071, 0);
        public const string D0_184615072_0_AddressString = "D0.184615072.0";
        public static DiagnosisAddress D0_184615072_0 => new DiagnosisAddress(0, 184615072, 0);
        public const string D0_184615073_0_AddressString = "D0.184615073.0";
        public static DiagnosisAddress D0_184615073_0 => new DiagnosisAddress(0, 184615073, 0);
        public const string D0_184615074_0_AddressString = "D0.184615074.0";
        public static DiagnosisAddress D0_184615074_0 => new DiagnosisAddress(0, 184615074, 0);
        public const string D0_184615156_0_AddressString = "D0.184615156.0";
        public static DiagnosisAddress D0_184615156_0 => new DiagnosisAddress(0, 184615156, 0);
        /// <summary>
        /// 184680612 to 184680620 is an unbroken run of nine values with trailing 0. It is followed
        /// by 184746157 to 184746164 (eight values) and 184811701 to 184811710 (ten values), each
        /// also unbroken.
        /// </summary>
        public const string D0_184680612_0_AddressString = "D0.184680612.0";
        public static DiagnosisAddress D0_184680612_0 => new DiagnosisAddress(0, 184680612, 0);
        public const string D0_184680613_0_AddressString = "D0.184680613.0";
        public static DiagnosisAddress D0_184680613_0 => new DiagnosisAddress(0, 184680613, 0);
        public const string D0_184680614_0_AddressString = "D0.184680614.0";
        public static DiagnosisAddress D0_184680614_0 => new DiagnosisAddress(0, 184680614, 0);
        public const string D0_184680615_0_AddressString = "D0.184680615.0";
        public static DiagnosisAddress D0_184680615_0 => new DiagnosisAddress(0, 184680615, 0);
        public const string D0_184680616_0_AddressString = "D0.184680616.0";
        public static DiagnosisAddress D0_184680616_0 => new DiagnosisAddress(0, 184680616, 0);
        public const string D0_184680617_0_AddressString = "D0.184680617.0";
        public static DiagnosisAddress D0_184680617_0 => new DiagnosisAddress(0, 184680617, 0);
        public const string D0_184680618_0_AddressString = "D0.184680618.0";
        public static DiagnosisAddress D0_184680618_0 => new DiagnosisAddress(0, 184680618, 0);
        public const string D0_184680619_0_AddressString = "D0.184680619.0";
        public static DiagnosisAddress D0_184680619_0 => new DiagnosisAddress(0, 184680619, 0);
        public const string D0_184680620_0_AddressString = "D0.184680620.0";
        public static DiagnosisAddress D0_184680620_0 => new DiagnosisAddress(0, 184680620, 0);
        public const string D0_184746157_0_AddressString = "D0.184746157.0";
        public static DiagnosisAddress D0_184746157_0 => new DiagnosisAddress(0, 184746157, 0);
        public const string D0_184746158_0_AddressString = "D0.184746158.0";
        public static DiagnosisAddress D0_184746158_0 => new DiagnosisAddress(0, 184746158, 0);
        public const string D0_184746159_0_AddressString = "D0.184746159.0";
        public static DiagnosisAddress D0_184746159_0 => new DiagnosisAddress(0, 184746159, 0);
        public const string D0_184746160_0_AddressString = "D0.184746160.0";
        public static DiagnosisAddress D0_184746160_0 => new DiagnosisAddress(0, 184746160, 0);
        public const string D0_184746161_0_AddressString = "D0.184746161.0";
        public static DiagnosisAddress D0_184746161_0 => new DiagnosisAddress(0, 184746161, 0);
        public const string D0_184746162_0_AddressString = "D0.184746162.0";
        public static DiagnosisAddress D0_184746162_0 => new DiagnosisAddress(0, 184746162, 0);
        public const string D0_184746163_0_AddressString = "D0.184746163.0";
        public static DiagnosisAddress D0_184746163_0 => new DiagnosisAddress(0, 184746163, 0);
        public const string D0_184746164_0_AddressString = "D0.184746164.0";
        public static DiagnosisAddress D0_184746164_0 => new DiagnosisAddress(0, 184746164, 0);
        public const string D0_184811701_0_AddressString = "D0.184811701.0";
        public static DiagnosisAddress D0_184811701_0 => new DiagnosisAddress(0, 184811701, 0);
        public const string D0_184811702_0_AddressString = "D0.184811702.0";
        public static DiagnosisAddress D0_184811702_0 => new DiagnosisAddress(0, 184811702, 0);
        public const string D0_184811703_0_AddressString = "D0.184811703.0";
        public static DiagnosisAddress D0_184811703_0 => new DiagnosisAddress(0, 184811703, 0);
        public const string D0_184811704_0_AddressString = "D0.184811704.0";
        public static DiagnosisAddress D0_184811704_0 => new DiagnosisAddress(0, 184811704, 0);
        public const string D0_184811705_0_AddressString = "D0.184811705.0";
        public static DiagnosisAddress D0_184811705_0 => new DiagnosisAddress(0, 184811705, 0);
        public const string D0_184811706_0_AddressString = "D0.184811706.0";
        public static DiagnosisAddress D0_184811706_0 => new DiagnosisAddress(0, 184811706, 0);
        public const string D0_184811707_0_AddressString = "D0.184811707.0";
        public static DiagnosisAddress D0_184811707_0 => new DiagnosisAddress(0, 184811707, 0);
        public const string D0_184811708_0_AddressString = "D0.184811708.0";
        public static DiagnosisAddress D0_184811708_0 => new DiagnosisAddress(0, 184811708, 0);
        public const string D0_184811709_0_AddressString = "D0.184811709.0";
        public static DiagnosisAddress D0_184811709_0 => new DiagnosisAddress(0, 184811709, 0);
        public const string D0_184811710_0_AddressString = "D0.184811710.0";
        public static DiagnosisAddress D0_184811710_0 => new DiagnosisAddress(0, 184811710, 0);
        /// <summary>
        /// The run starting at 184877247 ends at 184877258 but is not unbroken, as the entry for
        /// 184877256 shows. Counting members rather than subtracting endpoints gives its true size.
        /// </summary>
        public const string D0_184877247_0_AddressString = "D0.184877247.0";
        public static DiagnosisAddress D0_184877247_0 => new DiagnosisAddress(0, 184877247, 0);
        public const string D0_184877248_0_AddressString = "D0.184877248.0";
        public static DiagnosisAddress D0_184877248_0 => new DiagnosisAddress(0, 184877248, 0);
        public const string D0_184877249_0_AddressString = "D0.184877249.0";
        public static DiagnosisAddress D0_184877249_0 => new DiagnosisAddress(0, 184877249, 0);
        public const string D0_184877250_0_AddressString = "D0.184877250.0";
        public static DiagnosisAddress D0_184877250_0 => new DiagnosisAddress(0, 184877250, 0);
        public const string D0_184877251_0_AddressString = "D0.184877251.0";
        public static DiagnosisAddress D0_184877251_0 => new DiagnosisAddress(0, 184877251, 0);
        public const string D0_184877252_0_AddressString = "D0.184877252.0";
        public static DiagnosisAddress D0_184877252_0 => new DiagnosisAddress(0, 184877252, 0);
        public const string D0_184877253_0_AddressString = "D0.184877253.0";
        public static DiagnosisAddress D0_184877253_0 => new DiagnosisAddress(0, 184877253, 0);
        public const string D0_184877254_0_AddressString = "D0.184877254.0";
        public static DiagnosisAddress D0_184877254_0 => new DiagnosisAddress(0, 184877254, 0);
        /// <summary>
        /// 184877256 follows 184877254 directly, and 184877255 is not declared anywhere in this
        /// class. The run 184877247 to 184877258 therefore holds eleven addresses, not twelve.
        /// </summary>
        public const string D0_184877256_0_AddressString = "D0.184877256.0";
        public static DiagnosisAddress D0_184877256_0 => new DiagnosisAddress(0, 184877256, 0);
        public const string D0_184877257_0_AddressString = "D0.184877257.0";
        public static DiagnosisAddress D0_184877257_0 => new DiagnosisAddress(0, 184877257, 0);
        public const string D0_184877258_0_AddressString = "D0.184877258.0";
        public static DiagnosisAddress D0_184877258_0 => new DiagnosisAddress(0, 184877258, 0);
        /// <summary>
        /// 184942795, 184942877 and 184942892 are isolated values, not a range. The same holds for
        /// 185008399, which follows the pair 185008332 and 185008333, and for the final D0 pair in
        /// this area, 185073870 and 185073871.
        /// </summary>
        public const string D0_184942795_0_AddressString = "D0.184942795.0";
        public static DiagnosisAddress D0_184942795_0 => new DiagnosisAddress(0, 184942795, 0);
        public const string D0_184942877_0_AddressString = "D0.184942877.0";
        public static DiagnosisAddress D0_184942877_0 => new DiagnosisAddress(0, 184942877, 0);
        public const string D0_184942892_0_AddressString = "D0.184942892.0";
        public static DiagnosisAddress D0_184942892_0 => new DiagnosisAddress(0, 184942892, 0);
        public const string D0_185008332_0_AddressString = "D0.185008332.0";
        public static DiagnosisAddress D0_185008332_0 => new DiagnosisAddress(0, 185008332, 0);
        public const string D0_185008333_0_AddressString = "D0.185008333.0";
        public static DiagnosisAddress D0_185008333_0 => new DiagnosisAddress(0, 185008333, 0);
        public const string D0_185008399_0_AddressString = "D0.185008399.0";
        public static DiagnosisAddress D0_185008399_0 => new DiagnosisAddress(0, 185008399, 0);
        public const string D0_185073870_0_AddressString = "D0.185073870.0";
        public static DiagnosisAddress D0_185073870_0 => new DiagnosisAddress(0, 185073870, 0);
        public const string D0_185073871_0_AddressString = "D0.185073871.0";
        public static DiagnosisAddress D0_185073871_0 => new DiagnosisAddress(0, 185073871, 0);
        /// <summary>
        /// Among 218169558 to 218169560, only 218169558 has a second trailing component, giving
        /// D0_218169558_0 and D0_218169558_1. 218169559 and 218169560 have trailing component 0
        /// only. The number of trailing components is set per entry, never inferred from its
        /// neighbours.
        /// </summary>
        public const string D0_218169558_0_AddressString = "D0.218169558.0";
        public static DiagnosisAddress D0_218169558_0 => new DiagnosisAddress(0, 218169558, 0);
        public const string D0_218169558_1_AddressString = "D0.218169558.1";
        public static DiagnosisAddress D0_218169558_1 => new DiagnosisAddress(0, 218169558, 1);
        public const string D0_218169559_0_AddressString = "D0.218169559.0";
        public static DiagnosisAddress D0_218169559_0 => new DiagnosisAddress(0, 218169559, 0);
        public const string D0_218169560_0_AddressString = "D0.218169560.0";
        public static DiagnosisAddress D0_218169560_0 => new DiagnosisAddress(0, 218169560, 0);
        /// <summary>
        /// 268501213 to 268501215 and then 285278432 to 285278434 are two runs of three consecutive
        /// values. Every entry in both has trailing component 0 only.
        /// </summary>
        public const string D0_268501213_0_AddressString = "D0.268501213.0";
        public static DiagnosisAddress D0_268501213_0 => new DiagnosisAddress(0, 268501213, 0);
        public const string D0_268501214_0_AddressString = "D0.268501214.0";
        public static DiagnosisAddress D0_268501214_0 => new DiagnosisAddress(0, 268501214, 0);
        public const string D0_268501215_0_AddressString = "D0.268501215.0";
        public static DiagnosisAddress D0_268501215_0 => new DiagnosisAddress(0, 268501215, 0);
        public const string D0_285278432_0_AddressString = "D0.285278432.0";
        public static DiagnosisAddress D0_285278432_0 => new DiagnosisAddress(0, 285278432, 0);
        public const string D0_285278433_0_AddressString = "D0.285278433.0";
        public static DiagnosisAddress D0_285278433_0 => new DiagnosisAddress(0, 285278433, 0);
        public const string D0_285278434_0_AddressString = "D0.285278434.0";
        public static DiagnosisAddress D0_285278434_0 => new DiagnosisAddress(0, 285278434, 0);
        /// <summary>
        /// Several middle values from 301989980 onward carry three trailing components, 0, 1 and 2,
        /// each declared as its own pair. For 301989980 that yields D0_301989980_0, D0_301989980_1
        /// and D0_301989980_2, with strings ending .0, .1 and .2. The five values 301989980 to
        /// 301989984 all follow this pattern, fifteen pairs in total.
        /// </summary>
        public const string D0_301989980_0_AddressString = "D0.301989980.0";
        public static DiagnosisAddress D0_301989980_0 => new DiagnosisAddress(0, 301989980, 0);
        public const string D0_301989980_1_AddressString = "D0.301989980.1";
        public static DiagnosisAddress D0_301989980_1 => new DiagnosisAddress(0, 301989980, 1);
        public const string D0_301989980_2_AddressString = "D0.301989980.2";
        public static DiagnosisAddress D0_301989980_2 => new DiagnosisAddress(0, 301989980, 2);
        public const string D0_301989981_0_AddressString = "D0.301989981.0";
        public static DiagnosisAddress D0_301989981_0 => new DiagnosisAddress(0, 301989981, 0);
        public const string D0_301989981_1_AddressString = "D0.301989981.1";
        public static DiagnosisAddress D0_301989981_1 => new DiagnosisAddress(0, 301989981, 1);
        public const string D0_301989981_2_AddressString = "D0.301989981.2";
        public static DiagnosisAddress D0_301989981_2 => new DiagnosisAddress(0, 301989981, 2);
        public const string D0_301989982_0_AddressString = "D0.301989982.0";
        public static DiagnosisAddress D0_301989982_0 => new DiagnosisAddress(0, 301989982, 0);
        public const string D0_301989982_1_AddressString = "D0.301989982.1";
        public static DiagnosisAddress D0_301989982_1 => new DiagnosisAddress(0, 301989982, 1);
        public const string D0_301989982_2_AddressString = "D0.301989982.2";
        public static DiagnosisAddress D0_301989982_2 => new DiagnosisAddress(0, 301989982, 2);
        public const string D0_301989983_0_AddressString = "D0.301989983.0";
        public static DiagnosisAddress D0_301989983_0 => new DiagnosisAddress(0, 301989983, 0);
        public const string D0_301989983_1_AddressString = "D0.301989983.1";
        public static DiagnosisAddress D0_301989983_1 => new DiagnosisAddress(0, 301989983, 1);
        public const string D0_301989983_2_AddressString = "D0.301989983.2";
        public static DiagnosisAddress D0_301989983_2 => new DiagnosisAddress(0, 301989983, 2);
        public const string D0_301989984_0_AddressString = "D0.301989984.0";
        public static DiagnosisAddress D0_301989984_0 => new DiagnosisAddress(0, 301989984, 0);
        public const string D0_301989984_1_AddressString = "D0.301989984.1";
        public static DiagnosisAddress D0_301989984_1 => new DiagnosisAddress(0, 301989984, 1);
        public const string D0_301989984_2_AddressString = "D0.301989984.2";
        public static DiagnosisAddress D0_301989984_2 => new DiagnosisAddress(0, 301989984, 2);
        /// <summary>
        /// 301990115 also spans trailing components 0 to 2, but its middle value is not adjacent to
        /// 301989984. It forms a group of three pairs of its own.
        /// </summary>
        public const string D0_301990115_0_AddressString = "D0.301990115.0";
        public static DiagnosisAddress D0_301990115_0 => new DiagnosisAddress(0, 301990115, 0);
        public const string D0_301990115_1_AddressString = "D0.301990115.1";
        public static DiagnosisAddress D0_301990115_1 => new DiagnosisAddress(0, 301990115, 1);
        public const string D0_301990115_2_AddressString = "D0.301990115.2";
        public static DiagnosisAddress D0_301990115_2 => new DiagnosisAddress(0, 301990115, 2);
        /// <summary>
        /// 302055652 and 302055653, the run 302121190 to 302121194, and the single value 302121236
        /// all use trailing component 0 only. The three-component pattern resumes with the
        /// 302186731 entries.
        /// </summary>
        public const string D0_302055652_0_AddressString = "D0.302055652.0";
        public static DiagnosisAddress D0_302055652_0 => new DiagnosisAddress(0, 302055652, 0);
        public const string D0_302055653_0_AddressString = "D0.302055653.0";
        public static DiagnosisAddress D0_302055653_0 => new DiagnosisAddress(0, 302055653, 0);
        public const string D0_302121190_0_AddressString = "D0.302121190.0";
        public static DiagnosisAddress D0_302121190_0 => new DiagnosisAddress(0, 302121190, 0);
        public const string D0_302121191_0_AddressString = "D0.302121191.0";
        public static DiagnosisAddress D0_302121191_0 => new DiagnosisAddress(0, 302121191, 0);
        public const string D0_302121192_0_AddressString = "D0.302121192.0";
        public static DiagnosisAddress D0_302121192_0 => new DiagnosisAddress(0, 302121192, 0);
        public const string D0_302121193_0_AddressString = "D0.302121193.0";
        public static DiagnosisAddress D0_302121193_0 => new DiagnosisAddress(0, 302121193, 0);
        public const string D0_302121194_0_AddressString = "D0.302121194.0";
        public static DiagnosisAddress D0_302121194_0 => new DiagnosisAddress(0, 302121194, 0);
        public const string D0_302121236_0_AddressString = "D0.302121236.0";
        public static DiagnosisAddress D0_302121236_0 => new DiagnosisAddress(0, 302121236, 0);
        /// <summary>
        /// 302186731 and 302186797 each span trailing components 0, 1 and 2 again, three pairs per
        /// middle value, six pairs in all.
        /// </summary>
        public const string D0_302186731_0_AddressString = "D0.302186731.0";
        public static DiagnosisAddress D0_302186731_0 => new DiagnosisAddress(0, 302186731, 0);
        public const string D0_302186731_1_AddressString = "D0.302186731.1";
        public static DiagnosisAddress D0_302186731_1 => new DiagnosisAddress(0, 302186731, 1);
        public const string D0_302186731_2_AddressString = "D0.302186731.2";
        public static DiagnosisAddress D0_302186731_2 => new DiagnosisAddress(0, 302186731, 2);
        public const string D0_302186797_0_AddressString = "D0.302186797.0";
        public static DiagnosisAddress D0_302186797_0 => new DiagnosisAddress(0, 302186797, 0);
        public const string D0_302186797_1_AddressString = "D0.302186797.1";
        public static DiagnosisAddress D0_302186797_1 => new DiagnosisAddress(0, 302186797, 1);
        public const string D0_302186797_2_AddressString = "D0.302186797.2";
        public static DiagnosisAddress D0_302186797_2 => new DiagnosisAddress(0, 302186797, 2);
        /// <summary>
        /// 302252268 to 302252270 is a run of three with trailing component 0 only.
        /// </summary>
        public const string D0_302252268_0_AddressString = "D0.302252268.0";
        public static DiagnosisAddress D0_302252268_0 => new DiagnosisAddress(0, 302252268, 0);
        public const string D0_302252269_0_AddressString = "D0.302252269.0";
        public static DiagnosisAddress D0_302252269_0 => new DiagnosisAddress(0, 302252269, 0);
        public const string D0_302252270_0_AddressString = "D0.302252270.0";
        public static DiagnosisAddress D0_302252270_0 => new DiagnosisAddress(0, 302252270, 0);
        /// <summary>
        /// 302383344, 302383345, 302383346 and 302383381 each have trailing components 0 and 1 but
        /// not 2. A caller writing D0_302383344_2 by analogy with the 301989980 entries gets a
        /// compile error, because no such member is declared.
        /// </summary>
        public const string D0_302383344_0_AddressString = "D0.302383344.0";
        public static DiagnosisAddress D0_302383344_0 => new DiagnosisAddress(0, 302383344, 0);
        public const string D0_302383344_1_AddressString = "D0.302383344.1";
        public static DiagnosisAddress D0_302383344_1 => new DiagnosisAddress(0, 302383344, 1);
        public const string D0_302383345_0_AddressString = "D0.302383345.0";
        public static DiagnosisAddress D0_302383345_0 => new DiagnosisAddress(0, 302383345, 0);
        public const string D0_302383345_1_AddressString = "D0.302383345.1";
        public static DiagnosisAddress D0_302383345_1 => new DiagnosisAddress(0, 302383345, 1);
        public const string D0_302383346_0_AddressString = "D0.302383346.0";
        public static DiagnosisAddress D0_302383346_0 => new DiagnosisAddress(0, 302383346, 0);
        public const string D0_302383346_1_AddressString = "D0.302383346.1";
        public static DiagnosisAddress D0_302383346_1 => new DiagnosisAddress(0, 302383346, 1);
        public const string D0_302383381_0_AddressString = "D0.302383381.0";
        public static DiagnosisAddress D0_302383381_0 => new DiagnosisAddress(0, 302383381, 0);
        public const string D0_302383381_1_AddressString = "D0.302383381.1";
        public static DiagnosisAddress D0_302383381_1 => new DiagnosisAddress(0, 302383381, 1);
        /// <summary>
        /// Entries with first component 1 start here: names and strings begin with D1, and the
        /// constructor receives 1 as its first argument. For example, D1_16842762_0 builds
        /// DiagnosisAddress(1, 16842762, 0) and pairs with "D1.16842762.0". Middle values do not
        /// determine the first component: 16842762 is declared only under D1, while the nearby
        /// 16842763 is declared only under D0.
        /// </summary>
        public const string D1_16842762_0_AddressString = "D1.16842762.0";
        public static DiagnosisAddress D1_16842762_0 => new DiagnosisAddress(1, 16842762, 0);
        /// <summary>
        /// 16908300 to 16908306 is an unbroken run of seven values, each with trailing component 0.
        /// </summary>
        public const string D1_16908300_0_AddressString = "D1.16908300.0";
        public static DiagnosisAddress D1_16908300_0 => new DiagnosisAddress(1, 16908300, 0);
        public const string D1_16908301_0_AddressString = "D1.16908301.0";
        public static DiagnosisAddress D1_16908301_0 => new DiagnosisAddress(1, 16908301, 0);
        public const string D1_16908302_0_AddressString = "D1.16908302.0";
        public static DiagnosisAddress D1_16908302_0 => new DiagnosisAddress(1, 16908302, 0);
        public const string D1_16908303_0_AddressString = "D1.16908303.0";
        public static DiagnosisAddress D1_16908303_0 => new DiagnosisAddress(1, 16908303, 0);
        public const string D1_16908304_0_AddressString = "D1.16908304.0";
        public static DiagnosisAddress D1_16908304_0 => new DiagnosisAddress(1, 16908304, 0);
        public const string D1_16908305_0_AddressString = "D1.16908305.0";
        public static DiagnosisAddress D1_16908305_0 => new DiagnosisAddress(1, 16908305, 0);
        public const string D1_16908306_0_AddressString = "D1.16908306.0";
        public static DiagnosisAddress D1_16908306_0 => new DiagnosisAddress(1, 16908306, 0);
        /// <summary>
        /// 50528308 to 50528311 is a run of four, followed by the run 83951672 to 83951674. All of
        /// them use trailing component 0.
        /// </summary>
        public const string D1_50528308_0_AddressString = "D1.50528308.0";
        public static DiagnosisAddress D1_50528308_0 => new DiagnosisAddress(1, 50528308, 0);
        public const string D1_50528309_0_AddressString = "D1.50528309.0";
        public static DiagnosisAddress D1_50528309_0 => new DiagnosisAddress(1, 50528309, 0);
        public const string D1_50528310_0_AddressString = "D1.50528310.0";
        public static DiagnosisAddress D1_50528310_0 => new DiagnosisAddress(1, 50528310, 0);
        public const string D1_50528311_0_AddressString = "D1.50528311.0";
        public static DiagnosisAddress D1_50528311_0 => new DiagnosisAddress(1, 50528311, 0);
        public const string D1_83951672_0_AddressString = "D1.83951672.0";
        public static DiagnosisAddress D1_83951672_0 => new DiagnosisAddress(1, 83951672, 0);
        public const string D1_83951673_0_AddressString = "D1.83951673.0";
        public static DiagnosisAddress D1_83951673_0 => new DiagnosisAddress(1, 83951673, 0);
        public const string D1_83951674_0_AddressString = "D1.83951674.0";
        public static DiagnosisAddress D1_83951674_0 => new DiagnosisAddress(1, 83951674, 0);
        /// <summary>
        /// The run starting at 84017211 reaches 84017232. 84017222 is not declared, so 84017221 is
        /// followed directly by 84017223, leaving twenty-one members instead of twenty-two.
        /// </summary>
        public const string D1_84017211_0_AddressString = "D1.84017211.0";
        public static DiagnosisAddress D1_84017211_0 => new DiagnosisAddress(1, 84017211, 0);
        public const string D1_84017212_0_AddressString = "D1.84017212.0";
        public static DiagnosisAddress D1_84017212_0 => new DiagnosisAddress(1, 84017212, 0);
        public const string D1_84017213_0_AddressString = "D1.84017213.0";
        public static DiagnosisAddress D1_84017213_0 => new DiagnosisAddress(1, 84017213, 0);
        public const string D1_84017214_0_AddressString = "D1.84017214.0";
        public static DiagnosisAddress D1_84017214_0 => new DiagnosisAddress(1, 84017214, 0);
        public const string D1_84017215_0_AddressString = "D1.84017215.0";
        public static DiagnosisAddress D1_84017215_0 => new DiagnosisAddress(1, 84017215, 0);
        public const string D1_84017216_0_AddressString = "D1.84017216.0";
        public static DiagnosisAddress D1_84017216_0 => new DiagnosisAddress(1, 84017216, 0);
        public const string D1_84017217_0_AddressString = "D1.84017217.0";
        public static DiagnosisAddress D1_84017217_0 => new DiagnosisAddress(1, 84017217, 0);
        public const string D1_84017218_0_AddressString = "D1.84017218.0";
        public static DiagnosisAddress D1_84017218_0 => new DiagnosisAddress(1, 84017218, 0);
        public const string D1_84017219_0_AddressString = "D1.84017219.0";
        public static DiagnosisAddress D1_84017219_0 => new DiagnosisAddress(1, 84017219, 0);
        public const string D1_84017220_0_AddressString = "D1.84017220.0";
        public static DiagnosisAddress D1_84017220_0 => new DiagnosisAddress(1, 84017220, 0);
        public const string D1_84017221_0_AddressString = "D1.84017221.0";
        public static DiagnosisAddress D1_84017221_0 => new DiagnosisAddress(1, 84017221, 0);
        public const string D1_84017223_0_AddressString = "D1.84017223.0";
        public static DiagnosisAddress D1_84017223_0 => new DiagnosisAddress(1, 84017223, 0);
        public const string D1_84017224_0_AddressString = "D1.84017224.0";
        public static DiagnosisAddress D1_84017224_0 => new DiagnosisAddress(1, 84017224, 0);
        public const string D1_84017225_0_AddressString = "D1.84017225.0";
        public static DiagnosisAddress D1_84017225_0 => new DiagnosisAddress(1, 84017225, 0);
        public const string D1_84017226_0_AddressString = "D1.84017226.0";
        public static DiagnosisAddress D1_84017226_0 => new DiagnosisAddress(1, 84017226, 0);
        public const string D1_84017227_0_AddressString = "D1.84017227.0";
        public static DiagnosisAddress D1_84017227_0 => new DiagnosisAddress(1, 84017227, 0);
        public const string D1_84017228_0_AddressString = "D1.84017228.0";
        public static DiagnosisAddress D1_84017228_0 => new DiagnosisAddress(1, 84017228, 0);
        public const string D1_84017229_0_AddressString = "D1.84017229.0";
        public static DiagnosisAddress D1_84017229_0 => new DiagnosisAddress(1, 84017229, 0);
        public const string D1_84017230_0_AddressString = "D1.84017230.0";
        public static DiagnosisAddress D1_84017230_0 => new DiagnosisAddress(1, 84017230, 0);
        public const string D1_84017231_0_AddressString = "D1.84017231.0";
        public static DiagnosisAddress D1_84017231_0 => new DiagnosisAddress(1, 84017231, 0);
        public const string D1_84017232_0_AddressString = "D1.84017232.0";
        public static DiagnosisAddress D1_84017232_0 => new DiagnosisAddress(1, 84017232, 0);
        /// <summary>
        /// After that run come single values and short runs: 84017397; 84017430 to 84017432;
        /// 84017434 to 84017436, with 84017433 not declared; 84017516; 84017548 and 84017549; and
        /// 84017583 and 84017584.
        /// </summary>
        public const string D1_84017397_0_AddressString = "D1.84017397.0";
        public static DiagnosisAddress D1_84017397_0 => new DiagnosisAddress(1, 84017397, 0);
        public const string D1_84017430_0_AddressString = "D1.84017430.0";
        public static DiagnosisAddress D1_84017430_0 => new DiagnosisAddress(1, 84017430, 0);
        public const string D1_84017431_0_AddressString = "D1.84017431.0";
        public static DiagnosisAddress D1_84017431_0 => new DiagnosisAddress(1, 84017431, 0);
        public const string D1_84017432_0_AddressString = "D1.84017432.0";
        public static DiagnosisAddress D1_84017432_0 => new DiagnosisAddress(1, 84017432, 0);
        public const string D1_84017434_0_AddressString = "D1.84017434.0";
        public static DiagnosisAddress D1_84017434_0 => new DiagnosisAddress(1, 84017434, 0);
        public const string D1_84017435_0_AddressString = "D1.84017435.0";
        public static DiagnosisAddress D1_84017435_0 => new DiagnosisAddress(1, 84017435, 0);
        public const string D1_84017436_0_AddressString = "D1.84017436.0";
        public static DiagnosisAddress D1_84017436_0 => new DiagnosisAddress(1, 84017436, 0);
        public const string D1_84017516_0_AddressString = "D1.84017516.0";
        public static DiagnosisAddress D1_84017516_0 => new DiagnosisAddress(1, 84017516, 0);
        public const string D1_84017548_0_AddressString = "D1.84017548.0";
        public static DiagnosisAddress D1_84017548_0 => new DiagnosisAddress(1, 84017548, 0);
        public const string D1_84017549_0_AddressString = "D1.84017549.0";
        public static DiagnosisAddress D1_84017549_0 => new DiagnosisAddress(1, 84017549, 0);
        public const string D1_84017583_0_AddressString = "D1.84017583.0";
        public static DiagnosisAddress D1_84017583_0 => new DiagnosisAddress(1, 84017583, 0);
        public const string D1_84017584_0_AddressString = "D1.84017584.0";
        public static DiagnosisAddress D1_84017584_0 => new DiagnosisAddress(1, 84017584, 0);
        /// <summary>
        /// 100663366 stands apart from the run 100663377 to 100663379 and from 100663544. The D0
        /// entries 100663380 and 100663381 continue those middle values numerically but carry first
        /// component 0. The two groups therefore pass different first arguments to the constructor
        /// despite adjacent middle values.
        /// </summary>
        public const string D1_100663366_0_AddressString = "D1.100663366.0";
        public static DiagnosisAddress D1_100663366_0 => new DiagnosisAddress(1, 100663366, 0);
        public const string D1_100663377_0_AddressString = "D1.100663377.0";
        public static DiagnosisAddress D1_100663377_0 => new DiagnosisAddress(1, 100663377, 0);
        public const string D1_100663378_0_AddressString = "D1.100663378.0";
        public static DiagnosisAddress D1_100663378_0 => new DiagnosisAddress(1, 100663378, 0);
        public const string D1_100663379_0_AddressString = "D1.100663379.0";
        public static DiagnosisAddress D1_100663379_0 => new DiagnosisAddress(1, 100663379, 0);
        public const string D1_100663544_0_AddressString = "D1.100663544.0";
        public static DiagnosisAddress D1_100663544_0 => new DiagnosisAddress(1, 100663544, 0);
        /// <summary>
        /// 100794454 to 100794459 is a run of six, and 100794641 to 100794643 a separate run of
        /// three. All use trailing component 0.
        /// </summary>
        public const string D1_100794454_0_AddressString = "D1.100794454.0";
        public static DiagnosisAddress D1_100794454_0 => new DiagnosisAddress(1, 100794454, 0);
        public const string D1_100794455_0_AddressString = "D1.100794455.0";
        public static DiagnosisAddress D1_100794455_0 => new DiagnosisAddress(1, 100794455, 0);
        public const string D1_100794456_0_AddressString = "D1.100794456.0";
        public static DiagnosisAddress D1_100794456_0 => new DiagnosisAddress(1, 100794456, 0);
        public const string D1_100794457_0_AddressString = "D1.100794457.0";
        public static DiagnosisAddress D1_100794457_0 => new DiagnosisAddress(1, 100794457, 0);
        public const string D1_100794458_0_AddressString = "D1.100794458.0";
        public static DiagnosisAddress D1_100794458_0 => new DiagnosisAddress(1, 100794458, 0);
        public const string D1_100794459_0_AddressString = "D1.100794459.0";
        public static DiagnosisAddress D1_100794459_0 => new DiagnosisAddress(1, 100794459, 0);
        public const string D1_100794641_0_AddressString = "D1.100794641.0";
        public static DiagnosisAddress D1_100794641_0 => new DiagnosisAddress(1, 100794641, 0);
        public const string D1_100794642_0_AddressString = "D1.100794642.0";
        public static DiagnosisAddress D1_100794642_0 => new DiagnosisAddress(1, 100794642, 0);
        public const string D1_100794643_0_AddressString = "D1.100794643.0";
        public static DiagnosisAddress D1_100794643_0 => new DiagnosisAddress(1, 100794643, 0);
        /// <summary>
        /// 117506157 to 117506168 and 117571705 to 117571717 are the two longest unbroken runs
        /// under first component 1, with twelve and thirteen entries. Both use trailing component 0
        /// throughout.
        /// </summary>
        public const string D1_117506157_0_AddressString = "D1.117506157.0";
        public static DiagnosisAddress D1_117506157_0 => new DiagnosisAddress(1, 117506157, 0);
        public const string D1_117506158_0_AddressString = "D1.117506158.0";
        public static DiagnosisAddress D1_117506158_0 => new DiagnosisAddress(1, 117506158, 0);
        public const string D1_117506159_0_AddressString = "D1.117506159.0";
        public static DiagnosisAddress D1_117506159_0 => new DiagnosisAddress(1, 117506159, 0);
        public const string D1_117506160_0_AddressString = "D1.117506160.0";
        public static DiagnosisAddress D1_117506160_0 => new DiagnosisAddress(1, 117506160, 0);
        public const string D1_117506161_0_AddressString = "D1.117506161.0";
        public static DiagnosisAddress D1_117506161_0 => new DiagnosisAddress(1, 117506161, 0);
        public const string D1_117506162_0_AddressString = "D1.117506162.0";
        public static DiagnosisAddress D1_117506162_0 => new DiagnosisAddress(1, 117506162, 0);
        public const string D1_117506163_0_AddressString = "D1.117506163.0";
        public static DiagnosisAddress D1_117506163_0 => new DiagnosisAddress(1, 117506163, 0);
        public const string D1_117506164_0_AddressString = "D1.117506164.0";
        public static DiagnosisAddress D1_117506164_0 => new DiagnosisAddress(1, 117506164, 0);
        public const string D1_117506165_0_AddressString = "D1.117506165.0";
        public static DiagnosisAddress D1_117506165_0 => new DiagnosisAddress(1, 117506165, 0);
        public const string D1_117506166_0_AddressString = "D1.117506166.0";
        public static DiagnosisAddress D1_117506166_0 => new DiagnosisAddress(1, 117506166, 0);
        public const string D1_117506167_0_AddressString = "D1.117506167.0";
        public static DiagnosisAddress D1_117506167_0 => new DiagnosisAddress(1, 117506167, 0);
        public const string D1_117506168_0_AddressString = "D1.117506168.0";
        public static DiagnosisAddress D1_117506168_0 => new DiagnosisAddress(1, 117506168, 0);
        public const string D1_117571705_0_AddressString = "D1.117571705.0";
        public static DiagnosisAddress D1_117571705_0 => new DiagnosisAddress(1, 117571705, 0);
        public const string D1_117571706_0_AddressString = "D1.117571706.0";
        public static DiagnosisAddress D1_117571706_0 => new DiagnosisAddress(1, 117571706, 0);
        public const string D1_117571707_0_AddressString = "D1.117571707.0";
        public static DiagnosisAddress D1_117571707_0 => new DiagnosisAddress(1, 117571707, 0);
        public const string D1_117571708_0_AddressString = "D1.117571708.0";
        public static DiagnosisAddress D1_117571708_0 => new DiagnosisAddress(1, 117571708, 0);
        public const string D1_117571709_0_AddressString = "D1.117571709.0";
        public static DiagnosisAddress D1_117571709_0 => new DiagnosisAddress(1, 117571709, 0);
        public const string D1_117571710_0_AddressString = "D1.117571710.0";
        public static DiagnosisAddress D1_117571710_0 => new DiagnosisAddress(1, 117571710, 0);
        public const string D1_117571711_0_AddressString = "D1.117571711.0";
        public static DiagnosisAddress D1_117571711_0 => new DiagnosisAddress(1, 117571711, 0);
        public const string D1_117571712_0_AddressString = "D1.117571712.0";
        public static DiagnosisAddress D1_117571712_0 => new DiagnosisAddress(1, 117571712, 0);
        public const string D1_117571713_0_AddressString = "D1.117571713.0";
        public static DiagnosisAddress D1_117571713_0 => new DiagnosisAddress(1, 117571713, 0);
        public const string D1_117571714_0_AddressString = "D1.117571714.0";
        public static DiagnosisAddress D1_117571714_0 => new DiagnosisAddress(1, 117571714, 0);
        public const string D1_117571715_0_AddressString = "D1.117571715.0";
        public static DiagnosisAddress D1_117571715_0 => new DiagnosisAddress(1, 117571715, 0);
        public const string D1_117571716_0_AddressString = "D1.117571716.0";
        public static DiagnosisAddress D1_117571716_0 => new DiagnosisAddress(1, 117571716, 0);
        public const string D1_117571717_0_AddressString = "D1.117571717.0";
        public static DiagnosisAddress D1_117571717_0 => new DiagnosisAddress(1, 117571717, 0);
        /// <summary>
        /// 117637254 and 117637255, then 117702792 and 117702793, are two separate pairs. 117768330
        /// is a single entry.
        /// </summary>
        public const string D1_117637254_0_AddressString = "D1.117637254.0";
        public static DiagnosisAddress D1_117637254_0 => new DiagnosisAddress(1, 117637254, 0);
        public const string D1_117637255_0_AddressString = "D1.117637255.0";
        public static DiagnosisAddress D1_117637255_0 => new DiagnosisAddress(1, 117637255, 0);
        public const string D1_117702792_0_AddressString = "D1.117702792.0";
        public static DiagnosisAddress D1_117702792_0 => new DiagnosisAddress(1, 117702792, 0);
        public const string D1_117702793_0_AddressString = "D1.117702793.0";
        public static DiagnosisAddress D1_117702793_0 => new DiagnosisAddress(1, 117702793, 0);
        public const string D1_117768330_0_AddressString = "D1.117768330.0";
        public static DiagnosisAddress D1_117768330_0 => new DiagnosisAddress(1, 117768330, 0);
        public const string D1_134414727_0_AddressString = "D1.134414727.0";
        public static DiagnosisAddress D1_134414727_0 => new DiagnosisAddress(1, 134414727, 0);
        public const string D1_134807696_0_AddressString = "D1.134807696.0";
        public static DiagnosisAddress D1_134807696_0 => new DiagnosisAddress(1, 134807696, 0);
        /// <summary>
        /// 134807840, 134807841, 134807846, 134807851 and 134807934 are separate values, not a
        /// range. D1_134807696_0 just above is the first-component-1 neighbour of D0_134807697_0.
        /// </summary>
        public const string D1_134807840_0_AddressString = "D1.134807840.0";
        public static DiagnosisAddress D1_134807840_0 => new DiagnosisAddress(1, 134807840, 0);
        public const string D1_134807841_0_AddressString = "D1.134807841.0";
        public static DiagnosisAddress D1_134807841_0 => new DiagnosisAddress(1, 134807841, 0);
        public const string D1_134807846_0_AddressString = "D1.134807846.0";
        public static DiagnosisAddress D1_134807846_0 => new DiagnosisAddress(1, 134807846, 0);
        public const string D1_134807851_0_AddressString = "D1.134807851.0";
        public static DiagnosisAddress D1_134807851_0 => new DiagnosisAddress(1, 134807851, 0);
        public const string D1_134807934_0_AddressString = "D1.134807934.0";
        public static DiagnosisAddress D1_134807934_0 => new DiagnosisAddress(1, 134807934, 0);
        /// <summary>
        /// D1_135004432_0 here and D1_135004410_0 near the end of the class have similar digits but
        /// are declared far apart. A member's position in the class matters neither to the compiler
        /// nor to callers.
        /// </summary>
        public const string D1_135004432_0_AddressString = "D1.135004432.0";
        public static DiagnosisAddress D1_135004432_0 => new DiagnosisAddress(1, 135004432, 0);
        /// <summary>
        /// The 150995090 pair, the 151060628 to 151060630 run and the 151126167 pair are three
        /// small groups, all with trailing component 0.
        /// </summary>
        public const string D1_150995090_0_AddressString = "D1.150995090.0";
        public static DiagnosisAddress D1_150995090_0 => new DiagnosisAddress(1, 150995090, 0);
        public const string D1_150995091_0_AddressString = "D1.150995091.0";
        public static DiagnosisAddress D1_150995091_0 => new DiagnosisAddress(1, 150995091, 0);
        public const string D1_151060628_0_AddressString = "D1.151060628.0";
        public static DiagnosisAddress D1_151060628_0 => new DiagnosisAddress(1, 151060628, 0);
        public const string D1_151060629_0_AddressString = "D1.151060629.0";
        public static DiagnosisAddress D1_151060629_0 => new DiagnosisAddress(1, 151060629, 0);
        public const string D1_151060630_0_AddressString = "D1.151060630.0";
        public static DiagnosisAddress D1_151060630_0 => new DiagnosisAddress(1, 151060630, 0);
        public const string D1_151126167_0_AddressString = "D1.151126167.0";
        public static DiagnosisAddress D1_151126167_0 => new DiagnosisAddress(1, 151126167, 0);
        public const string D1_151126168_0_AddressString = "D1.151126168.0";
        public static DiagnosisAddress D1_151126168_0 => new DiagnosisAddress(1, 151126168, 0);
        /// <summary>
        /// This entry takes the middle value that the D0 run 167837849 to 167837854 passes over.
        /// The unbroken sequence of middle values is covered only by combining both first
        /// components, and a caller must use D1 for this one.
        /// </summary>
        public const string D1_167837852_0_AddressString = "D1.167837852.0";
        public static DiagnosisAddress D1_167837852_0 => new DiagnosisAddress(1, 167837852, 0);
        /// <summary>
        /// 184615075 is declared only under first component 1, though 184615071 to 184615074 are
        /// declared under first component 0. D1_184615075_0 builds DiagnosisAddress(1, 184615075,
        /// 0), while D0_184615075_0 is not a member.
        /// </summary>
        public const string D1_184615075_0_AddressString = "D1.184615075.0";
        public static DiagnosisAddress D1_184615075_0 => new DiagnosisAddress(1, 184615075, 0);
        /// <summary>
        /// 201392336 to 201392341 and 218235097 to 218235100 are runs of six and four consecutive
        /// values, each with trailing component 0 only.
        /// </summary>
        public const string D1_201392336_0_AddressString = "D1.201392336.0";
        public static DiagnosisAddress D1_201392336_0 => new DiagnosisAddress(1, 201392336, 0);
        public const string D1_201392337_0_AddressString = "D1.201392337.0";
        public static DiagnosisAddress D1_201392337_0 => new DiagnosisAddress(1, 201392337, 0);
        public const string D1_201392338_0_AddressString = "D1.201392338.0";
        public static DiagnosisAddress D1_201392338_0 => new DiagnosisAddress(1, 201392338, 0);
        public const string D1_201392339_0_AddressString = "D1.201392339.0";
        public static DiagnosisAddress D1_201392339_0 => new DiagnosisAddress(1, 201392339, 0);
        public const string D1_201392340_0_AddressString = "D1.201392340.0";
        public static DiagnosisAddress D1_201392340_0 => new DiagnosisAddress(1, 201392340, 0);
        public const string D1_201392341_0_AddressString = "D1.201392341.0";
        public static DiagnosisAddress D1_201392341_0 => new DiagnosisAddress(1, 201392341, 0);
        public const string D1_218235097_0_AddressString = "D1.218235097.0";
        public static DiagnosisAddress D1_218235097_0 => new DiagnosisAddress(1, 218235097, 0);
        public const string D1_218235098_0_AddressString = "D1.218235098.0";
        public static DiagnosisAddress D1_218235098_0 => new DiagnosisAddress(1, 218235098, 0);
        public const string D1_218235099_0_AddressString = "D1.218235099.0";
        public static DiagnosisAddress D1_218235099_0 => new DiagnosisAddress(1, 218235099, 0);
        public const string D1_218235100_0_AddressString = "D1.218235100.0";
        public static DiagnosisAddress D1_218235100_0 => new DiagnosisAddress(1, 218235100, 0);
        /// <summary>
        /// 301990206 under first component 1 has trailing components 0 and 1. Its D0 neighbour
        /// 301990115 uses 0 to 2, so the count of trailing components is set per entry, not per
        /// first component.
        /// </summary>
        public const string D1_301990206_0_AddressString = "D1.301990206.0";
        public static DiagnosisAddress D1_301990206_0 => new DiagnosisAddress(1, 301990206, 0);
        public const string D1_301990206_1_AddressString = "D1.301990206.1";
        public static DiagnosisAddress D1_301990206_1 => new DiagnosisAddress(1, 301990206, 1);
        /// <summary>
        /// 302449005 to 302449012 is a run of eight consecutive values, each with trailing
        /// components 0 and 1, sixteen pairs in all. 302449012 is the largest middle value in the
        /// class and still well below int.MaxValue.
        /// </summary>
        public const string D1_302449005_0_AddressString = "D1.302449005.0";
        public static DiagnosisAddress D1_302449005_0 => new DiagnosisAddress(1, 302449005, 0);
        public const string D1_302449005_1_AddressString = "D1.302449005.1";
        public static DiagnosisAddress D1_302449005_1 => new DiagnosisAddress(1, 302449005, 1);
        public const string D1_302449006_0_AddressString = "D1.302449006.0";
        public static DiagnosisAddress D1_302449006_0 => new DiagnosisAddress(1, 302449006, 0);
        public const string D1_302449006_1_AddressString = "D1.302449006.1";
        public static DiagnosisAddress D1_302449006_1 => new DiagnosisAddress(1, 302449006, 1);
        public const string D1_302449007_0_AddressString = "D1.302449007.0";
        public static DiagnosisAddress D1_302449007_0 => new DiagnosisAddress(1, 302449007, 0);
        public const string D1_302449007_1_AddressString = "D1.302449007.1";
        public static DiagnosisAddress D1_302449007_1 => new DiagnosisAddress(1, 302449007, 1);
        public const string D1_302449008_0_AddressString = "D1.302449008.0";
        public static DiagnosisAddress D1_302449008_0 => new DiagnosisAddress(1, 302449008, 0);
        public const string D1_302449008_1_AddressString = "D1.302449008.1";
        public static DiagnosisAddress D1_302449008_1 => new DiagnosisAddress(1, 302449008, 1);
        public const string D1_302449009_0_AddressString = "D1.302449009.0";
        public static DiagnosisAddress D1_302449009_0 => new DiagnosisAddress(1, 302449009, 0);
        public const string D1_302449009_1_AddressString = "D1.302449009.1";
        public static DiagnosisAddress D1_302449009_1 => new DiagnosisAddress(1, 302449009, 1);
        public const string D1_302449010_0_AddressString = "D1.302449010.0";
        public static DiagnosisAddress D1_302449010_0 => new DiagnosisAddress(1, 302449010, 0);
        public const string D1_302449010_1_AddressString = "D1.302449010.1";
        public static DiagnosisAddress D1_302449010_1 => new DiagnosisAddress(1, 302449010, 1);
        public const string D1_302449011_0_AddressString = "D1.302449011.0";
        public static DiagnosisAddress D1_302449011_0 => new DiagnosisAddress(1, 302449011, 0);
        public const string D1_302449011_1_AddressString = "D1.302449011.1";
        public static DiagnosisAddress D1_302449011_1 => new DiagnosisAddress(1, 302449011, 1);
        public const string D1_302449012_0_AddressString = "D1.302449012.0";
        public static DiagnosisAddress D1_302449012_0 => new DiagnosisAddress(1, 302449012, 0);
        public const string D1_302449012_1_AddressString = "D1.302449012.1";
        public static DiagnosisAddress D1_302449012_1 => new DiagnosisAddress(1, 302449012, 1);
        /// <summary>
        /// After the D1 block, the remaining entries return to first component 0, so the ascending
        /// order used above does not hold here. Declaring the same name twice is a compile error,
        /// which blocks duplicates under the standard naming rule. Two different names carrying the
        /// same string or arguments would compile without complaint, so search for an address
        /// before adding it.
        /// </summary>
        public const string D0_134480014_0_AddressString = "D0.134480014.0";
        public static DiagnosisAddress D0_134480014_0 => new DiagnosisAddress(0, 134480014, 0);
        /// <summary>
        /// 134480014 and 134480015 are numerically close to the earlier D0 pair 134480118 and
        /// 134480119 but are separate addresses. 134480153 is a single entry.
        /// </summary>
        public const string D0_134480015_0_AddressString = "D0.134480015.0";
        public static DiagnosisAddress D0_134480015_0 => new DiagnosisAddress(0, 134480015, 0);
        public const string D0_134480153_0_AddressString = "D0.134480153.0";
        public static DiagnosisAddress D0_134480153_0 => new DiagnosisAddress(0, 134480153, 0);
        /// <summary>
        /// The first component is 1 again here, between D0 entries: D1_135004410_0 builds
        /// DiagnosisAddress(1, 135004410, 0). The digit after D in each name, not the surrounding
        /// entries, tells which first component a member uses.
        /// </summary>
        public const string D1_135004410_0_AddressString = "D1.135004410.0";
        public static DiagnosisAddress D1_135004410_0 => new DiagnosisAddress(1, 135004410, 0);
        /// <summary>
        /// The last two pairs, 135070090 and 135070091, use first component 0 and trailing
        /// component 0. A new address can be appended after them or placed in sorted position;
        /// either compiles the same, as long as the name, the string and the arguments agree.
        /// </summary>
        public const string D0_135070090_0_AddressString = "D0.135070090.0";
        public static DiagnosisAddress D0_135070090_0 => new DiagnosisAddress(0, 135070090, 0);
        public const string D0_135070091_0_AddressString = "D0.135070091.0";
        public static DiagnosisAddress D0_135070091_0 => new DiagnosisAddress(0, 135070091, 0);
    }
}
