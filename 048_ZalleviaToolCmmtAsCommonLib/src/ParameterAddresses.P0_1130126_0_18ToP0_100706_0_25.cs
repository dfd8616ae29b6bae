#pragma warning disable 1591

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
    
    
    /// <summary>
    /// Class containing available and pre compiled ParameterAddress elements.
    /// </summary>
    public static partial class ParameterAddresses
    {
        
        /// <summary>
        /// Starts the run of "CHAR" addresses whose third argument is 1130126u. The run covers last
        /// arguments 18 through 47, thirty properties in all, and each differs from its neighbour
        /// only in that final number.
        /// </summary>
        public static ParameterAddress P0_1130126_0_18
        {
            // Only a getter is declared, so callers can read this address but can't assign the
            // property; the same holds for every property in the class.
            get
            {
                // Arguments are passed in the order the name spells them after the type string: 0,
                // 1130126u, 0, 18 gives P0_1130126_0_18. The u suffix makes 1130126 a uint
                // literal, while the other numbers are int literals. Because the body returns a
                // new expression, each read runs the constructor again rather than handing back a
                // stored instance.
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 18);
            }
        }
        
        public static ParameterAddress P0_1130126_0_19
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 19);
            }
        }
        
        public static ParameterAddress P0_1130126_0_20
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 20);
            }
        }
        
        public static ParameterAddress P0_1130126_0_21
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 21);
            }
        }
        
        public static ParameterAddress P0_1130126_0_22
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 22);
            }
        }
        
        public static ParameterAddress P0_1130126_0_23
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 23);
            }
        }
        
        /// <summary>
        /// Within a run, the property for last argument n sits directly after the one for n − 1, so
        /// P0_1130126_0_24 follows P0_1130126_0_23. Keeping that order makes a gap or duplicate
        /// easy to spot when editing.
        /// </summary>
        public static ParameterAddress P0_1130126_0_24
        {
            get
            {
                // Editing any literal here changes the address that every caller of this property
                // receives, while the name stays the same. The compiler won't notice a name and an
                // argument list that disagree.
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 24);
            }
        }
        
        public static ParameterAddress P0_1130126_0_25
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 25);
            }
        }
        
        public static ParameterAddress P0_1130126_0_26
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 26);
            }
        }
        
        public static ParameterAddress P0_1130126_0_27
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 27);
            }
        }
        
        public static ParameterAddress P0_1130126_0_28
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 28);
            }
        }
        
        public static ParameterAddress P0_1130126_0_29
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 29);
            }
        }
        
        public static ParameterAddress P0_1130126_0_30
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 30);
            }
        }
        
        public static ParameterAddress P0_1130126_0_31
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 31);
            }
        }
        
        /// <summary>
        /// Renaming or removing a property like this one breaks, at compile time, any caller that
        /// refers to it by name. The properties are ordinary static members, not entries looked up
        /// by key.
        /// </summary>
        public static ParameterAddress P0_1130126_0_32
        {
            get
            {
                // The name-to-argument rule in practice: the 32 in P0_1130126_0_32 must match the
                // last argument 32 here. A copied entry that kept 31 would yield two properties
                // describing the same address.
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 32);
            }
        }
        
        public static ParameterAddress P0_1130126_0_33
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 33);
            }
        }
        
        public static ParameterAddress P0_1130126_0_34
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 34);
            }
        }
        
        public static ParameterAddress P0_1130126_0_35
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 35);
            }
        }
        
        public static ParameterAddress P0_1130126_0_36
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 36);
            }
        }
        
        public static ParameterAddress P0_1130126_0_37
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 37);
            }
        }
        
        public static ParameterAddress P0_1130126_0_38
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 38);
            }
        }
        
        public static ParameterAddress P0_1130126_0_39
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 39);
            }
        }
        
        public static ParameterAddress P0_1130126_0_40
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 40);
            }
        }
        
        /// <summary>
        /// The type string "CHAR" doesn't appear in the name. Two properties that differed only in
        /// type string would therefore need names told apart some other way.
        /// </summary>
        public static ParameterAddress P0_1130126_0_41
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 41);
            }
        }
        
        public static ParameterAddress P0_1130126_0_42
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 42);
            }
        }
        
        public static ParameterAddress P0_1130126_0_43
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 43);
            }
        }
        
        public static ParameterAddress P0_1130126_0_44
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 44);
            }
        }
        
        public static ParameterAddress P0_1130126_0_45
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 45);
            }
        }
        
        public static ParameterAddress P0_1130126_0_46
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 46);
            }
        }
        
        /// <summary>
        /// Ends the 1130126u run at last argument 47. The next property moves the third argument up
        /// by one to 1130127u and restarts the last argument at 0.
        /// </summary>
        public static ParameterAddress P0_1130126_0_47
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130126u, 0, 47);
            }
        }
        
        /// <summary>
        /// Opens the 1130127u run of "CHAR" addresses, which counts the last argument from 0
        /// through 31, thirty-two properties in all.
        /// </summary>
        public static ParameterAddress P0_1130127_0_0
        {
            get
            {
                // Same shape as the previous run: type string "CHAR", first and fourth arguments
                // 0, with only the third and last arguments differing.
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 0);
            }
        }
        
        public static ParameterAddress P0_1130127_0_1
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 1);
            }
        }
        
        public static ParameterAddress P0_1130127_0_2
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 2);
            }
        }
        
        public static ParameterAddress P0_1130127_0_3
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 3);
            }
        }
        
        public static ParameterAddress P0_1130127_0_4
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 4);
            }
        }
        
        public static ParameterAddress P0_1130127_0_5
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 5);
            }
        }
        
        public static ParameterAddress P0_1130127_0_6
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 6);
            }
        }
        
        public static ParameterAddress P0_1130127_0_7
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 7);
            }
        }
        
        public static ParameterAddress P0_1130127_0_8
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 8);
            }
        }
        
        public static ParameterAddress P0_1130127_0_9
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 9);
            }
        }
        
        public static ParameterAddress P0_1130127_0_10
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 10);
            }
        }
        
        public static ParameterAddress P0_1130127_0_11
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 11);
            }
        }
        
        public static ParameterAddress P0_1130127_0_12
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 12);
            }
        }
        
        public static ParameterAddress P0_1130127_0_13
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 13);
            }
        }
        
        public static ParameterAddress P0_1130127_0_14
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 14);
            }
        }
        
        public static ParameterAddress P0_1130127_0_15
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 15);
            }
        }
        
        public static ParameterAddress P0_1130127_0_16
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 16);
            }
        }
        
        public static ParameterAddress P0_1130127_0_17
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 17);
            }
        }
        
        /// <summary>
        /// P0_1130127_0_18 and P0_1130126_0_18 share every argument but the third. A one-digit slip
        /// between 1130127u and 1130126u turns one into the other.
        /// </summary>
        public static ParameterAddress P0_1130127_0_18
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 18);
            }
        }
        
        public static ParameterAddress P0_1130127_0_19
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 19);
            }
        }
        
        public static ParameterAddress P0_1130127_0_20
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 20);
            }
        }
        
        public static ParameterAddress P0_1130127_0_21
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 21);
            }
        }
        
        public static ParameterAddress P0_1130127_0_22
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 22);
            }
        }
        
        public static ParameterAddress P0_1130127_0_23
        {
            get
            {
                // Reading P0_1130127_0_23 neither touches nor depends on any neighbouring
                // property, so each entry can be read on its own.
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 23);
            }
        }
        
        public static ParameterAddress P0_1130127_0_24
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 24);
            }
        }
        
        public static ParameterAddress P0_1130127_0_25
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 25);
            }
        }
        
        public static ParameterAddress P0_1130127_0_26
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 26);
            }
        }
        
        public static ParameterAddress P0_1130127_0_27
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 27);
            }
        }
        
        public static ParameterAddress P0_1130127_0_28
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 28);
            }
        }
        
        public static ParameterAddress P0_1130127_0_29
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 29);
            }
        }
        
        public static ParameterAddress P0_1130127_0_30
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 30);
            }
        }
        
        /// <summary>
        /// Last entry of the 1130127u run, at 31. After it the class switches from numbered runs to
        /// single addresses with other type strings.
        /// </summary>
        public static ParameterAddress P0_1130127_0_31
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 1130127u, 0, 31);
            }
        }
        
        /// <summary>
        /// The third argument is written in hex: 0x12c1 is 1×4096 + 2×256 + 12×16 + 1 = 4801, which
        /// matches the 4801 in the name. This is the only entry here with the type string "BOOL".
        /// </summary>
        public static ParameterAddress P0_4801_0_0
        {
            get
            {
                return new ParameterAddress("BOOL", 0, 0x12c1, 0, 0);
            }
        }
        
        /// <summary>
        /// 0x3f2 works out to 3×256 + 15×16 + 2 = 1010, the number in the name. The next three
        /// entries count 0x3f3, 0x3f4 and 0x3f5, giving 1011, 1012 and 1013.
        /// </summary>
        public static ParameterAddress P0_1010_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 0x3f2, 0, 0);
            }
        }
        
        /// <summary>
        /// Type strings alternate across 1010 to 1013: "DiagnosisLevel" on the even numbers 1010
        /// and 1012, and "DiagnosisOptions" on the odd numbers 1011 and 1013.
        /// </summary>
        public static ParameterAddress P0_1011_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 0x3f3, 0, 0);
            }
        }
        
        /// <summary>
        /// Same type string as P0_1010_0_0 with the third argument two steps further, 0x3f4 = 1012;
        /// the two entries differ only in that number.
        /// </summary>
        public static ParameterAddress P0_1012_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 0x3f4, 0, 0);
            }
        }
        
        /// <summary>
        /// 0x3f5 = 1013 closes the hex-written group. From the next property on, third arguments
        /// appear as decimal uint literals again.
        /// </summary>
        public static ParameterAddress P0_1013_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 0x3f5, 0, 0);
            }
        }
        
        /// <summary>
        /// Starts a block of single addresses with third arguments 100701u to 100705u, each with
        /// its own type string. This entry and the next one use "UINT32".
        /// </summary>
        public static ParameterAddress P0_100701_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 0, 100701u, 0, 0);
            }
        }
        
        public static ParameterAddress P0_100702_0_0
        {
            get
            {
                return new ParameterAddress("UINT32", 0, 100702u, 0, 0);
            }
        }
        
        /// <summary>
        /// "DiagnosisLevel" reappears here at 100703u and is followed by "DiagnosisOptions" at
        /// 100704u, the same Level-then-Options pairing seen at 1010 and 1011.
        /// </summary>
        public static ParameterAddress P0_100703_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisLevel", 0, 100703u, 0, 0);
            }
        }
        
        public static ParameterAddress P0_100704_0_0
        {
            get
            {
                return new ParameterAddress("DiagnosisOptions", 0, 100704u, 0, 0);
            }
        }
        
        /// <summary>
        /// The only entry with "SINT16". Like the others in this block, its first, fourth and last
        /// arguments are all 0.
        /// </summary>
        public static ParameterAddress P0_100705_0_0
        {
            get
            {
                return new ParameterAddress("SINT16", 0, 100705u, 0, 0);
            }
        }
        
        /// <summary>
        /// Opens the final run: "CHAR" addresses with third argument 100706u and last argument 0
        /// through 25, twenty-six properties in all.
        /// </summary>
        public static ParameterAddress P0_100706_0_0
        {
            get
            {
                // Although 100706 has fewer digits than 1130126, the name keeps the same four-part
                // layout, so the property name alone still shows every numeric argument.
                return new ParameterAddress("CHAR", 0, 100706u, 0, 0);
            }
        }
        
        public static ParameterAddress P0_100706_0_1
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 1);
            }
        }
        
        public static ParameterAddress P0_100706_0_2
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 2);
            }
        }
        
        public static ParameterAddress P0_100706_0_3
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 3);
            }
        }
        
        public static ParameterAddress P0_100706_0_4
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 4);
            }
        }
        
        public static ParameterAddress P0_100706_0_5
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 5);
            }
        }
        
        public static ParameterAddress P0_100706_0_6
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 6);
            }
        }
        
        public static ParameterAddress P0_100706_0_7
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 7);
            }
        }
        
        public static ParameterAddress P0_100706_0_8
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 8);
            }
        }
        
        public static ParameterAddress P0_100706_0_9
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 9);
            }
        }
        
        public static ParameterAddress P0_100706_0_10
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 10);
            }
        }
        
        public static ParameterAddress P0_100706_0_11
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 11);
            }
        }
        
        public static ParameterAddress P0_100706_0_12
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 12);
            }
        }
        
        /// <summary>
        /// Adding a position to this run means adding a new property with a matching name and last
        /// argument. Nothing in this class loops over or enumerates these properties.
        /// </summary>
        public static ParameterAddress P0_100706_0_13
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 13);
            }
        }
        
        public static ParameterAddress P0_100706_0_14
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 14);
            }
        }
        
        public static ParameterAddress P0_100706_0_15
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 15);
            }
        }
        
        public static ParameterAddress P0_100706_0_16
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 16);
            }
        }
        
        public static ParameterAddress P0_100706_0_17
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 17);
            }
        }
        
        public static ParameterAddress P0_100706_0_18
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 18);
            }
        }
        
        public static ParameterAddress P0_100706_0_19
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 19);
            }
        }
        
        public static ParameterAddress P0_100706_0_20
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 20);
            }
        }
        
        public static ParameterAddress P0_100706_0_21
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 21);
            }
        }
        
        public static ParameterAddress P0_100706_0_22
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 22);
            }
        }
        
        public static ParameterAddress P0_100706_0_23
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 23);
            }
        }
        
        public static ParameterAddress P0_100706_0_24
        {
            get
            {
                return new ParameterAddress("CHAR", 0, 100706u, 0, 24);
            }
        }
        
        /// <summary>
        /// Last property in the class, ending the 100706u run at last argument 25. A caller needing
        /// a higher position in this run has no property to use.
        /// </summary>
        public static ParameterAddress P0_100706_0_25
        {
            get
            {
                // As everywhere else, the constructor runs on each read, so two reads of
                // P0_100706_0_25 are separate constructions with equal arguments.
                return new ParameterAddress("CHAR", 0, 100706u, 0, 25);
            }
        }
    }
}

#pragma warning restore 1591
