/*
 * Supplies fixed ParameterAddress values through static read-only properties on one static class,
 * which has no fields, methods or state of its own. One property yields an address labelled
 * "DiagnosisOptions" with the numbers 1, 1853, 0, 0. The other 92 yield addresses labelled
 * "RecordTableDataFieldUnion" with 1, 526778, 0 and a last number running from 0 to 91. Each
 * property name spells its numeric constructor arguments in order after the letter P, so
 * P1_526778_0_7 carries 1, 526778, 0, 7. Every getter is expression-bodied and builds a new object
 * on each read, so callers need no call order and nothing is cached.
 */
namespace Zallevia.Tool.CmmtAs.CommonLib
{
    /// <summary>
    /// Class for providing parameter addresses used elsewhere in the program.
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The one entry outside the long run below, and the only one with a different label and a
        /// different third number. Traced through the naming rule, P1_1853_0_0 passes
        /// "DiagnosisOptions", 1, 1853, 0, 0. The arrow makes this a get-only property whose body
        /// runs on every access. There is no stored field behind it, so two reads give two
        /// separately constructed objects.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_1853_0_0 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("DiagnosisOptions", 1, 1853, 0, 0);

        /// <summary>
        /// First of 92 consecutive entries that share the label "RecordTableDataFieldUnion" and the
        /// leading numbers 1, 526778, 0. Only the last constructor argument changes from one entry
        /// to the next, starting here at 0.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_0 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 0);

        /// <summary>
        /// The property name and the constructor arguments are kept in step by hand only; nothing
        /// in the code checks that they match. When a number inside the call is edited, the name
        /// has to change with it, or the name will describe an address the property does not
        /// return.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_1 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 1);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_2 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 2);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_3 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 3);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_4 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 4);

        /// <summary>
        /// These properties have no initializers and do not depend on one another. Reordering
        /// declarations in this class therefore changes nothing at run time, and reading index 5
        /// before or after any other entry gives the same result.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_5 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 5);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_6 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 6);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_7 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 7);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_8 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 8);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_9 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 9);

        /// <summary>
        /// The index suffix is written in plain decimal without zero padding, so this entry is
        /// P1_526778_0_10, not P1_526778_0_010. A plain text sort of member names places _10 before
        /// _2, and the numeric order is visible only in the source order.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_10 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 10);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_11 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 11);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_12 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 12);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_13 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 13);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_14 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 14);

        /// <summary>
        /// With no setter, callers cannot assign a different address to this name. Changing what
        /// any entry returns means editing its constructor call in this class.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_15 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 15);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_16 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 16);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_17 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 17);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_18 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 18);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_19 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 19);

        /// <summary>
        /// Each read constructs its own object, so anything a caller does to the object it receives
        /// cannot carry over to the next read of the same property. Every later caller again gets
        /// an object built from these literal arguments.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_20 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 20);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_21 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 21);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_22 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 22);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_23 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 23);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_24 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 24);

        /// <summary>
        /// Two reads of the same property return distinct objects. Object.ReferenceEquals on them
        /// is therefore false, so identity checks cannot tell whether two values came from the same
        /// entry.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_25 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 25);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_26 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 26);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_27 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 27);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_28 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 28);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_29 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 29);

        /// <summary>
        /// The constructor runs again on every access. Code that uses the same address many times
        /// in a loop can read it once into a local, so this work is not repeated on each pass.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_30 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 30);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_31 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 31);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_32 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 32);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_33 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 33);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_34 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 34);

        /// <summary>
        /// The construction happens inside the getter and not in a static initializer. Any
        /// exception the constructor throws for these arguments therefore surfaces at the point of
        /// the read, as that exception itself, and does not surface when the class is first
        /// touched.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_35 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 35);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_36 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 36);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_37 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 37);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_38 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 38);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_39 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 39);

        /// <summary>
        /// The type is written with its full namespace in every declaration, so the class compiles
        /// without any using directive. An edit that adds a using directive and shortens these
        /// names does not change which type is constructed.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_40 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 40);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_41 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 41);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_42 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 42);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_43 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 43);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_44 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 44);

        /// <summary>
        /// Members of a static class are reached only through the type name, for example
        /// ParameterAddresses.P1_526778_0_45. No instance of this class can be created.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_45 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 45);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_46 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 46);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_47 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 47);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_48 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 48);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_49 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 49);

        /// <summary>
        /// Two properties with the same name would not compile, but nothing stops two differently
        /// named properties from passing the same numbers. A new entry therefore needs its argument
        /// tuple checked against the existing ones by hand.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_50 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 50);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_51 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 51);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_52 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 52);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_53 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 53);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_54 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 54);

        /// <summary>
        /// A read has no side effect here beyond running the constructor, and the class holds no
        /// static field. Concurrent reads from several threads therefore share no mutable state
        /// within this class.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_55 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 55);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_56 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 56);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_57 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 57);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_58 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 58);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_59 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 59);

        /// <summary>
        /// Removing or renaming an entry makes every reference to that name fail to compile. This
        /// shows up at build time, so the change cannot silently return a different address.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_60 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 60);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_61 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 61);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_62 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 62);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_63 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 63);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_64 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 64);

        /// <summary>
        /// The second and third arguments, 1 and 0, are the same in all 93 entries of this class.
        /// Only the label, the large number and the final index vary across the whole set.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_65 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 65);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_66 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 66);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_67 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 67);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_68 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 68);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_69 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 69);

        /// <summary>
        /// The run of indexes is contiguous. Each whole number from 0 to 91 appears exactly once as
        /// the last argument, always under the matching property name, with no gaps and no repeats.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_70 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 70);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_71 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 71);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_72 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 72);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_73 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 73);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_74 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 74);

        /// <summary>
        /// As with every other entry, the label literal here must match the other entries in the
        /// run character for character. It is passed to the constructor as written, so any spelling
        /// difference would produce a differently labelled address.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_75 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 75);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_76 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 76);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_77 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 77);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_78 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 78);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_79 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 79);

        /// <summary>
        /// Index 80 follows the same single-digit-increment pattern as its neighbours. An entry
        /// missing from the middle of the run would break the no-gaps property described above.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_80 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 80);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_81 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 81);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_82 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 82);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_83 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 83);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_84 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 84);

        /// <summary>
        /// The expression body holds no logic beyond the constructor call. The value this returns
        /// depends only on the five literal arguments and on whatever the constructor does with
        /// them.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_85 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 85);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_86 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 86);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_87 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 87);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_88 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 88);

        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_89 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 89);

        /// <summary>
        /// Next to last entry of the run. Its name suffix _90 and its last argument 90 agree, as
        /// they do for every entry here.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_90 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 90);

        /// <summary>
        /// Last entry of the run, with index 91, which brings the count for 526778 to 92
        /// properties. A further index would go after this one as P1_526778_0_92, passing 92 as its
        /// last argument.
        /// </summary>
        public static Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress P1_526778_0_91 => new Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data.ParameterAddress("RecordTableDataFieldUnion", 1, 526778, 0, 91);
    }
}
