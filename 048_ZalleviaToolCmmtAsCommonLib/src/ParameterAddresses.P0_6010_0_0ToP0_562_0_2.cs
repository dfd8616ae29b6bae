/*
 * Supplies fixed ParameterAddress values through static read-only properties, one per address, in
 * a static partial class whose other members live in other files of the same class. Each getter
 * calls the ParameterAddress constructor with a label string followed by four integers, and the
 * property name spells out those four integers joined by underscores after the letter P. No state
 * is shared: nothing is stored in a field, and each read builds its value anew from literals. The
 * properties do not depend on each other, so they can be read in any order. They are grouped by
 * their third argument, and the file does not keep those groups in ascending numeric order.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;

namespace Zallevia.Tool.CmmtAs.CommonLib
{
    /// <summary>
    /// warning: These addresses are deprecated
    /// use drive dependent "CmmAsUpAddresses.&lt;drive&gt;.cs" instead.
    /// This code is still containing implementations of CmmAsUp 1.0 addresses for backwards compatibility of other projects.
    /// </summary>
    public static partial class ParameterAddresses
    {
        /// <summary>
        /// The name encodes the last four constructor arguments in order: P0_6010_0_0 gives 0,
        /// 6010, 0, 0. Keep the name and the arguments in step when editing, because callers pick
        /// an address by name and will silently get the numbers written in the getter. Because the
        /// getter is an expression body that calls new on every read, two reads of this property
        /// construct two separate ParameterAddress values. No instance is cached here.
        /// </summary>
        public static ParameterAddress P0_6010_0_0
        {
            // Argument order is the label first, then the four numbers that the name repeats. The
            // second argument is 0 in every property of this file, which matches the P0 prefix.
            // The trailing comment shows the label and the last three numbers joined by dots,
            // leaving out this leading 0.
            get => new ParameterAddress(
                "TriggerEvent",
                0,
                6010,
                0,
                0
                ); // TriggerEvent @ 6010.0.0
        }
        /// <summary>
        /// This property and P0_60012_0_0 both carry the label TriggerThresholdUnion but differ in
        /// the third argument, 6013 against 60012. Code that looks an address up by label alone
        /// cannot tell them apart. Only the numeric part separates them.
        /// </summary>
        public static ParameterAddress P0_6013_0_0
        {
            get => new ParameterAddress(
                "TriggerThresholdUnion",
                0,
                6013,
                0,
                0
                ); // TriggerThresholdUnion @ 6013.0.0
        }
        /// <summary>
        /// The third argument is the five-digit 60012, not 6012, and the name carries the same five
        /// digits. When reading or renaming, split the name only at the underscores. P0_60012_0_0
        /// yields 0, 60012, 0, 0, and the digits should not be regrouped into other numbers.
        /// </summary>
        public static ParameterAddress P0_60012_0_0
        {
            get => new ParameterAddress(
                "TriggerThresholdUnion",
                0,
                60012,
                0,
                0
                ); // TriggerThresholdUnion @ 60012.0.0
        }
        /// <summary>
        /// This one sits next to P0_60012_0_0 numerically, one higher in the third argument, yet it
        /// carries a different label, UINT64. Neighbouring numbers in this file do not imply a
        /// shared label.
        /// </summary>
        public static ParameterAddress P0_60013_0_0
        {
            get => new ParameterAddress(
                "UINT64",
                0,
                60013,
                0,
                0
                ); // UINT64 @ 60013.0.0
        }
        /// <summary>
        /// A new run begins here with third arguments 556 to 559, each with a different label
        /// pattern and a last argument of 0. It follows 60013 in the file, so any tool that assumes
        /// these properties appear sorted by number would be misled.
        /// </summary>
        public static ParameterAddress P0_556_0_0
        {
            get => new ParameterAddress(
                "TraceState",
                0,
                556,
                0,
                0
                ); // TraceState @ 556.0.0
        }
        public static ParameterAddress P0_557_0_0
        {
            get => new ParameterAddress(
                "SINT32",
                0,
                557,
                0,
                0
                ); // SINT32 @ 557.0.0
        }
        /// <summary>
        /// P0_558_0_0 and P0_559_0_0 share the label UINT32. As with other repeated labels in this
        /// file, only the third argument tells them apart.
        /// </summary>
        public static ParameterAddress P0_558_0_0
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                558,
                0,
                0
                ); // UINT32 @ 558.0.0
        }
        public static ParameterAddress P0_559_0_0
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                559,
                0,
                0
                ); // UINT32 @ 559.0.0
        }
        /// <summary>
        /// The 5500 group holds eight properties that differ only in the last argument, running 0
        /// through 7, all labelled BOOL. The same eight-entry pattern, with last arguments 0 to 7
        /// under one label, repeats for every third argument from 5500 up to 5509. Adding or
        /// removing an entry in one group does not affect the others.
        /// </summary>
        public static ParameterAddress P0_5500_0_0
        {
            get => new ParameterAddress(
                "BOOL",
                0,
                5500,
                0,
                0
                ); // BOOL @ 5500.0.0
        }
        /// <summary>
        /// This property is identical to P0_5500_0_0 except for the final argument, 1 instead of 0.
        /// A typo in that last digit would make the two properties return equal numbers under
        /// different names.
        /// </summary>
        public static ParameterAddress P0_5500_0_1
        {
            get => new ParameterAddress(
                "BOOL",
                0,
                5500,
                0,
                1
                ); // BOOL @ 5500.0.1
        }
        public static ParameterAddress P0_5500_0_2
        {
            get => new ParameterAddress(
                "BOOL",
                0,
                5500,
                0,
                2
                ); // BOOL @ 5500.0.2
        }
        public static ParameterAddress P0_5500_0_3
        {
            get => new ParameterAddress(
                "BOOL",
                0,
                5500,
                0,
                3
                ); // BOOL @ 5500.0.3
        }
        public static ParameterAddress P0_5500_0_4
        {
            get => new ParameterAddress(
                "BOOL",
                0,
                5500,
                0,
                4
                ); // BOOL @ 5500.0.4
        }
        public static ParameterAddress P0_5500_0_5
        {
            get => new ParameterAddress(
                "BOOL",
                0,
                5500,
                0,
                5
                ); // BOOL @ 5500.0.5
        }
        public static ParameterAddress P0_5500_0_6
        {
            get => new ParameterAddress(
                "BOOL",
                0,
                5500,
                0,
                6
                ); // BOOL @ 5500.0.6
        }
        /// <summary>
        /// This property closes the 5500 group. Seven is the highest last argument used anywhere in
        /// this file, and every eight-entry group ends on it.
        /// </summary>
        public static ParameterAddress P0_5500_0_7
        {
            get => new ParameterAddress(
                "BOOL",
                0,
                5500,
                0,
                7
                ); // BOOL @ 5500.0.7
        }
        /// <summary>
        /// The 5501 group follows the eight-entry pattern under the label UINT16, with last
        /// arguments 0 to 7. Its label differs from the BOOL label of the group just before it.
        /// </summary>
        public static ParameterAddress P0_5501_0_0
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5501,
                0,
                0
                ); // UINT16 @ 5501.0.0
        }
        public static ParameterAddress P0_5501_0_1
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5501,
                0,
                1
                ); // UINT16 @ 5501.0.1
        }
        public static ParameterAddress P0_5501_0_2
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5501,
                0,
                2
                ); // UINT16 @ 5501.0.2
        }
        public static ParameterAddress P0_5501_0_3
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5501,
                0,
                3
                ); // UINT16 @ 5501.0.3
        }
        public static ParameterAddress P0_5501_0_4
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5501,
                0,
                4
                ); // UINT16 @ 5501.0.4
        }
        public static ParameterAddress P0_5501_0_5
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5501,
                0,
                5
                ); // UINT16 @ 5501.0.5
        }
        public static ParameterAddress P0_5501_0_6
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5501,
                0,
                6
                ); // UINT16 @ 5501.0.6
        }
        public static ParameterAddress P0_5501_0_7
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5501,
                0,
                7
                ); // UINT16 @ 5501.0.7
        }
        /// <summary>
        /// The 5502 group repeats the pattern with the label UINT32 instead, again for last
        /// arguments 0 to 7.
        /// </summary>
        public static ParameterAddress P0_5502_0_0
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                5502,
                0,
                0
                ); // UINT32 @ 5502.0.0
        }
        public static ParameterAddress P0_5502_0_1
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                5502,
                0,
                1
                ); // UINT32 @ 5502.0.1
        }
        public static ParameterAddress P0_5502_0_2
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                5502,
                0,
                2
                ); // UINT32 @ 5502.0.2
        }
        public static ParameterAddress P0_5502_0_3
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                5502,
                0,
                3
                ); // UINT32 @ 5502.0.3
        }
        public static ParameterAddress P0_5502_0_4
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                5502,
                0,
                4
                ); // UINT32 @ 5502.0.4
        }
        public static ParameterAddress P0_5502_0_5
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                5502,
                0,
                5
                ); // UINT32 @ 5502.0.5
        }
        public static ParameterAddress P0_5502_0_6
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                5502,
                0,
                6
                ); // UINT32 @ 5502.0.6
        }
        public static ParameterAddress P0_5502_0_7
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                5502,
                0,
                7
                ); // UINT32 @ 5502.0.7
        }
        /// <summary>
        /// The 5503 group returns to the label UINT16 for its eight entries, last arguments 0 to 7.
        /// </summary>
        public static ParameterAddress P0_5503_0_0
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5503,
                0,
                0
                ); // UINT16 @ 5503.0.0
        }
        public static ParameterAddress P0_5503_0_1
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5503,
                0,
                1
                ); // UINT16 @ 5503.0.1
        }
        public static ParameterAddress P0_5503_0_2
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5503,
                0,
                2
                ); // UINT16 @ 5503.0.2
        }
        public static ParameterAddress P0_5503_0_3
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5503,
                0,
                3
                ); // UINT16 @ 5503.0.3
        }
        public static ParameterAddress P0_5503_0_4
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5503,
                0,
                4
                ); // UINT16 @ 5503.0.4
        }
        public static ParameterAddress P0_5503_0_5
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5503,
                0,
                5
                ); // UINT16 @ 5503.0.5
        }
        public static ParameterAddress P0_5503_0_6
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5503,
                0,
                6
                ); // UINT16 @ 5503.0.6
        }
        public static ParameterAddress P0_5503_0_7
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5503,
                0,
                7
                ); // UINT16 @ 5503.0.7
        }
        /// <summary>
        /// The 5504 group also uses UINT16 for all eight entries. Its numbers differ from the 5503
        /// group only in the third argument, 5504 against 5503.
        /// </summary>
        public static ParameterAddress P0_5504_0_0
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5504,
                0,
                0
                ); // UINT16 @ 5504.0.0
        }
        public static ParameterAddress P0_5504_0_1
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5504,
                0,
                1
                ); // UINT16 @ 5504.0.1
        }
        public static ParameterAddress P0_5504_0_2
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5504,
                0,
                2
                ); // UINT16 @ 5504.0.2
        }
        public static ParameterAddress P0_5504_0_3
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5504,
                0,
                3
                ); // UINT16 @ 5504.0.3
        }
        public static ParameterAddress P0_5504_0_4
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5504,
                0,
                4
                ); // UINT16 @ 5504.0.4
        }
        public static ParameterAddress P0_5504_0_5
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5504,
                0,
                5
                ); // UINT16 @ 5504.0.5
        }
        public static ParameterAddress P0_5504_0_6
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5504,
                0,
                6
                ); // UINT16 @ 5504.0.6
        }
        public static ParameterAddress P0_5504_0_7
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5504,
                0,
                7
                ); // UINT16 @ 5504.0.7
        }
        /// <summary>
        /// The 5505 group goes back to the label BOOL, like the 5500 group, with last arguments 0
        /// to 7.
        /// </summary>
        public static ParameterAddress P0_5505_0_0
        {
            get => new ParameterAddress(
                "BOOL",
                0,
                5505,
                0,
                0
                ); // BOOL @ 5505.0.0
        }
        public static ParameterAddress P0_5505_0_1
        {
            get => new ParameterAddress(
                "BOOL",
                0,
                5505,
                0,
                1
                ); // BOOL @ 5505.0.1
        }
        public static ParameterAddress P0_5505_0_2
        {
            get => new ParameterAddress(
                "BOOL",
                0,
                5505,
                0,
                2
                ); // BOOL @ 5505.0.2
        }
        public static ParameterAddress P0_5505_0_3
        {
            get => new ParameterAddress(
                "BOOL",
                0,
                5505,
                0,
                3
                ); // BOOL @ 5505.0.3
        }
        public static ParameterAddress P0_5505_0_4
        {
            get => new ParameterAddress(
                "BOOL",
                0,
                5505,
                0,
                4
                ); // BOOL @ 5505.0.4
        }
        public static ParameterAddress P0_5505_0_5
        {
            get => new ParameterAddress(
                "BOOL",
                0,
                5505,
                0,
                5
                ); // BOOL @ 5505.0.5
        }
        public static ParameterAddress P0_5505_0_6
        {
            get => new ParameterAddress(
                "BOOL",
                0,
                5505,
                0,
                6
                ); // BOOL @ 5505.0.6
        }
        public static ParameterAddress P0_5505_0_7
        {
            get => new ParameterAddress(
                "BOOL",
                0,
                5505,
                0,
                7
                ); // BOOL @ 5505.0.7
        }
        /// <summary>
        /// The 5506 group uses UINT16 for its eight entries, last arguments 0 to 7.
        /// </summary>
        public static ParameterAddress P0_5506_0_0
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5506,
                0,
                0
                ); // UINT16 @ 5506.0.0
        }
        public static ParameterAddress P0_5506_0_1
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5506,
                0,
                1
                ); // UINT16 @ 5506.0.1
        }
        public static ParameterAddress P0_5506_0_2
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5506,
                0,
                2
                ); // UINT16 @ 5506.0.2
        }
        public static ParameterAddress P0_5506_0_3
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5506,
                0,
                3
                ); // UINT16 @ 5506.0.3
        }
        public static ParameterAddress P0_5506_0_4
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5506,
                0,
                4
                ); // UINT16 @ 5506.0.4
        }
        public static ParameterAddress P0_5506_0_5
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5506,
                0,
                5
                ); // UINT16 @ 5506.0.5
        }
        public static ParameterAddress P0_5506_0_6
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5506,
                0,
                6
                ); // UINT16 @ 5506.0.6
        }
        public static ParameterAddress P0_5506_0_7
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5506,
                0,
                7
                ); // UINT16 @ 5506.0.7
        }
        /// <summary>
        /// The 5507 group uses UINT32 for its eight entries, matching the label choice of the 5502
        /// group.
        /// </summary>
        public static ParameterAddress P0_5507_0_0
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                5507,
                0,
                0
                ); // UINT32 @ 5507.0.0
        }
        public static ParameterAddress P0_5507_0_1
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                5507,
                0,
                1
                ); // UINT32 @ 5507.0.1
        }
        public static ParameterAddress P0_5507_0_2
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                5507,
                0,
                2
                ); // UINT32 @ 5507.0.2
        }
        public static ParameterAddress P0_5507_0_3
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                5507,
                0,
                3
                ); // UINT32 @ 5507.0.3
        }
        public static ParameterAddress P0_5507_0_4
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                5507,
                0,
                4
                ); // UINT32 @ 5507.0.4
        }
        public static ParameterAddress P0_5507_0_5
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                5507,
                0,
                5
                ); // UINT32 @ 5507.0.5
        }
        public static ParameterAddress P0_5507_0_6
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                5507,
                0,
                6
                ); // UINT32 @ 5507.0.6
        }
        public static ParameterAddress P0_5507_0_7
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                5507,
                0,
                7
                ); // UINT32 @ 5507.0.7
        }
        /// <summary>
        /// The 5508 group uses UINT16 for its eight entries, last arguments 0 to 7.
        /// </summary>
        public static ParameterAddress P0_5508_0_0
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5508,
                0,
                0
                ); // UINT16 @ 5508.0.0
        }
        public static ParameterAddress P0_5508_0_1
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5508,
                0,
                1
                ); // UINT16 @ 5508.0.1
        }
        public static ParameterAddress P0_5508_0_2
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5508,
                0,
                2
                ); // UINT16 @ 5508.0.2
        }
        public static ParameterAddress P0_5508_0_3
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5508,
                0,
                3
                ); // UINT16 @ 5508.0.3
        }
        public static ParameterAddress P0_5508_0_4
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5508,
                0,
                4
                ); // UINT16 @ 5508.0.4
        }
        public static ParameterAddress P0_5508_0_5
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5508,
                0,
                5
                ); // UINT16 @ 5508.0.5
        }
        public static ParameterAddress P0_5508_0_6
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5508,
                0,
                6
                ); // UINT16 @ 5508.0.6
        }
        public static ParameterAddress P0_5508_0_7
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5508,
                0,
                7
                ); // UINT16 @ 5508.0.7
        }
        /// <summary>
        /// The 5509 group is the last eight-entry group in this file and uses UINT16. After it the
        /// third argument jumps straight to 5513.
        /// </summary>
        public static ParameterAddress P0_5509_0_0
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5509,
                0,
                0
                ); // UINT16 @ 5509.0.0
        }
        public static ParameterAddress P0_5509_0_1
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5509,
                0,
                1
                ); // UINT16 @ 5509.0.1
        }
        public static ParameterAddress P0_5509_0_2
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5509,
                0,
                2
                ); // UINT16 @ 5509.0.2
        }
        public static ParameterAddress P0_5509_0_3
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5509,
                0,
                3
                ); // UINT16 @ 5509.0.3
        }
        public static ParameterAddress P0_5509_0_4
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5509,
                0,
                4
                ); // UINT16 @ 5509.0.4
        }
        public static ParameterAddress P0_5509_0_5
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5509,
                0,
                5
                ); // UINT16 @ 5509.0.5
        }
        public static ParameterAddress P0_5509_0_6
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5509,
                0,
                6
                ); // UINT16 @ 5509.0.6
        }
        /// <summary>
        /// This property ends the run of eight-entry groups. Every property from here to the end of
        /// the class, apart from the 562 entries, has a last argument of 0.
        /// </summary>
        public static ParameterAddress P0_5509_0_7
        {
            get => new ParameterAddress(
                "UINT16",
                0,
                5509,
                0,
                7
                ); // UINT16 @ 5509.0.7
        }
        /// <summary>
        /// From 5513 to 5518 each third argument has a single property, with both trailing
        /// arguments 0. Their labels all differ from one another.
        /// </summary>
        public static ParameterAddress P0_5513_0_0
        {
            get => new ParameterAddress(
                "SINT32",
                0,
                5513,
                0,
                0
                ); // SINT32 @ 5513.0.0
        }
        public static ParameterAddress P0_5514_0_0
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                5514,
                0,
                0
                ); // UINT32 @ 5514.0.0
        }
        public static ParameterAddress P0_5515_0_0
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                5515,
                0,
                0
                ); // UINT32 @ 5515.0.0
        }
        public static ParameterAddress P0_5516_0_0
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                5516,
                0,
                0
                ); // UINT32 @ 5516.0.0
        }
        /// <summary>
        /// This is the only property in this file labelled FLOAT32. Its numbers follow the same
        /// pattern as its single-entry neighbours: 0, 5517, 0, 0.
        /// </summary>
        public static ParameterAddress P0_5517_0_0
        {
            get => new ParameterAddress(
                "FLOAT32",
                0,
                5517,
                0,
                0
                ); // FLOAT32 @ 5517.0.0
        }
        /// <summary>
        /// This property carries the label SINT64, the signed counterpart of the UINT64 label used
        /// at 60013.
        /// </summary>
        public static ParameterAddress P0_5518_0_0
        {
            get => new ParameterAddress(
                "SINT64",
                0,
                5518,
                0,
                0
                ); // SINT64 @ 5518.0.0
        }
        /// <summary>
        /// After 5518 the third argument drops back to 560, continuing the short run that began at
        /// 556. It uses the label UINT32 like 558 and 559.
        /// </summary>
        public static ParameterAddress P0_560_0_0
        {
            get => new ParameterAddress(
                "UINT32",
                0,
                560,
                0,
                0
                ); // UINT32 @ 560.0.0
        }
        /// <summary>
        /// This property shares the label TraceState with P0_556_0_0. Only the third argument, 561
        /// against 556, separates the two.
        /// </summary>
        public static ParameterAddress P0_561_0_0
        {
            get => new ParameterAddress(
                "TraceState",
                0,
                561,
                0,
                0
                ); // TraceState @ 561.0.0
        }
        /// <summary>
        /// The 562 group has three BOOL entries with last arguments 0, 1 and 2, rather than the
        /// eight used in the 5500 to 5509 groups.
        /// </summary>
        public static ParameterAddress P0_562_0_0
        {
            get => new ParameterAddress(
                "BOOL",
                0,
                562,
                0,
                0
                ); // BOOL @ 562.0.0
        }
        public static ParameterAddress P0_562_0_1
        {
            get => new ParameterAddress(
                "BOOL",
                0,
                562,
                0,
                1
                ); // BOOL @ 562.0.1
        }
        /// <summary>
        /// This is the final property of the class in this file. Its name, P0_562_0_2, together
        /// with the first property P0_6010_0_0, forms the range written in the file's name, so the
        /// two should stay the first and last members.
        /// </summary>
        public static ParameterAddress P0_562_0_2
        {
            get => new ParameterAddress(
                "BOOL",
                0,
                562,
                0,
                2
                ); // BOOL @ 562.0.2
        }
    }

}
