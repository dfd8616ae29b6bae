/*
 * Holds a fixed catalog of ParameterAddress values as read-only static properties. Each property
 * builds its value on demand by calling the ParameterAddress constructor with five literal
 * arguments, then returns it. No field, cache or other shared state sits between the properties,
 * so they can be read in any order and always pass the same arguments. Every property here passes
 * the same text "RecordTableDataFieldUnion", the same second argument 1 and the same fourth
 * argument 0, and differs only in the third and fifth arguments. The property names spell out
 * those numbers, so callers pick an address by name instead of building the argument tuple
 * themselves.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
namespace Zallevia.Tool.CmmtAs.CommonLib
{
    public static partial class ParameterAddresses
    {
        #region P1

        /// <summary>
        /// Every property in this region follows one naming rule: the name is "P" followed by the
        /// second constructor argument, then the third, fourth and fifth arguments, joined by
        /// underscores. For P1_526788_0_9 that reads P + 1, then 526788, 0 and 9, exactly the
        /// arguments passed below. A new entry must keep its name and arguments in step, because
        /// callers see only the name and nothing here checks that the two agree.
        /// </summary>
        public static ParameterAddress P1_526788_0_9 
        {
            // The getter has no backing field and runs its body on every access, so reading
            // P1_526788_0_9 twice calls the constructor twice and yields two separately built
            // values. Comparing or looking up addresses therefore depends on how ParameterAddress
            // compares its values, not on getting the same object back.
            get
            {
                // The argument order is the text, then 1, then 526788, then 0, then 9. Swapping
                // any two numeric arguments would still compile, so when this line is copied for a
                // new entry, its numbers must be matched to the property name by hand.
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 9);
            }
        }
        /// <summary>
        /// The first group, with third argument 526788, starts at a last argument of 9 and rises by
        /// one per property through 15, seven properties in all.
        /// </summary>
        public static ParameterAddress P1_526788_0_10 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 10);
            }
        }
        public static ParameterAddress P1_526788_0_11 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 11);
            }
        }
        public static ParameterAddress P1_526788_0_12 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 12);
            }
        }
        public static ParameterAddress P1_526788_0_13 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 13);
            }
        }
        public static ParameterAddress P1_526788_0_14 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 14);
            }
        }
        /// <summary>
        /// P1_526788_0_15 is the last property with third argument 526788. The next property raises
        /// the third argument by one to 526789 and restarts the last argument at 0, and the rest of
        /// the region keeps that ordering.
        /// </summary>
        public static ParameterAddress P1_526788_0_15 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526788, 0, 15);
            }
        }
        /// <summary>
        /// The 526789 group covers last arguments 0 through 15 with no gaps, sixteen properties in
        /// all. Reading the names in order, P1_526789_0_15 is followed directly by P1_526790_0_0.
        /// </summary>
        public static ParameterAddress P1_526789_0_0 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 0);
            }
        }
        public static ParameterAddress P1_526789_0_1 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 1);
            }
        }
        public static ParameterAddress P1_526789_0_2 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 2);
            }
        }
        public static ParameterAddress P1_526789_0_3 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 3);
            }
        }
        public static ParameterAddress P1_526789_0_4 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 4);
            }
        }
        public static ParameterAddress P1_526789_0_5 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 5);
            }
        }
        public static ParameterAddress P1_526789_0_6 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 6);
            }
        }
        public static ParameterAddress P1_526789_0_7 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 7);
            }
        }
        public static ParameterAddress P1_526789_0_8 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 8);
            }
        }
        public static ParameterAddress P1_526789_0_9 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 9);
            }
        }
        public static ParameterAddress P1_526789_0_10 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 10);
            }
        }
        public static ParameterAddress P1_526789_0_11 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 11);
            }
        }
        public static ParameterAddress P1_526789_0_12 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 12);
            }
        }
        public static ParameterAddress P1_526789_0_13 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 13);
            }
        }
        public static ParameterAddress P1_526789_0_14 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 14);
            }
        }
        /// <summary>
        /// This closes the 526789 group at a last argument of 15, the same upper value the 526788
        /// group reaches.
        /// </summary>
        public static ParameterAddress P1_526789_0_15 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526789, 0, 15);
            }
        }
        /// <summary>
        /// The 526790 group restarts at 0, but unlike the two earlier groups its last argument does
        /// not stop at 15. It keeps rising by one per property through 69, giving seventy
        /// properties. An upper bound of 15 on the last argument therefore holds only for the first
        /// two groups.
        /// </summary>
        public static ParameterAddress P1_526790_0_0 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 0);
            }
        }
        public static ParameterAddress P1_526790_0_1 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 1);
            }
        }
        public static ParameterAddress P1_526790_0_2 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 2);
            }
        }
        public static ParameterAddress P1_526790_0_3 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 3);
            }
        }
        public static ParameterAddress P1_526790_0_4 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 4);
            }
        }
        public static ParameterAddress P1_526790_0_5 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 5);
            }
        }
        public static ParameterAddress P1_526790_0_6 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 6);
            }
        }
        public static ParameterAddress P1_526790_0_7 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 7);
            }
        }
        public static ParameterAddress P1_526790_0_8 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 8);
            }
        }
        public static ParameterAddress P1_526790_0_9 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 9);
            }
        }
        public static ParameterAddress P1_526790_0_10 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 10);
            }
        }
        public static ParameterAddress P1_526790_0_11 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 11);
            }
        }
        public static ParameterAddress P1_526790_0_12 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 12);
            }
        }
        public static ParameterAddress P1_526790_0_13 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 13);
            }
        }
        public static ParameterAddress P1_526790_0_14 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 14);
            }
        }
        /// <summary>
        /// Up to here the 526790 entries mirror the 0 to 15 span of the 526789 group. From the next
        /// property on, the last argument goes past that span.
        /// </summary>
        public static ParameterAddress P1_526790_0_15 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 15);
            }
        }
        /// <summary>
        /// This is the first property in the region with a last argument above 15. It is built
        /// exactly like the others, and the value 16 goes to the constructor unchanged, like every
        /// other literal here.
        /// </summary>
        public static ParameterAddress P1_526790_0_16 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 16);
            }
        }
        public static ParameterAddress P1_526790_0_17 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 17);
            }
        }
        public static ParameterAddress P1_526790_0_18 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 18);
            }
        }
        public static ParameterAddress P1_526790_0_19 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 19);
            }
        }
        public static ParameterAddress P1_526790_0_20 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 20);
            }
        }
        public static ParameterAddress P1_526790_0_21 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 21);
            }
        }
        public static ParameterAddress P1_526790_0_22 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 22);
            }
        }
        public static ParameterAddress P1_526790_0_23 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 23);
            }
        }
        public static ParameterAddress P1_526790_0_24 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 24);
            }
        }
        public static ParameterAddress P1_526790_0_25 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 25);
            }
        }
        public static ParameterAddress P1_526790_0_26 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 26);
            }
        }
        public static ParameterAddress P1_526790_0_27 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 27);
            }
        }
        public static ParameterAddress P1_526790_0_28 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 28);
            }
        }
        public static ParameterAddress P1_526790_0_29 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 29);
            }
        }
        public static ParameterAddress P1_526790_0_30 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 30);
            }
        }
        public static ParameterAddress P1_526790_0_31 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 31);
            }
        }
        /// <summary>
        /// This entry shows the naming rule for a two-digit last argument: P1_526790_0_32 carries
        /// 32 both in its name and as the fifth argument. Names write the number in full without
        /// zero padding, so P1_526790_0_3 and P1_526790_0_32 are distinct properties and each maps
        /// to its own last argument.
        /// </summary>
        public static ParameterAddress P1_526790_0_32 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 32);
            }
        }
        public static ParameterAddress P1_526790_0_33 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 33);
            }
        }
        public static ParameterAddress P1_526790_0_34 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 34);
            }
        }
        public static ParameterAddress P1_526790_0_35 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 35);
            }
        }
        public static ParameterAddress P1_526790_0_36 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 36);
            }
        }
        public static ParameterAddress P1_526790_0_37 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 37);
            }
        }
        public static ParameterAddress P1_526790_0_38 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 38);
            }
        }
        public static ParameterAddress P1_526790_0_39 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 39);
            }
        }
        public static ParameterAddress P1_526790_0_40 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 40);
            }
        }
        public static ParameterAddress P1_526790_0_41 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 41);
            }
        }
        public static ParameterAddress P1_526790_0_42 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 42);
            }
        }
        public static ParameterAddress P1_526790_0_43 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 43);
            }
        }
        public static ParameterAddress P1_526790_0_44 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 44);
            }
        }
        public static ParameterAddress P1_526790_0_45 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 45);
            }
        }
        public static ParameterAddress P1_526790_0_46 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 46);
            }
        }
        /// <summary>
        /// Because the class is static, these properties can only be reached through the type name,
        /// as in ParameterAddresses.P1_526790_0_47, and no instance of ParameterAddresses can be
        /// created. The properties are listed in ascending order of third argument, then last
        /// argument. The compiler does not depend on that order, so an entry placed out of sequence
        /// would still work, but keeping the order makes a missing or duplicated number easy to
        /// spot.
        /// </summary>
        public static ParameterAddress P1_526790_0_47 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 47);
            }
        }
        public static ParameterAddress P1_526790_0_48 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 48);
            }
        }
        public static ParameterAddress P1_526790_0_49 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 49);
            }
        }
        public static ParameterAddress P1_526790_0_50 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 50);
            }
        }
        public static ParameterAddress P1_526790_0_51 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 51);
            }
        }
        public static ParameterAddress P1_526790_0_52 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 52);
            }
        }
        public static ParameterAddress P1_526790_0_53 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 53);
            }
        }
        public static ParameterAddress P1_526790_0_54 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 54);
            }
        }
        public static ParameterAddress P1_526790_0_55 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 55);
            }
        }
        public static ParameterAddress P1_526790_0_56 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 56);
            }
        }
        public static ParameterAddress P1_526790_0_57 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 57);
            }
        }
        public static ParameterAddress P1_526790_0_58 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 58);
            }
        }
        public static ParameterAddress P1_526790_0_59 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 59);
            }
        }
        public static ParameterAddress P1_526790_0_60 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 60);
            }
        }
        public static ParameterAddress P1_526790_0_61 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 61);
            }
        }
        public static ParameterAddress P1_526790_0_62 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 62);
            }
        }
        public static ParameterAddress P1_526790_0_63 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 63);
            }
        }
        public static ParameterAddress P1_526790_0_64 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 64);
            }
        }
        public static ParameterAddress P1_526790_0_65 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 65);
            }
        }
        public static ParameterAddress P1_526790_0_66 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 66);
            }
        }
        public static ParameterAddress P1_526790_0_67 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 67);
            }
        }
        public static ParameterAddress P1_526790_0_68 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 68);
            }
        }
        /// <summary>
        /// P1_526790_0_69 is the last property in the P1 region. It passes 526790, 0 and 69, the
        /// highest last argument in the region. Across the three groups the region exposes 7 + 16 +
        /// 70 = 93 properties, all built the same way with the same text, second argument and
        /// fourth argument.
        /// </summary>
        public static ParameterAddress P1_526790_0_69 
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", 1, 526790, 0, 69);
            }
        }

        #endregion //P1
    }
}
