/*
 * Builds read-only static properties, one per index of the same table, covering indices 13 through
 * 105 in steps of one. Every getter calls the ParameterAddress constructor with the same string,
 * the same ushort 1, the literal 1835 and the ushort 0. Only the fifth argument differs, and it
 * always equals the number after the last underscore in the property name. Nothing is cached or
 * stored in a field, so the properties share no state and can be read in any order.
 */
namespace Zallevia.Tool.CmmtAs.DeviceDescription
{
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase;
    using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
    
    
    /// <summary>
    /// This class defines constants for all parameters of the device</summary>
        /// <remarks>This class provides access to all parameters of the device.
        /// You only need to know the address of the parameters in the device. The parameterdescription enables 
        ///     interpretation of the values returned by the parameter.</remarks>
        /// <summary>This class defines properties for accessing the all parameters of the device</summary>
    public static partial class ParameterAddresses
    {
        /// <summary>Record Table entry 13 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_13
        {
            // The getter is the property's only accessor, so callers can read an address but never
            // assign one. There is no backing field, so a read cannot be affected by any earlier
            // read.
            get
            {
                // Each read runs the constructor again rather than returning a stored value. This
                // getter holds the lowest index in the run, 13. The string and the second to
                // fourth arguments repeat unchanged in every property below, so this call is the
                // template for all the others.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(13)));
            }
        }
        /// <summary>Record Table entry 14 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_14
        {
            get
            {
                // Worked case: 14 is 13 plus one. Each property below raises the fifth argument by
                // exactly one, which gives 93 properties from 13 to 105 with no gaps or repeats
                // (105 − 13 + 1 = 93).
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(14)));
            }
        }
        /// <summary>Record Table entry 15 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_15
        {
            get
            {
                // The cast (ushort)(1U) converts a uint literal to ushort. Both sides are
                // constants, so C# checks the conversion at compile time. The value 1 lies well
                // inside the ushort range of 0 to 65535, so nothing is lost.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(15)));
            }
        }
        /// <summary>Record Table entry 16 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_16
        {
            get
            {
                // 1835 is passed without a cast, unlike the other numbers. Its type is therefore
                // set by the ParameterAddress constructor parameter that receives it, not by this
                // line.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(16)));
            }
        }
        /// <summary>Record Table entry 17 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_17
        {
            get
            {
                // The constant 17 converts to ushort at compile time. A literal above 65535 in
                // this position would be rejected as an out-of-range constant conversion, so a bad
                // index fails the build instead of wrapping around.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(17)));
            }
        }
        /// <summary>Record Table entry 18 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_18
        {
            get
            {
                // When adding or renaming an entry, keep the property name suffix and this last
                // argument equal; for this entry both are 18. Only the pattern followed in every
                // getter ties the two together, since the compiler does not compare them.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(18)));
            }
        }
        /// <summary>Record Table entry 19 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_19
        {
            get
            {
                // The string literal is identical in every getter. Changing it in one property
                // alone would make that address differ from its neighbours in its first argument
                // while its numbers still line up with theirs.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(19)));
            }
        }
        /// <summary>Record Table entry 20 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_20
        {
            get
            {
                // Worked position: 20 − 13 = 7 entries come before this one, so P1_1835_0_20 is
                // the eighth property in the run.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(20)));
            }
        }
        /// <summary>Record Table entry 21 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_21
        {
            get
            {
                // This getter reads and writes no static field. Concurrent reads of this or any
                // other property therefore touch no shared state in this class.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(21)));
            }
        }
        /// <summary>Record Table entry 22 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_22
        {
            get
            {
                // The fourth argument, (ushort)(0), is the same zero in every entry. Only the
                // fifth argument separates entry 22 from its neighbours 21 and 23.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(22)));
            }
        }
        /// <summary>Record Table entry 23 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_23
        {
            get
            {
                // The numbers in the summary above, 1, 1835 and 0, match the second, third and
                // fourth arguments here, in the same order. The entry number in the summary
                // matches the fifth argument, 23.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(23)));
            }
        }
        /// <summary>Record Table entry 24 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_24
        {
            get
            {
                // Each access constructs a value again. A caller that needs entry 24 many times,
                // for example inside a loop, can keep the result in a local variable instead of
                // running the constructor on every pass.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(24)));
            }
        }
        /// <summary>Record Table entry 25 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_25
        {
            get
            {
                // Worked position: 25 − 12 = 13, so this is the thirteenth property. Its index is
                // twelve past the first index of 13.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(25)));
            }
        }
        /// <summary>Record Table entry 26 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_26
        {
            get
            {
                // The extra parentheses in ((ushort)(26)) have no effect on the value. They only
                // group the constant cast, the same way as in every other getter.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(26)));
            }
        }
        /// <summary>Record Table entry 27 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_27
        {
            // The enclosing class is static, so this property is reached through the class name,
            // as ParameterAddresses.P1_1835_0_27, and never through an instance.
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(27)));
            }
        }
        /// <summary>Record Table entry 28 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_28
        {
            get
            {
                // Worked name split: P1_1835_0_28 breaks at its underscores into 1, 1835, 0 and
                // 28. These are the second to fifth arguments passed here, in the same order.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(28)));
            }
        }
        /// <summary>Record Table entry 29 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_29
        {
            get
            {
                // Because this is a property and not a constant, P1_1835_0_29 cannot appear as a
                // switch case label. Values it returns must be compared at run time.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(29)));
            }
        }
        /// <summary>Record Table entry 30 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_30
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(30)));
            }
        }
        /// <summary>Record Table entry 31 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_31
        {
            get
            {
                // The index is cast to an unsigned ushort, so no negative index can be written in
                // this position. A negative constant such as -1 would fail to compile.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(31)));
            }
        }
        /// <summary>Record Table entry 32 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_32
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(32)));
            }
        }
        /// <summary>Record Table entry 33 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_33
        {
            get
            {
                // This getter does no checking of its own. The five values go straight to the
                // constructor, which receives them unchanged.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(33)));
            }
        }
        /// <summary>Record Table entry 34 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_34
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(34)));
            }
        }
        /// <summary>Record Table entry 35 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_35
        {
            get
            {
                // Worked position: 35 − 12 = 23, so P1_1835_0_35 is the 23rd property in the run.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(35)));
            }
        }
        /// <summary>Record Table entry 36 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_36
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(36)));
            }
        }
        /// <summary>Record Table entry 37 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_37
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(37)));
            }
        }
        /// <summary>Record Table entry 38 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_38
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(38)));
            }
        }
        /// <summary>Record Table entry 39 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_39
        {
            get
            {
                // For entry 39 the fifth argument is 39, 26 above the first index of 13 and 66
                // below the last index of 105.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(39)));
            }
        }
        /// <summary>Record Table entry 40 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_40
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(40)));
            }
        }
        /// <summary>Record Table entry 41 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_41
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(41)));
            }
        }
        /// <summary>Record Table entry 42 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_42
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(42)));
            }
        }
        /// <summary>Record Table entry 43 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_43
        {
            get
            {
                // Worked position: 43 − 12 = 31. Entry 43 is the 31st property, and 62 properties
                // follow it.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(43)));
            }
        }
        /// <summary>Record Table entry 44 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_44
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(44)));
            }
        }
        /// <summary>Record Table entry 45 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_45
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(45)));
            }
        }
        /// <summary>Record Table entry 46 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_46
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(46)));
            }
        }
        /// <summary>Record Table entry 47 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_47
        {
            get
            {
                // Entry 47 sits 34 places after entry 13. Its index is the only argument that
                // differs from entry 46 and entry 48.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(47)));
            }
        }
        /// <summary>Record Table entry 48 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_48
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(48)));
            }
        }
        /// <summary>Record Table entry 49 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_49
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(49)));
            }
        }
        /// <summary>Record Table entry 50 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_50
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(50)));
            }
        }
        /// <summary>Record Table entry 51 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_51
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(51)));
            }
        }
        /// <summary>Record Table entry 52 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_52
        {
            get
            {
                // Worked position: 52 − 12 = 40, so this is the 40th property. 53 properties
                // follow it, up to 105.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(52)));
            }
        }
        /// <summary>Record Table entry 53 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_53
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(53)));
            }
        }
        /// <summary>Record Table entry 54 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_54
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(54)));
            }
        }
        /// <summary>Record Table entry 55 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_55
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(55)));
            }
        }
        /// <summary>Record Table entry 56 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_56
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(56)));
            }
        }
        /// <summary>Record Table entry 57 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_57
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(57)));
            }
        }
        /// <summary>Record Table entry 58 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_58
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(58)));
            }
        }
        /// <summary>Record Table entry 59 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_59
        {
            get
            {
                // Entry 59 is the middle of the run. There are 46 entries before it (13 to 58) and
                // 46 after it (60 to 105), and 46 + 1 + 46 = 93.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(59)));
            }
        }
        /// <summary>Record Table entry 60 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_60
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(60)));
            }
        }
        /// <summary>Record Table entry 61 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_61
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(61)));
            }
        }
        /// <summary>Record Table entry 62 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_62
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(62)));
            }
        }
        /// <summary>Record Table entry 63 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_63
        {
            get
            {
                // For 63 the fifth argument is 63, which still fits in one byte. The ushort type
                // allows indices up to 65535, so growing this run leaves plenty of room.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(63)));
            }
        }
        /// <summary>Record Table entry 64 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_64
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(64)));
            }
        }
        /// <summary>Record Table entry 65 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_65
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(65)));
            }
        }
        /// <summary>Record Table entry 66 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_66
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(66)));
            }
        }
        /// <summary>Record Table entry 67 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_67
        {
            get
            {
                // Worked position: 67 − 12 = 55, so P1_1835_0_67 is the 55th property.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(67)));
            }
        }
        /// <summary>Record Table entry 68 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_68
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(68)));
            }
        }
        /// <summary>Record Table entry 69 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_69
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(69)));
            }
        }
        /// <summary>Record Table entry 70 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_70
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(70)));
            }
        }
        /// <summary>Record Table entry 71 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_71
        {
            get
            {
                // Entry 71 keeps the same four leading arguments as entry 13. Only its last
                // argument differs, by 71 − 13 = 58.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(71)));
            }
        }
        /// <summary>Record Table entry 72 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_72
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(72)));
            }
        }
        /// <summary>Record Table entry 73 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_73
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(73)));
            }
        }
        /// <summary>Record Table entry 74 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_74
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(74)));
            }
        }
        /// <summary>Record Table entry 75 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_75
        {
            get
            {
                // Worked position: 75 − 12 = 63. This is the 63rd property, and 30 entries remain
                // after it.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(75)));
            }
        }
        /// <summary>Record Table entry 76 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_76
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(76)));
            }
        }
        /// <summary>Record Table entry 77 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_77
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(77)));
            }
        }
        /// <summary>Record Table entry 78 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_78
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(78)));
            }
        }
        /// <summary>Record Table entry 79 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_79
        {
            get
            {
                // The property name suffix and the fifth argument both read 79 here. Any edit to
                // one must be repeated in the other.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(79)));
            }
        }
        /// <summary>Record Table entry 80 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_80
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(80)));
            }
        }
        /// <summary>Record Table entry 81 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_81
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(81)));
            }
        }
        /// <summary>Record Table entry 82 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_82
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(82)));
            }
        }
        /// <summary>Record Table entry 83 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_83
        {
            get
            {
                // Worked position: 83 − 12 = 71, so entry 83 is the 71st property. 22 properties
                // follow it.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(83)));
            }
        }
        /// <summary>Record Table entry 84 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_84
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(84)));
            }
        }
        /// <summary>Record Table entry 85 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_85
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(85)));
            }
        }
        /// <summary>Record Table entry 86 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_86
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(86)));
            }
        }
        /// <summary>Record Table entry 87 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_87
        {
            get
            {
                // Entry 87 is built exactly like its neighbours. The constant cast of 87 to ushort
                // is checked when compiling, as for every other index.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(87)));
            }
        }
        /// <summary>Record Table entry 88 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_88
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(88)));
            }
        }
        /// <summary>Record Table entry 89 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_89
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(89)));
            }
        }
        /// <summary>Record Table entry 90 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_90
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(90)));
            }
        }
        /// <summary>Record Table entry 91 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_91
        {
            get
            {
                // Worked position: 91 − 12 = 79. The 79th property has 14 entries after it, ending
                // at 105.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(91)));
            }
        }
        /// <summary>Record Table entry 92 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_92
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(92)));
            }
        }
        /// <summary>Record Table entry 93 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_93
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(93)));
            }
        }
        /// <summary>Record Table entry 94 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_94
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(94)));
            }
        }
        /// <summary>Record Table entry 95 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_95
        {
            get
            {
                // For entry 95 the fifth argument is 95. A read returns a newly constructed value,
                // as every getter in this class does.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(95)));
            }
        }
        /// <summary>Record Table entry 96 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_96
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(96)));
            }
        }
        /// <summary>Record Table entry 97 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_97
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(97)));
            }
        }
        /// <summary>Record Table entry 98 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_98
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(98)));
            }
        }
        /// <summary>Record Table entry 99 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_99
        {
            get
            {
                // Entry 99 is the last two-digit index in the run. The next property,
                // P1_1835_0_100, is the first with three digits in both its name and its index.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(99)));
            }
        }
        /// <summary>Record Table entry 100 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_100
        {
            get
            {
                // Worked position: 100 − 12 = 88, so this is the 88th property. The three-digit
                // index still converts to ushort as a constant without loss.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(100)));
            }
        }
        /// <summary>Record Table entry 101 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_101
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(101)));
            }
        }
        /// <summary>Record Table entry 102 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_102
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(102)));
            }
        }
        /// <summary>Record Table entry 103 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_103
        {
            get
            {
                // Worked position: 103 − 12 = 91. Two properties remain after this one: 104 and
                // 105.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(103)));
            }
        }
        /// <summary>Record Table entry 104 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_104
        {
            get
            {
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(104)));
            }
        }
        /// <summary>Record Table entry 105 under 1/P-1835/0</summary>
        public static ParameterAddress P1_1835_0_105
        {
            get
            {
                // This is the highest index in the run and the 93rd property (105 − 12). A
                // following entry would be named P1_1835_0_106 and pass (ushort)(106), keeping the
                // suffix and the last argument equal.
                return new ParameterAddress("RecordTableDataFieldUnion", ((ushort)(1U)), 1835, ((ushort)(0)), ((ushort)(105)));
            }
        }
    }
}
