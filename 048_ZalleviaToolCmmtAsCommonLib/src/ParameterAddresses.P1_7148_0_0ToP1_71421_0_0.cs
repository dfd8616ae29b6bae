/*
 * Exposes a fixed table of parameter addresses as static read-only properties, where each getter
 * builds a new ParameterAddress from a type-name string and four integers. Each property name
 * spells out the four integers after the P prefix, so P1_7188_0_5 yields (1, 7188, 0, 5). The name
 * and the literals are the only two places that hold these numbers, and they must be kept in step
 * by hand. Nothing is cached or shared, so every read allocates a fresh instance. In every entry
 * the second argument is 1 and the fourth is 0; only the third and fifth vary.
 */
namespace Zallevia.Tool.CmmtAs.CommonLib
{
    using XMLHandler.XMLInterpreterBase.Data;
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The getter has no side effects and keeps no field, so two reads of P1_7148_0_0 give two
        /// separate objects; whether they compare equal depends on how ParameterAddress defines
        /// equality.
        /// </summary>
        public static ParameterAddress P1_7148_0_0
        {
            get
            {
                // The arguments come in the order type name, then the four numbers in the same
                // order as the property name. Swapping the third and fifth arguments would still
                // compile and would silently produce a different, valid-looking address.
                return new ParameterAddress("FLOAT32", 1, 7148, 0, 0);
            }
        }
        /// <summary>
        /// TemperatureSensorType is a named type rather than a primitive such as FLOAT32. The
        /// string is passed exactly as written, so a misspelling here is not caught at compile
        /// time.
        /// </summary>
        public static ParameterAddress P1_7154_0_0
        {
            get
            {
                return new ParameterAddress("TemperatureSensorType", 1, 7154, 0, 0);
            }
        }
        /// <summary>
        /// Among the FLOAT32 entries, only 7157 and its counterpart 7156 have more than one slot,
        /// indexed 0 and 1 by the last argument.
        /// </summary>
        public static ParameterAddress P1_7157_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 7157, 0, 0);
            }
        }
        public static ParameterAddress P1_7157_0_1
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 7157, 0, 1);
            }
        }
        /// <summary>
        /// P1_7160_0_0 is typed BOOL; the only other BOOL entries in the class are at 7114 and
        /// 7159.
        /// </summary>
        public static ParameterAddress P1_7160_0_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 7160, 0, 0);
            }
        }
        public static ParameterAddress P1_7163_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 7163, 0, 0);
            }
        }
        public static ParameterAddress P1_7166_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 7166, 0, 0);
            }
        }
        /// <summary>
        /// P1_7188_0_0 through P1_7188_0_31 form a run of 32 CHAR entries that share 1, 7188, 0 and
        /// differ only in the last argument, which counts from 0 to 31 with no gaps. No indexed
        /// accessor or array is offered, so a caller that walks the run must read each slot through
        /// its own property.
        /// </summary>
        public static ParameterAddress P1_7188_0_0
        {
            get
            {
                // This is the first slot of the run, with last argument 0. The slot index always
                // equals the number after the final underscore; for example, P1_7188_0_17 further
                // down passes 17.
                return new ParameterAddress("CHAR", 1, 7188, 0, 0);
            }
        }
        public static ParameterAddress P1_7188_0_1
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 1);
            }
        }
        public static ParameterAddress P1_7188_0_2
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 2);
            }
        }
        public static ParameterAddress P1_7188_0_3
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 3);
            }
        }
        public static ParameterAddress P1_7188_0_4
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 4);
            }
        }
        public static ParameterAddress P1_7188_0_5
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 5);
            }
        }
        public static ParameterAddress P1_7188_0_6
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 6);
            }
        }
        public static ParameterAddress P1_7188_0_7
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 7);
            }
        }
        public static ParameterAddress P1_7188_0_8
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 8);
            }
        }
        public static ParameterAddress P1_7188_0_9
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 9);
            }
        }
        public static ParameterAddress P1_7188_0_10
        {
            get
            {
                // From slot 10 onward the suffix has two digits, so an ordinal string sort of the
                // names breaks numeric order. For example, P1_7188_0_10 sorts before P1_7188_0_2,
                // so ordering these properties by name does not give slot order.
                return new ParameterAddress("CHAR", 1, 7188, 0, 10);
            }
        }
        public static ParameterAddress P1_7188_0_11
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 11);
            }
        }
        public static ParameterAddress P1_7188_0_12
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 12);
            }
        }
        public static ParameterAddress P1_7188_0_13
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 13);
            }
        }
        public static ParameterAddress P1_7188_0_14
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 14);
            }
        }
        public static ParameterAddress P1_7188_0_15
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 15);
            }
        }
        public static ParameterAddress P1_7188_0_16
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 16);
            }
        }
        public static ParameterAddress P1_7188_0_17
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 17);
            }
        }
        public static ParameterAddress P1_7188_0_18
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 18);
            }
        }
        public static ParameterAddress P1_7188_0_19
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 19);
            }
        }
        public static ParameterAddress P1_7188_0_20
        {
            get
            {
                // Slot 20 follows the same shape as every other slot in the run, and only the
                // final literal changes from one property to the next.
                return new ParameterAddress("CHAR", 1, 7188, 0, 20);
            }
        }
        public static ParameterAddress P1_7188_0_21
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 21);
            }
        }
        public static ParameterAddress P1_7188_0_22
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 22);
            }
        }
        public static ParameterAddress P1_7188_0_23
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 23);
            }
        }
        public static ParameterAddress P1_7188_0_24
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 24);
            }
        }
        public static ParameterAddress P1_7188_0_25
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 25);
            }
        }
        public static ParameterAddress P1_7188_0_26
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 26);
            }
        }
        public static ParameterAddress P1_7188_0_27
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 27);
            }
        }
        public static ParameterAddress P1_7188_0_28
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 28);
            }
        }
        public static ParameterAddress P1_7188_0_29
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 29);
            }
        }
        public static ParameterAddress P1_7188_0_30
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7188, 0, 30);
            }
        }
        public static ParameterAddress P1_7188_0_31
        {
            get
            {
                // Slot 31 closes the run at 32 entries. A 33rd slot would need a new property
                // written out by hand, because nothing derives the range from a count.
                return new ParameterAddress("CHAR", 1, 7188, 0, 31);
            }
        }
        /// <summary>
        /// P1_7189_0_0 is the single UINT32 entry directly after the 7188 run; P1_7184_0_0 plays
        /// the same role after the 7182 run further down.
        /// </summary>
        public static ParameterAddress P1_7189_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 1, 7189, 0, 0);
            }
        }
        /// <summary>
        /// The third argument jumps here from 7189 to 71422, and 718 and 7111 appear later in the
        /// class than 71433, so the entries are not in numeric order. Find an address by its name,
        /// not by where it sits in the class.
        /// </summary>
        public static ParameterAddress P1_71422_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 71422, 0, 0);
            }
        }
        public static ParameterAddress P1_71425_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 71425, 0, 0);
            }
        }
        public static ParameterAddress P1_71426_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 71426, 0, 0);
            }
        }
        public static ParameterAddress P1_71427_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 71427, 0, 0);
            }
        }
        /// <summary>
        /// MotorType, DiagnosisLevel and DiagnosisOptions, at 71428, 71429 and 71433, each appear
        /// once in this class. TemperatureSensorType, by contrast, appears twice, at 7154 and 7153.
        /// </summary>
        public static ParameterAddress P1_71428_0_0
        {
            get
            {
                return new ParameterAddress("MotorType", 1, 71428, 0, 0);
            }
        }
        public static ParameterAddress P1_71429_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 1, 71429, 0, 0);
            }
        }
        public static ParameterAddress P1_71433_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 1, 71433, 0, 0);
            }
        }
        /// <summary>
        /// At 718, this is the smallest third argument in the class. Its name is shorter, but it
        /// follows the same 1, n, 0, 0 pattern as its neighbours.
        /// </summary>
        public static ParameterAddress P1_718_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 1, 718, 0, 0);
            }
        }
        /// <summary>
        /// From 7111 to 7135 the third argument steps by 3, with a BOOL at 7114 and FLOAT32
        /// everywhere else. The step is only a pattern in the literals; nothing here computes one
        /// address from another, so each entry must be edited on its own.
        /// </summary>
        public static ParameterAddress P1_7111_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 7111, 0, 0);
            }
        }
        public static ParameterAddress P1_7114_0_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 7114, 0, 0);
            }
        }
        public static ParameterAddress P1_7117_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 7117, 0, 0);
            }
        }
        public static ParameterAddress P1_7120_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 7120, 0, 0);
            }
        }
        public static ParameterAddress P1_7123_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 7123, 0, 0);
            }
        }
        public static ParameterAddress P1_7126_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 7126, 0, 0);
            }
        }
        public static ParameterAddress P1_7129_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 7129, 0, 0);
            }
        }
        public static ParameterAddress P1_7132_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 7132, 0, 0);
            }
        }
        public static ParameterAddress P1_7135_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 7135, 0, 0);
            }
        }
        /// <summary>
        /// 7144 and 7147 are plain FLOAT32 entries. 7147 matches 7148 at the top of the class, one
        /// lower with the same type.
        /// </summary>
        public static ParameterAddress P1_7144_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 7144, 0, 0);
            }
        }
        public static ParameterAddress P1_7147_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 7147, 0, 0);
            }
        }
        /// <summary>
        /// The block from 7153 to 7165 repeats the type sequence of the block from 7154 to 7166,
        /// shifted down by one: TemperatureSensorType, two FLOAT32 slots, BOOL, FLOAT32 and
        /// FLOAT32. The two blocks are written out separately, so changing one does not change the
        /// other.
        /// </summary>
        public static ParameterAddress P1_7153_0_0
        {
            get
            {
                return new ParameterAddress("TemperatureSensorType", 1, 7153, 0, 0);
            }
        }
        public static ParameterAddress P1_7156_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 7156, 0, 0);
            }
        }
        /// <summary>
        /// Slot 1 of 7156 matches P1_7157_0_1; these two are the only FLOAT32 addresses whose last
        /// argument is not 0.
        /// </summary>
        public static ParameterAddress P1_7156_0_1
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 7156, 0, 1);
            }
        }
        /// <summary>
        /// Like 7160 in the upper block, this BOOL sits between the two-slot FLOAT32 entry and the
        /// two single FLOAT32 entries.
        /// </summary>
        public static ParameterAddress P1_7159_0_0
        {
            get
            {
                return new ParameterAddress("BOOL", 1, 7159, 0, 0);
            }
        }
        public static ParameterAddress P1_7162_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 7162, 0, 0);
            }
        }
        public static ParameterAddress P1_7165_0_0
        {
            get
            {
                return new ParameterAddress("FLOAT32", 1, 7165, 0, 0);
            }
        }
        /// <summary>
        /// P1_7182_0_0 to P1_7182_0_31 repeat the 32-slot CHAR shape of the 7188 run. The two runs
        /// are the same length only because both were written out that way; nothing checks it.
        /// </summary>
        public static ParameterAddress P1_7182_0_0
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 0);
            }
        }
        public static ParameterAddress P1_7182_0_1
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 1);
            }
        }
        public static ParameterAddress P1_7182_0_2
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 2);
            }
        }
        public static ParameterAddress P1_7182_0_3
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 3);
            }
        }
        public static ParameterAddress P1_7182_0_4
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 4);
            }
        }
        public static ParameterAddress P1_7182_0_5
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 5);
            }
        }
        public static ParameterAddress P1_7182_0_6
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 6);
            }
        }
        public static ParameterAddress P1_7182_0_7
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 7);
            }
        }
        public static ParameterAddress P1_7182_0_8
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 8);
            }
        }
        public static ParameterAddress P1_7182_0_9
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 9);
            }
        }
        public static ParameterAddress P1_7182_0_10
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 10);
            }
        }
        public static ParameterAddress P1_7182_0_11
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 11);
            }
        }
        public static ParameterAddress P1_7182_0_12
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 12);
            }
        }
        public static ParameterAddress P1_7182_0_13
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 13);
            }
        }
        public static ParameterAddress P1_7182_0_14
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 14);
            }
        }
        public static ParameterAddress P1_7182_0_15
        {
            get
            {
                // Slot 15 marks the midpoint of the run: 16 slots, 0 to 15, come before it,
                // counting this one, and 16 slots, 16 to 31, come after.
                return new ParameterAddress("CHAR", 1, 7182, 0, 15);
            }
        }
        public static ParameterAddress P1_7182_0_16
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 16);
            }
        }
        public static ParameterAddress P1_7182_0_17
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 17);
            }
        }
        public static ParameterAddress P1_7182_0_18
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 18);
            }
        }
        public static ParameterAddress P1_7182_0_19
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 19);
            }
        }
        public static ParameterAddress P1_7182_0_20
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 20);
            }
        }
        public static ParameterAddress P1_7182_0_21
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 21);
            }
        }
        public static ParameterAddress P1_7182_0_22
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 22);
            }
        }
        public static ParameterAddress P1_7182_0_23
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 23);
            }
        }
        public static ParameterAddress P1_7182_0_24
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 24);
            }
        }
        public static ParameterAddress P1_7182_0_25
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 25);
            }
        }
        public static ParameterAddress P1_7182_0_26
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 26);
            }
        }
        public static ParameterAddress P1_7182_0_27
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 27);
            }
        }
        public static ParameterAddress P1_7182_0_28
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 28);
            }
        }
        public static ParameterAddress P1_7182_0_29
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 29);
            }
        }
        public static ParameterAddress P1_7182_0_30
        {
            get
            {
                return new ParameterAddress("CHAR", 1, 7182, 0, 30);
            }
        }
        public static ParameterAddress P1_7182_0_31
        {
            get
            {
                // Slot 31 ends the 7182 run, matching P1_7188_0_31 at the end of the other run.
                return new ParameterAddress("CHAR", 1, 7182, 0, 31);
            }
        }
        /// <summary>
        /// P1_7184_0_0 pairs with P1_7189_0_0, but the gap from the CHAR run to the UINT32 is 2
        /// here (7182 to 7184) and 1 there (7188 to 7189). An offset worked out from one pair does
        /// not carry over to the other.
        /// </summary>
        public static ParameterAddress P1_7184_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 1, 7184, 0, 0);
            }
        }
        /// <summary>
        /// P1_71421_0_0 is the last entry. Like P1_71422_0_0, it is a FLOAT32 with a five-digit
        /// third argument, one lower than its counterpart.
        /// </summary>
        public static ParameterAddress P1_71421_0_0
        {
            get
            {
                // As in every entry, the second argument is 1 and the fourth is 0, and the getter
                // creates a new instance on each read like every other property in the class.
                return new ParameterAddress("FLOAT32", 1, 71421, 0, 0);
            }
        }
    }
}
