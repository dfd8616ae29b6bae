/*
 * Supplies a fixed catalogue of ParameterAddress values through static read-only properties, each
 * of which builds its address from one string literal and four integer literals. Callers reach an
 * address by property name instead of repeating the literals, and every property name spells out
 * the four integers in argument order, so P1_1810_0_7 yields the integers 1, 1810, 0, 7. Nothing
 * is cached or shared between reads, because each getter calls new every time it runs. The
 * properties fall into runs that share the second integer and vary either the third or the fourth:
 * 113021 to 113037 vary the third between 0 and 1, while 1171, 1174 and 1810 count up the fourth.
 */
namespace Zallevia.Tool.CmmtAs.CommonLib
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
    
    
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// 113021 has only this entry with third argument 1, while every number from 113022 through
        /// 113037 has both a 0 and a 1 entry. The name P1_113021_1_0 matches the literals 1,
        /// 113021, 1, 0, and that match is the only link between name and address. Editing the
        /// literals without renaming the property, or the other way round, leaves a name that
        /// describes a different address from the one it returns.
        /// </summary>
        public static ParameterAddress P1_113021_1_0 {
            get {
                // A new ParameterAddress is built on every get, so two reads of the same property
                // give two separate objects. Any change a caller makes to one returned instance is
                // not seen by the next read, which gets a fresh object from the same five
                // literals.
                return new ParameterAddress("BOOL", 1, 113021, 1, 0);
            }
        }
        
        public static ParameterAddress P1_113022_0_0 {
            get {
                return new ParameterAddress("BOOL", 1, 113022, 0, 0);
            }
        }
        
        public static ParameterAddress P1_113022_1_0 {
            get {
                return new ParameterAddress("BOOL", 1, 113022, 1, 0);
            }
        }
        
        /// <summary>
        /// The string argument changes from BOOL to SINT64 at 113023 and stays SINT64 through
        /// 113026. In every pair, the 0 and 1 entries of one number carry the same string. A new
        /// pair added to this run has to follow that, or the two halves of the pair would disagree
        /// on the string.
        /// </summary>
        public static ParameterAddress P1_113023_0_0 {
            get {
                return new ParameterAddress("SINT64", 1, 113023, 0, 0);
            }
        }
        
        public static ParameterAddress P1_113023_1_0 {
            get {
                return new ParameterAddress("SINT64", 1, 113023, 1, 0);
            }
        }
        
        public static ParameterAddress P1_113024_0_0 {
            get {
                return new ParameterAddress("SINT64", 1, 113024, 0, 0);
            }
        }
        
        public static ParameterAddress P1_113024_1_0 {
            get {
                return new ParameterAddress("SINT64", 1, 113024, 1, 0);
            }
        }
        
        public static ParameterAddress P1_113025_0_0 {
            get {
                return new ParameterAddress("SINT64", 1, 113025, 0, 0);
            }
        }
        
        public static ParameterAddress P1_113025_1_0 {
            get {
                return new ParameterAddress("SINT64", 1, 113025, 1, 0);
            }
        }
        
        public static ParameterAddress P1_113026_0_0 {
            get {
                return new ParameterAddress("SINT64", 1, 113026, 0, 0);
            }
        }
        
        public static ParameterAddress P1_113026_1_0 {
            get {
                return new ParameterAddress("SINT64", 1, 113026, 1, 0);
            }
        }
        
        /// <summary>
        /// 113027 and 113028 are the only UINT64 entries, and 113029 and 113030 go back to SINT64.
        /// The string therefore cannot be worked out from where a number sits in the run; it has to
        /// be read from each constructor call.
        /// </summary>
        public static ParameterAddress P1_113027_0_0 {
            get {
                return new ParameterAddress("UINT64", 1, 113027, 0, 0);
            }
        }
        
        public static ParameterAddress P1_113027_1_0 {
            get {
                return new ParameterAddress("UINT64", 1, 113027, 1, 0);
            }
        }
        
        public static ParameterAddress P1_113028_0_0 {
            get {
                return new ParameterAddress("UINT64", 1, 113028, 0, 0);
            }
        }
        
        public static ParameterAddress P1_113028_1_0 {
            get {
                return new ParameterAddress("UINT64", 1, 113028, 1, 0);
            }
        }
        
        public static ParameterAddress P1_113029_0_0 {
            get {
                return new ParameterAddress("SINT64", 1, 113029, 0, 0);
            }
        }
        
        public static ParameterAddress P1_113029_1_0 {
            get {
                return new ParameterAddress("SINT64", 1, 113029, 1, 0);
            }
        }
        
        public static ParameterAddress P1_113030_0_0 {
            get {
                return new ParameterAddress("SINT64", 1, 113030, 0, 0);
            }
        }
        
        public static ParameterAddress P1_113030_1_0 {
            get {
                return new ParameterAddress("SINT64", 1, 113030, 1, 0);
            }
        }
        
        /// <summary>
        /// 113031 and 113032 use UINT32, and 113033 uses UINT16. Their integers keep exactly the
        /// same shape as their SINT64 neighbours: first argument 1, third argument 0 or 1, fourth
        /// argument 0. Only the string literal tells them apart.
        /// </summary>
        public static ParameterAddress P1_113031_0_0 {
            get {
                return new ParameterAddress("UINT32", 1, 113031, 0, 0);
            }
        }
        
        public static ParameterAddress P1_113031_1_0 {
            get {
                return new ParameterAddress("UINT32", 1, 113031, 1, 0);
            }
        }
        
        public static ParameterAddress P1_113032_0_0 {
            get {
                return new ParameterAddress("UINT32", 1, 113032, 0, 0);
            }
        }
        
        public static ParameterAddress P1_113032_1_0 {
            get {
                return new ParameterAddress("UINT32", 1, 113032, 1, 0);
            }
        }
        
        public static ParameterAddress P1_113033_0_0 {
            get {
                return new ParameterAddress("UINT16", 1, 113033, 0, 0);
            }
        }
        
        public static ParameterAddress P1_113033_1_0 {
            get {
                return new ParameterAddress("UINT16", 1, 113033, 1, 0);
            }
        }
        
        /// <summary>
        /// SINT64 returns for 113034 and 113035, the same string used for 113023 to 113026 and
        /// 113029 to 113030.
        /// </summary>
        public static ParameterAddress P1_113034_0_0 {
            get {
                return new ParameterAddress("SINT64", 1, 113034, 0, 0);
            }
        }
        
        public static ParameterAddress P1_113034_1_0 {
            get {
                return new ParameterAddress("SINT64", 1, 113034, 1, 0);
            }
        }
        
        public static ParameterAddress P1_113035_0_0 {
            get {
                return new ParameterAddress("SINT64", 1, 113035, 0, 0);
            }
        }
        
        public static ParameterAddress P1_113035_1_0 {
            get {
                return new ParameterAddress("SINT64", 1, 113035, 1, 0);
            }
        }
        
        /// <summary>
        /// 113036 and 113037 are the FLOAT32 pairs. P1_113037_1_0 is the last property whose third
        /// argument is 1. From here on, every property passes 0 as the third argument.
        /// </summary>
        public static ParameterAddress P1_113036_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 113036, 0, 0);
            }
        }
        
        public static ParameterAddress P1_113036_1_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 113036, 1, 0);
            }
        }
        
        public static ParameterAddress P1_113037_0_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 113037, 0, 0);
            }
        }
        
        public static ParameterAddress P1_113037_1_0 {
            get {
                return new ParameterAddress("FLOAT32", 1, 113037, 1, 0);
            }
        }
        
        /// <summary>
        /// The pattern changes here. The third argument stays 0 and the fourth argument is the one
        /// that varies. 1170 has a single entry with fourth argument 0, while its neighbour 1171
        /// has ten. Like every other property, the first integer is still 1.
        /// </summary>
        public static ParameterAddress P1_1170_0_0 {
            get {
                return new ParameterAddress("BOOL", 1, 1170, 0, 0);
            }
        }
        
        public static ParameterAddress P1_1171_0_0 {
            get {
                return new ParameterAddress("BOOL", 1, 1171, 0, 0);
            }
        }
        
        /// <summary>
        /// The fourth argument counts up by one from P1_1171_0_0 to P1_1171_0_9, and all ten
        /// entries use BOOL. A caller picks the fourth argument by picking the property. For
        /// example, P1_1171_0_4 returns the integers 1, 1171, 0, 4.
        /// </summary>
        public static ParameterAddress P1_1171_0_1 {
            get {
                return new ParameterAddress("BOOL", 1, 1171, 0, 1);
            }
        }
        
        public static ParameterAddress P1_1171_0_2 {
            get {
                return new ParameterAddress("BOOL", 1, 1171, 0, 2);
            }
        }
        
        public static ParameterAddress P1_1171_0_3 {
            get {
                return new ParameterAddress("BOOL", 1, 1171, 0, 3);
            }
        }
        
        public static ParameterAddress P1_1171_0_4 {
            get {
                return new ParameterAddress("BOOL", 1, 1171, 0, 4);
            }
        }
        
        public static ParameterAddress P1_1171_0_5 {
            get {
                return new ParameterAddress("BOOL", 1, 1171, 0, 5);
            }
        }
        
        public static ParameterAddress P1_1171_0_6 {
            get {
                return new ParameterAddress("BOOL", 1, 1171, 0, 6);
            }
        }
        
        public static ParameterAddress P1_1171_0_7 {
            get {
                return new ParameterAddress("BOOL", 1, 1171, 0, 7);
            }
        }
        
        public static ParameterAddress P1_1171_0_8 {
            get {
                return new ParameterAddress("BOOL", 1, 1171, 0, 8);
            }
        }
        
        public static ParameterAddress P1_1171_0_9 {
            get {
                return new ParameterAddress("BOOL", 1, 1171, 0, 9);
            }
        }
        
        /// <summary>
        /// 1172 and 1173 each have only the fourth-argument-0 entry, unlike 1171 before them and
        /// 1174 after them, which each have ten.
        /// </summary>
        public static ParameterAddress P1_1172_0_0 {
            get {
                return new ParameterAddress("BOOL", 1, 1172, 0, 0);
            }
        }
        
        public static ParameterAddress P1_1173_0_0 {
            get {
                return new ParameterAddress("BOOL", 1, 1173, 0, 0);
            }
        }
        
        /// <summary>
        /// 1174 repeats the 1171 layout: ten BOOL entries with third argument 0 and fourth argument
        /// 0 through 9. P1_1174_0_9 is the highest of the ten.
        /// </summary>
        public static ParameterAddress P1_1174_0_0 {
            get {
                return new ParameterAddress("BOOL", 1, 1174, 0, 0);
            }
        }
        
        public static ParameterAddress P1_1174_0_1 {
            get {
                return new ParameterAddress("BOOL", 1, 1174, 0, 1);
            }
        }
        
        public static ParameterAddress P1_1174_0_2 {
            get {
                return new ParameterAddress("BOOL", 1, 1174, 0, 2);
            }
        }
        
        public static ParameterAddress P1_1174_0_3 {
            get {
                return new ParameterAddress("BOOL", 1, 1174, 0, 3);
            }
        }
        
        public static ParameterAddress P1_1174_0_4 {
            get {
                return new ParameterAddress("BOOL", 1, 1174, 0, 4);
            }
        }
        
        public static ParameterAddress P1_1174_0_5 {
            get {
                return new ParameterAddress("BOOL", 1, 1174, 0, 5);
            }
        }
        
        public static ParameterAddress P1_1174_0_6 {
            get {
                return new ParameterAddress("BOOL", 1, 1174, 0, 6);
            }
        }
        
        public static ParameterAddress P1_1174_0_7 {
            get {
                return new ParameterAddress("BOOL", 1, 1174, 0, 7);
            }
        }
        
        public static ParameterAddress P1_1174_0_8 {
            get {
                return new ParameterAddress("BOOL", 1, 1174, 0, 8);
            }
        }
        
        public static ParameterAddress P1_1174_0_9 {
            get {
                return new ParameterAddress("BOOL", 1, 1174, 0, 9);
            }
        }
        
        /// <summary>
        /// 1175 closes the four-digit BOOL group with a single entry, fourth argument 0.
        /// </summary>
        public static ParameterAddress P1_1175_0_0 {
            get {
                return new ParameterAddress("BOOL", 1, 1175, 0, 0);
            }
        }
        
        /// <summary>
        /// This is the only HLSwitchConfiguration entry. The string is given as a literal first
        /// argument, in the same position where the other properties pass BOOL or MMJobType. The
        /// four integers follow the usual single-entry shape: 1, 101200, 0, 0.
        /// </summary>
        public static ParameterAddress P1_101200_0_0 {
            get {
                return new ParameterAddress("HLSwitchConfiguration", 1, 101200, 0, 0);
            }
        }
        
        /// <summary>
        /// 101201 reverts to BOOL and, like 101200, has one entry with third and fourth arguments
        /// 0.
        /// </summary>
        public static ParameterAddress P1_101201_0_0 {
            get {
                return new ParameterAddress("BOOL", 1, 101201, 0, 0);
            }
        }
        
        /// <summary>
        /// 1810 opens the longest run: forty properties, all with the string MMJobType, third
        /// argument 0 and fourth argument 0 through 39. P1_1810_0_n returns the integers 1, 1810,
        /// 0, n. The name suffix is the only way a caller selects n, and each step is a separate
        /// property.
        /// </summary>
        public static ParameterAddress P1_1810_0_0 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 0);
            }
        }
        
        public static ParameterAddress P1_1810_0_1 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 1);
            }
        }
        
        public static ParameterAddress P1_1810_0_2 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 2);
            }
        }
        
        public static ParameterAddress P1_1810_0_3 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 3);
            }
        }
        
        public static ParameterAddress P1_1810_0_4 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 4);
            }
        }
        
        public static ParameterAddress P1_1810_0_5 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 5);
            }
        }
        
        public static ParameterAddress P1_1810_0_6 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 6);
            }
        }
        
        public static ParameterAddress P1_1810_0_7 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 7);
            }
        }
        
        public static ParameterAddress P1_1810_0_8 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 8);
            }
        }
        
        public static ParameterAddress P1_1810_0_9 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 9);
            }
        }
        
        /// <summary>
        /// From fourth argument 10 upward the last part of the name has two digits. P1_1810_0_10
        /// and P1_1810_0_1 are therefore different properties that differ only by a trailing zero.
        /// Sorting names as text would also put _10 before _2, unlike the numeric order used here.
        /// </summary>
        public static ParameterAddress P1_1810_0_10 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 10);
            }
        }
        
        public static ParameterAddress P1_1810_0_11 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 11);
            }
        }
        
        public static ParameterAddress P1_1810_0_12 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 12);
            }
        }
        
        public static ParameterAddress P1_1810_0_13 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 13);
            }
        }
        
        public static ParameterAddress P1_1810_0_14 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 14);
            }
        }
        
        public static ParameterAddress P1_1810_0_15 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 15);
            }
        }
        
        public static ParameterAddress P1_1810_0_16 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 16);
            }
        }
        
        public static ParameterAddress P1_1810_0_17 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 17);
            }
        }
        
        public static ParameterAddress P1_1810_0_18 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 18);
            }
        }
        
        public static ParameterAddress P1_1810_0_19 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 19);
            }
        }
        
        public static ParameterAddress P1_1810_0_20 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 20);
            }
        }
        
        public static ParameterAddress P1_1810_0_21 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 21);
            }
        }
        
        public static ParameterAddress P1_1810_0_22 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 22);
            }
        }
        
        public static ParameterAddress P1_1810_0_23 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 23);
            }
        }
        
        public static ParameterAddress P1_1810_0_24 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 24);
            }
        }
        
        public static ParameterAddress P1_1810_0_25 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 25);
            }
        }
        
        public static ParameterAddress P1_1810_0_26 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 26);
            }
        }
        
        public static ParameterAddress P1_1810_0_27 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 27);
            }
        }
        
        public static ParameterAddress P1_1810_0_28 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 28);
            }
        }
        
        public static ParameterAddress P1_1810_0_29 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 29);
            }
        }
        
        public static ParameterAddress P1_1810_0_30 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 30);
            }
        }
        
        public static ParameterAddress P1_1810_0_31 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 31);
            }
        }
        
        public static ParameterAddress P1_1810_0_32 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 32);
            }
        }
        
        public static ParameterAddress P1_1810_0_33 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 33);
            }
        }
        
        public static ParameterAddress P1_1810_0_34 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 34);
            }
        }
        
        public static ParameterAddress P1_1810_0_35 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 35);
            }
        }
        
        public static ParameterAddress P1_1810_0_36 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 36);
            }
        }
        
        public static ParameterAddress P1_1810_0_37 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 37);
            }
        }
        
        public static ParameterAddress P1_1810_0_38 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 38);
            }
        }
        
        /// <summary>
        /// P1_1810_0_39 has the highest fourth argument in the 1810 run. No property here returns
        /// 1810 with a fourth argument above 39, so an index beyond that has no named entry.
        /// </summary>
        public static ParameterAddress P1_1810_0_39 {
            get {
                return new ParameterAddress("MMJobType", 1, 1810, 0, 39);
            }
        }
    }
}
