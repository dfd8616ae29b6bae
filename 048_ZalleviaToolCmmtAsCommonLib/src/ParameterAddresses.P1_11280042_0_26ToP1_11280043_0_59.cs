/*
 * Exposes a fixed table of parameter addresses as read-only static properties, each of which
 * builds a ParameterAddress from a type-name string followed by four integers. The properties hold
 * no state and share nothing: every getter calls the constructor afresh, so callers may read them
 * in any order and any number of times. Each property name spells out the four integers, joined by
 * underscores after the letter P. Entries whose second integer is 11280042 use "UINT16" and run
 * the last integer from 26 to 63. Entries whose second integer is 11280043 use "UINT32" and run it
 * from 0 to 59.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Worked example of the naming rule: P1_11280042_0_26 splits at the underscores into 1,
        /// 11280042, 0 and 26, which are exactly the four integers passed after "UINT16" below. The
        /// compiler does not link the name to the arguments, so a new or edited entry must keep
        /// both in step by hand, or code that reads the property by its name would receive a
        /// different address than the name promises.
        /// </summary>
        public static ParameterAddress P1_11280042_0_26
        {
            // The getter is expression-bodied with no backing field, so each read allocates a new
            // ParameterAddress; two reads of the same property give two separate objects, never
            // one cached instance.
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 26);
        }

        /// <summary>
        /// Within this run only the last integer changes from one property to the next; the type
        /// string, the first three integers and the property layout stay identical, so neighbouring
        /// entries differ by that single trailing value.
        /// </summary>
        public static ParameterAddress P1_11280042_0_27
        {
            // The string comes first and the integers follow in the same order as they appear in
            // the property name; the compiler checks only that each argument has a usable type,
            // not that the values are in the right places.
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 27);
        }

        public static ParameterAddress P1_11280042_0_28
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 28);
        }

        public static ParameterAddress P1_11280042_0_29
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 29);
        }

        public static ParameterAddress P1_11280042_0_30
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 30);
        }

        public static ParameterAddress P1_11280042_0_31
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 31);
        }

        public static ParameterAddress P1_11280042_0_32
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 32);
        }

        public static ParameterAddress P1_11280042_0_33
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 33);
        }

        public static ParameterAddress P1_11280042_0_34
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 34);
        }

        public static ParameterAddress P1_11280042_0_35
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 35);
        }

        public static ParameterAddress P1_11280042_0_36
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 36);
        }

        public static ParameterAddress P1_11280042_0_37
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 37);
        }

        public static ParameterAddress P1_11280042_0_38
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 38);
        }

        public static ParameterAddress P1_11280042_0_39
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 39);
        }

        public static ParameterAddress P1_11280042_0_40
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 40);
        }

        public static ParameterAddress P1_11280042_0_41
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 41);
        }

        public static ParameterAddress P1_11280042_0_42
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 42);
        }

        public static ParameterAddress P1_11280042_0_43
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 43);
        }

        /// <summary>
        /// Within the UINT16 run the last integer rises by exactly one per property with no gaps,
        /// from 26 to 63, so a skipped or repeated number in a new entry would break that
        /// contiguous sequence.
        /// </summary>
        public static ParameterAddress P1_11280042_0_44
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 44);
        }

        public static ParameterAddress P1_11280042_0_45
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 45);
        }

        public static ParameterAddress P1_11280042_0_46
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 46);
        }

        public static ParameterAddress P1_11280042_0_47
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 47);
        }

        public static ParameterAddress P1_11280042_0_48
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 48);
        }

        public static ParameterAddress P1_11280042_0_49
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 49);
        }

        /// <summary>
        /// The getter passes only literal constants, takes no arguments and has no branches, so its
        /// result cannot vary with caller input or with earlier reads.
        /// </summary>
        public static ParameterAddress P1_11280042_0_50
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 50);
        }

        public static ParameterAddress P1_11280042_0_51
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 51);
        }

        public static ParameterAddress P1_11280042_0_52
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 52);
        }

        public static ParameterAddress P1_11280042_0_53
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 53);
        }

        public static ParameterAddress P1_11280042_0_54
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 54);
        }

        public static ParameterAddress P1_11280042_0_55
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 55);
        }

        public static ParameterAddress P1_11280042_0_56
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 56);
        }

        public static ParameterAddress P1_11280042_0_57
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 57);
        }

        public static ParameterAddress P1_11280042_0_58
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 58);
        }

        /// <summary>
        /// The UINT16 run does not stop where the UINT32 run below does: these entries continue
        /// past 59 up to 63, while the 11280043 entries end at 59.
        /// </summary>
        public static ParameterAddress P1_11280042_0_59
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 59);
        }

        public static ParameterAddress P1_11280042_0_60
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 60);
        }

        public static ParameterAddress P1_11280042_0_61
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 61);
        }

        public static ParameterAddress P1_11280042_0_62
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 62);
        }

        /// <summary>
        /// Last entry with 11280042; the final integer reaches 63 here, so this run covers 26
        /// through 63, which is 38 properties.
        /// </summary>
        public static ParameterAddress P1_11280042_0_63
        {
            get => new ParameterAddress("UINT16", 1, 11280042, 0, 63);
        }

        /// <summary>
        /// Here the second integer steps from 11280042 to 11280043, the last integer restarts at 0,
        /// and the type string changes; code that assumes every address in this class carries the
        /// same type string would be wrong from this point on.
        /// </summary>
        public static ParameterAddress P1_11280043_0_0
        {
            // "UINT32" replaces "UINT16" for this and each following entry; apart from that string
            // and the second integer, the constructor call has the same shape as in the run above.
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 0);
        }

        public static ParameterAddress P1_11280043_0_1
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 1);
        }

        public static ParameterAddress P1_11280043_0_2
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 2);
        }

        public static ParameterAddress P1_11280043_0_3
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 3);
        }

        public static ParameterAddress P1_11280043_0_4
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 4);
        }

        public static ParameterAddress P1_11280043_0_5
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 5);
        }

        public static ParameterAddress P1_11280043_0_6
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 6);
        }

        public static ParameterAddress P1_11280043_0_7
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 7);
        }

        public static ParameterAddress P1_11280043_0_8
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 8);
        }

        public static ParameterAddress P1_11280043_0_9
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 9);
        }

        /// <summary>
        /// From here the last integer has two digits, so the property names grow by one character,
        /// for example P1_11280043_0_9 followed by P1_11280043_0_10; code that sorts these names as
        /// text would place 10 before 2.
        /// </summary>
        public static ParameterAddress P1_11280043_0_10
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 10);
        }

        public static ParameterAddress P1_11280043_0_11
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 11);
        }

        public static ParameterAddress P1_11280043_0_12
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 12);
        }

        public static ParameterAddress P1_11280043_0_13
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 13);
        }

        public static ParameterAddress P1_11280043_0_14
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 14);
        }

        public static ParameterAddress P1_11280043_0_15
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 15);
        }

        public static ParameterAddress P1_11280043_0_16
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 16);
        }

        public static ParameterAddress P1_11280043_0_17
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 17);
        }

        public static ParameterAddress P1_11280043_0_18
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 18);
        }

        public static ParameterAddress P1_11280043_0_19
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 19);
        }

        /// <summary>
        /// Like every entry, this one passes 1 as the first integer and 0 as the third; those two
        /// values are the same in both runs, while the second and fourth integers change.
        /// </summary>
        public static ParameterAddress P1_11280043_0_20
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 20);
        }

        public static ParameterAddress P1_11280043_0_21
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 21);
        }

        public static ParameterAddress P1_11280043_0_22
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 22);
        }

        public static ParameterAddress P1_11280043_0_23
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 23);
        }

        public static ParameterAddress P1_11280043_0_24
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 24);
        }

        public static ParameterAddress P1_11280043_0_25
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 25);
        }

        public static ParameterAddress P1_11280043_0_26
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 26);
        }

        public static ParameterAddress P1_11280043_0_27
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 27);
        }

        public static ParameterAddress P1_11280043_0_28
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 28);
        }

        public static ParameterAddress P1_11280043_0_29
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 29);
        }

        /// <summary>
        /// Because these are properties rather than fields, referring to one, for example
        /// ParameterAddresses.P1_11280043_0_30, runs the constructor at that moment rather than
        /// once when the class is first used.
        /// </summary>
        public static ParameterAddress P1_11280043_0_30
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 30);
        }

        public static ParameterAddress P1_11280043_0_31
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 31);
        }

        public static ParameterAddress P1_11280043_0_32
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 32);
        }

        public static ParameterAddress P1_11280043_0_33
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 33);
        }

        public static ParameterAddress P1_11280043_0_34
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 34);
        }

        public static ParameterAddress P1_11280043_0_35
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 35);
        }

        public static ParameterAddress P1_11280043_0_36
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 36);
        }

        public static ParameterAddress P1_11280043_0_37
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 37);
        }

        public static ParameterAddress P1_11280043_0_38
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 38);
        }

        public static ParameterAddress P1_11280043_0_39
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 39);
        }

        /// <summary>
        /// The names are valid C# identifiers because underscores separate the numbers and the
        /// leading P keeps each name from starting with a digit.
        /// </summary>
        public static ParameterAddress P1_11280043_0_40
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 40);
        }

        public static ParameterAddress P1_11280043_0_41
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 41);
        }

        public static ParameterAddress P1_11280043_0_42
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 42);
        }

        public static ParameterAddress P1_11280043_0_43
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 43);
        }

        public static ParameterAddress P1_11280043_0_44
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 44);
        }

        public static ParameterAddress P1_11280043_0_45
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 45);
        }

        public static ParameterAddress P1_11280043_0_46
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 46);
        }

        public static ParameterAddress P1_11280043_0_47
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 47);
        }

        public static ParameterAddress P1_11280043_0_48
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 48);
        }

        public static ParameterAddress P1_11280043_0_49
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 49);
        }

        public static ParameterAddress P1_11280043_0_50
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 50);
        }

        public static ParameterAddress P1_11280043_0_51
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 51);
        }

        public static ParameterAddress P1_11280043_0_52
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 52);
        }

        public static ParameterAddress P1_11280043_0_53
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 53);
        }

        public static ParameterAddress P1_11280043_0_54
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 54);
        }

        public static ParameterAddress P1_11280043_0_55
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 55);
        }

        public static ParameterAddress P1_11280043_0_56
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 56);
        }

        public static ParameterAddress P1_11280043_0_57
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 57);
        }

        public static ParameterAddress P1_11280043_0_58
        {
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 58);
        }

        public static ParameterAddress P1_11280043_0_59
        {
            // Final entry: the UINT32 run covers last integers 0 through 59, which is 60
            // properties, giving 98 properties across the two runs.
            get => new ParameterAddress("UINT32", 1, 11280043, 0, 59);
        }
    }
}
