/*
 * Exposes a fixed table of ParameterAddress values as static read-only properties, one property
 * per address, each built from a type string and four integers. Each property name follows the
 * pattern P{second}_{third}_{fourth}_{fifth} and spells out, in order, the integer arguments
 * passed to the ParameterAddress constructor; the type string is not in the name. For example,
 * P1_4242107_0_3 passes 1, 4242107, 0 and 3 after "UINT16". Across every entry here the second
 * argument is 1 and the fourth is 0, while the last argument runs as an index under a shared third
 * number. The class holds no fields or shared state, so properties can be read in any order and
 * from any thread without setup.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// Every getter calls new, so each read builds a separate object: object.ReferenceEquals on
        /// two reads of the same property is always false, and callers that want one shared
        /// instance must store the result themselves. This entry for 4242106 passes "UINT32" and
        /// the index 7.
        /// </summary>
        public static ParameterAddress P1_4242106_0_7 { get { return new ParameterAddress("UINT32", 1, 4242106, 0, 7); } }
        /// <summary>
        /// Entries for 4242107 come as eight properties whose last argument runs 0 through 7, all
        /// with "UINT16". When adding or editing one, keep the name and the arguments in step:
        /// P1_4242107_0_5 must pass exactly 1, 4242107, 0, 5, since nothing in the code checks that
        /// the two agree.
        /// </summary>
        public static ParameterAddress P1_4242107_0_0 { get { return new ParameterAddress("UINT16", 1, 4242107, 0, 0); } }
        public static ParameterAddress P1_4242107_0_1 { get { return new ParameterAddress("UINT16", 1, 4242107, 0, 1); } }
        public static ParameterAddress P1_4242107_0_2 { get { return new ParameterAddress("UINT16", 1, 4242107, 0, 2); } }
        public static ParameterAddress P1_4242107_0_3 { get { return new ParameterAddress("UINT16", 1, 4242107, 0, 3); } }
        public static ParameterAddress P1_4242107_0_4 { get { return new ParameterAddress("UINT16", 1, 4242107, 0, 4); } }
        public static ParameterAddress P1_4242107_0_5 { get { return new ParameterAddress("UINT16", 1, 4242107, 0, 5); } }
        public static ParameterAddress P1_4242107_0_6 { get { return new ParameterAddress("UINT16", 1, 4242107, 0, 6); } }
        public static ParameterAddress P1_4242107_0_7 { get { return new ParameterAddress("UINT16", 1, 4242107, 0, 7); } }
        /// <summary>
        /// The run for 4242108 repeats the same shape as 4242107: "UINT16" and indexes 0 through 7,
        /// with only the third argument changed.
        /// </summary>
        public static ParameterAddress P1_4242108_0_0 { get { return new ParameterAddress("UINT16", 1, 4242108, 0, 0); } }
        public static ParameterAddress P1_4242108_0_1 { get { return new ParameterAddress("UINT16", 1, 4242108, 0, 1); } }
        public static ParameterAddress P1_4242108_0_2 { get { return new ParameterAddress("UINT16", 1, 4242108, 0, 2); } }
        public static ParameterAddress P1_4242108_0_3 { get { return new ParameterAddress("UINT16", 1, 4242108, 0, 3); } }
        public static ParameterAddress P1_4242108_0_4 { get { return new ParameterAddress("UINT16", 1, 4242108, 0, 4); } }
        public static ParameterAddress P1_4242108_0_5 { get { return new ParameterAddress("UINT16", 1, 4242108, 0, 5); } }
        public static ParameterAddress P1_4242108_0_6 { get { return new ParameterAddress("UINT16", 1, 4242108, 0, 6); } }
        public static ParameterAddress P1_4242108_0_7 { get { return new ParameterAddress("UINT16", 1, 4242108, 0, 7); } }
        /// <summary>
        /// Numbering jumps from 4242108 to 4242115 here; the third argument is taken as written and
        /// is not computed from its neighbours, so entries cannot be derived by adding an offset to
        /// the previous run.
        /// </summary>
        public static ParameterAddress P1_4242115_0_0 { get { return new ParameterAddress("UINT16", 1, 4242115, 0, 0); } }
        public static ParameterAddress P1_4242115_0_1 { get { return new ParameterAddress("UINT16", 1, 4242115, 0, 1); } }
        public static ParameterAddress P1_4242115_0_2 { get { return new ParameterAddress("UINT16", 1, 4242115, 0, 2); } }
        public static ParameterAddress P1_4242115_0_3 { get { return new ParameterAddress("UINT16", 1, 4242115, 0, 3); } }
        public static ParameterAddress P1_4242115_0_4 { get { return new ParameterAddress("UINT16", 1, 4242115, 0, 4); } }
        public static ParameterAddress P1_4242115_0_5 { get { return new ParameterAddress("UINT16", 1, 4242115, 0, 5); } }
        public static ParameterAddress P1_4242115_0_6 { get { return new ParameterAddress("UINT16", 1, 4242115, 0, 6); } }
        public static ParameterAddress P1_4242115_0_7 { get { return new ParameterAddress("UINT16", 1, 4242115, 0, 7); } }
        /// <summary>
        /// The type string changes to "UINT32" for the 4242116 run even though the runs on either
        /// side use "UINT16"; within one third number the string stays the same for all eight
        /// indexes, so a new index for 4242116 should copy "UINT32" from its siblings.
        /// </summary>
        public static ParameterAddress P1_4242116_0_0 { get { return new ParameterAddress("UINT32", 1, 4242116, 0, 0); } }
        public static ParameterAddress P1_4242116_0_1 { get { return new ParameterAddress("UINT32", 1, 4242116, 0, 1); } }
        public static ParameterAddress P1_4242116_0_2 { get { return new ParameterAddress("UINT32", 1, 4242116, 0, 2); } }
        public static ParameterAddress P1_4242116_0_3 { get { return new ParameterAddress("UINT32", 1, 4242116, 0, 3); } }
        public static ParameterAddress P1_4242116_0_4 { get { return new ParameterAddress("UINT32", 1, 4242116, 0, 4); } }
        public static ParameterAddress P1_4242116_0_5 { get { return new ParameterAddress("UINT32", 1, 4242116, 0, 5); } }
        public static ParameterAddress P1_4242116_0_6 { get { return new ParameterAddress("UINT32", 1, 4242116, 0, 6); } }
        public static ParameterAddress P1_4242116_0_7 { get { return new ParameterAddress("UINT32", 1, 4242116, 0, 7); } }
        /// <summary>
        /// The run for 4242117 goes back to "UINT16", again with indexes 0 through 7.
        /// </summary>
        public static ParameterAddress P1_4242117_0_0 { get { return new ParameterAddress("UINT16", 1, 4242117, 0, 0); } }
        public static ParameterAddress P1_4242117_0_1 { get { return new ParameterAddress("UINT16", 1, 4242117, 0, 1); } }
        public static ParameterAddress P1_4242117_0_2 { get { return new ParameterAddress("UINT16", 1, 4242117, 0, 2); } }
        public static ParameterAddress P1_4242117_0_3 { get { return new ParameterAddress("UINT16", 1, 4242117, 0, 3); } }
        public static ParameterAddress P1_4242117_0_4 { get { return new ParameterAddress("UINT16", 1, 4242117, 0, 4); } }
        public static ParameterAddress P1_4242117_0_5 { get { return new ParameterAddress("UINT16", 1, 4242117, 0, 5); } }
        public static ParameterAddress P1_4242117_0_6 { get { return new ParameterAddress("UINT16", 1, 4242117, 0, 6); } }
        public static ParameterAddress P1_4242117_0_7 { get { return new ParameterAddress("UINT16", 1, 4242117, 0, 7); } }
        /// <summary>
        /// The run for 4242118 keeps "UINT16" and the same eight indexes, differing from 4242117
        /// only in the third argument.
        /// </summary>
        public static ParameterAddress P1_4242118_0_0 { get { return new ParameterAddress("UINT16", 1, 4242118, 0, 0); } }
        public static ParameterAddress P1_4242118_0_1 { get { return new ParameterAddress("UINT16", 1, 4242118, 0, 1); } }
        public static ParameterAddress P1_4242118_0_2 { get { return new ParameterAddress("UINT16", 1, 4242118, 0, 2); } }
        public static ParameterAddress P1_4242118_0_3 { get { return new ParameterAddress("UINT16", 1, 4242118, 0, 3); } }
        public static ParameterAddress P1_4242118_0_4 { get { return new ParameterAddress("UINT16", 1, 4242118, 0, 4); } }
        public static ParameterAddress P1_4242118_0_5 { get { return new ParameterAddress("UINT16", 1, 4242118, 0, 5); } }
        public static ParameterAddress P1_4242118_0_6 { get { return new ParameterAddress("UINT16", 1, 4242118, 0, 6); } }
        public static ParameterAddress P1_4242118_0_7 { get { return new ParameterAddress("UINT16", 1, 4242118, 0, 7); } }
        /// <summary>
        /// The run for 4242119 uses "UINT32" for all of indexes 0 through 7, matching the pattern
        /// of 4242116 rather than its "UINT16" neighbours.
        /// </summary>
        public static ParameterAddress P1_4242119_0_0 { get { return new ParameterAddress("UINT32", 1, 4242119, 0, 0); } }
        public static ParameterAddress P1_4242119_0_1 { get { return new ParameterAddress("UINT32", 1, 4242119, 0, 1); } }
        public static ParameterAddress P1_4242119_0_2 { get { return new ParameterAddress("UINT32", 1, 4242119, 0, 2); } }
        public static ParameterAddress P1_4242119_0_3 { get { return new ParameterAddress("UINT32", 1, 4242119, 0, 3); } }
        public static ParameterAddress P1_4242119_0_4 { get { return new ParameterAddress("UINT32", 1, 4242119, 0, 4); } }
        public static ParameterAddress P1_4242119_0_5 { get { return new ParameterAddress("UINT32", 1, 4242119, 0, 5); } }
        public static ParameterAddress P1_4242119_0_6 { get { return new ParameterAddress("UINT32", 1, 4242119, 0, 6); } }
        public static ParameterAddress P1_4242119_0_7 { get { return new ParameterAddress("UINT32", 1, 4242119, 0, 7); } }
        /// <summary>
        /// 4242201 and 4242202 each have a single property with index 0 and the type string
        /// "UINT08", the only entries here with that string; unlike the eight-entry runs, there are
        /// no properties with indexes 1 to 7 for these numbers.
        /// </summary>
        public static ParameterAddress P1_4242201_0_0 { get { return new ParameterAddress("UINT08", 1, 4242201, 0, 0); } }
        /// <summary>
        /// The name P1_4242202_0_0 maps to the arguments 1, 4242202, 0, 0, so index 0 is the only
        /// one available for this number.
        /// </summary>
        public static ParameterAddress P1_4242202_0_0 { get { return new ParameterAddress("UINT08", 1, 4242202, 0, 0); } }
        /// <summary>
        /// Numbering resumes at 4242205 with an eight-entry "UINT16" run, indexes 0 through 7,
        /// after the two single "UINT08" entries.
        /// </summary>
        public static ParameterAddress P1_4242205_0_0 { get { return new ParameterAddress("UINT16", 1, 4242205, 0, 0); } }
        public static ParameterAddress P1_4242205_0_1 { get { return new ParameterAddress("UINT16", 1, 4242205, 0, 1); } }
        public static ParameterAddress P1_4242205_0_2 { get { return new ParameterAddress("UINT16", 1, 4242205, 0, 2); } }
        public static ParameterAddress P1_4242205_0_3 { get { return new ParameterAddress("UINT16", 1, 4242205, 0, 3); } }
        public static ParameterAddress P1_4242205_0_4 { get { return new ParameterAddress("UINT16", 1, 4242205, 0, 4); } }
        public static ParameterAddress P1_4242205_0_5 { get { return new ParameterAddress("UINT16", 1, 4242205, 0, 5); } }
        public static ParameterAddress P1_4242205_0_6 { get { return new ParameterAddress("UINT16", 1, 4242205, 0, 6); } }
        public static ParameterAddress P1_4242205_0_7 { get { return new ParameterAddress("UINT16", 1, 4242205, 0, 7); } }
        /// <summary>
        /// The 4242206 run uses "UINT32" for all eight indexes. Its type string therefore differs
        /// from the "UINT16" runs at 4242205 and 4242207 beside it.
        /// </summary>
        public static ParameterAddress P1_4242206_0_0 { get { return new ParameterAddress("UINT32", 1, 4242206, 0, 0); } }
        public static ParameterAddress P1_4242206_0_1 { get { return new ParameterAddress("UINT32", 1, 4242206, 0, 1); } }
        public static ParameterAddress P1_4242206_0_2 { get { return new ParameterAddress("UINT32", 1, 4242206, 0, 2); } }
        public static ParameterAddress P1_4242206_0_3 { get { return new ParameterAddress("UINT32", 1, 4242206, 0, 3); } }
        public static ParameterAddress P1_4242206_0_4 { get { return new ParameterAddress("UINT32", 1, 4242206, 0, 4); } }
        public static ParameterAddress P1_4242206_0_5 { get { return new ParameterAddress("UINT32", 1, 4242206, 0, 5); } }
        public static ParameterAddress P1_4242206_0_6 { get { return new ParameterAddress("UINT32", 1, 4242206, 0, 6); } }
        public static ParameterAddress P1_4242206_0_7 { get { return new ParameterAddress("UINT32", 1, 4242206, 0, 7); } }
        /// <summary>
        /// The 4242207 run returns to "UINT16" with indexes 0 through 7.
        /// </summary>
        public static ParameterAddress P1_4242207_0_0 { get { return new ParameterAddress("UINT16", 1, 4242207, 0, 0); } }
        public static ParameterAddress P1_4242207_0_1 { get { return new ParameterAddress("UINT16", 1, 4242207, 0, 1); } }
        public static ParameterAddress P1_4242207_0_2 { get { return new ParameterAddress("UINT16", 1, 4242207, 0, 2); } }
        public static ParameterAddress P1_4242207_0_3 { get { return new ParameterAddress("UINT16", 1, 4242207, 0, 3); } }
        public static ParameterAddress P1_4242207_0_4 { get { return new ParameterAddress("UINT16", 1, 4242207, 0, 4); } }
        public static ParameterAddress P1_4242207_0_5 { get { return new ParameterAddress("UINT16", 1, 4242207, 0, 5); } }
        public static ParameterAddress P1_4242207_0_6 { get { return new ParameterAddress("UINT16", 1, 4242207, 0, 6); } }
        public static ParameterAddress P1_4242207_0_7 { get { return new ParameterAddress("UINT16", 1, 4242207, 0, 7); } }
        /// <summary>
        /// The 4242208 run keeps "UINT16" and indexes 0 through 7, following the same eight-entry
        /// layout as 4242207.
        /// </summary>
        public static ParameterAddress P1_4242208_0_0 { get { return new ParameterAddress("UINT16", 1, 4242208, 0, 0); } }
        public static ParameterAddress P1_4242208_0_1 { get { return new ParameterAddress("UINT16", 1, 4242208, 0, 1); } }
        public static ParameterAddress P1_4242208_0_2 { get { return new ParameterAddress("UINT16", 1, 4242208, 0, 2); } }
        public static ParameterAddress P1_4242208_0_3 { get { return new ParameterAddress("UINT16", 1, 4242208, 0, 3); } }
        public static ParameterAddress P1_4242208_0_4 { get { return new ParameterAddress("UINT16", 1, 4242208, 0, 4); } }
        public static ParameterAddress P1_4242208_0_5 { get { return new ParameterAddress("UINT16", 1, 4242208, 0, 5); } }
        public static ParameterAddress P1_4242208_0_6 { get { return new ParameterAddress("UINT16", 1, 4242208, 0, 6); } }
        public static ParameterAddress P1_4242208_0_7 { get { return new ParameterAddress("UINT16", 1, 4242208, 0, 7); } }
        /// <summary>
        /// Numbering jumps again, from 4242208 to 4242215, with "UINT16" as the type string; here
        /// the run's properties carry indexes 0 through 6.
        /// </summary>
        public static ParameterAddress P1_4242215_0_0 { get { return new ParameterAddress("UINT16", 1, 4242215, 0, 0); } }
        public static ParameterAddress P1_4242215_0_1 { get { return new ParameterAddress("UINT16", 1, 4242215, 0, 1); } }
        public static ParameterAddress P1_4242215_0_2 { get { return new ParameterAddress("UINT16", 1, 4242215, 0, 2); } }
        public static ParameterAddress P1_4242215_0_3 { get { return new ParameterAddress("UINT16", 1, 4242215, 0, 3); } }
        public static ParameterAddress P1_4242215_0_4 { get { return new ParameterAddress("UINT16", 1, 4242215, 0, 4); } }
        public static ParameterAddress P1_4242215_0_5 { get { return new ParameterAddress("UINT16", 1, 4242215, 0, 5); } }
        /// <summary>
        /// As with every entry, the property name is the only key here: two properties with the
        /// same name cannot coexist in one class, so a duplicate address would need a different
        /// name.
        /// </summary>
        public static ParameterAddress P1_4242215_0_6 { get { return new ParameterAddress("UINT16", 1, 4242215, 0, 6); } }
    }
}
